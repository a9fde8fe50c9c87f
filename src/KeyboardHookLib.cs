/*
 * Installs a desktop-wide low-level keyboard hook. For every key event it decides, from the active
 * profile's KeyConfig.ini, whether to block the key, pass it on, or hand it to a client callback.
 * The hook handle, the callback and the bKeyDown latch are static, so all instances share one hook
 * and the callback from the latest InstallHook. For each event, OnHookProc turns the virtual key
 * into a section name, reads the game-mode switches and the key's SelectedIndex, and branches on
 * that index. Returning 1 blocks the key; every other path ends in CallNextHookEx. The callback
 * learns the kind of event from a value written into dwExtraInfo and asks for blocking through its
 * out flag.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;    //in for DllImport("user32")  
using System.Diagnostics;

namespace ObveLia
{
    //全局HOOK类
    public class KeyboardHookLib
    {
        /// <summary>
        /// The sequential layout matches the OS low-level keyboard record, so
        /// Marshal.PtrToStructure can copy the hook's lParam into it. After the copy, dwExtraInfo
        /// is overwritten to carry an action code to the client.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class HookStruct
        {
            public int vkCode;               //键的虚拟代码
            public int scanCode;             //键的扫描代码
            public int flags;                //键的标志，用来表示按下还是释放
            public int time;                 //消息的时间戳
            public int dwExtraInfo;        //消息的其它信息
        }

        // 代理，下面是代理的申明格式，详见由VS2008帮助文档  
        public delegate void ProcessKeyHandle(HookStruct param, out bool handle);
        public delegate void ChangeKeyHandle(HookStruct param, out bool handle);

        [DllImport("user32.dll")]
        private static extern int SetWindowsHookEx(int idHook, HookHandle lpfn, IntPtr hInstance, int threadId);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern bool UnhookWindowsHookEx(int idHook);

        [DllImport("user32.dll")]
        private static extern int CallNextHookEx(int idHook, int nCode, int wParam, IntPtr lParam);

        [DllImport("kernel32.dll")]
        private static extern int GetCurrentThreadId();

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetModuleHandle(string name);

        [DllImport("user32")]
        public static extern int GetKeyboardState(byte[] pbKeyState);

        //检查某个键的状态
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern short GetAsyncKeyState(int vKey);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern short GetKeyState(int vKey);

        [DllImport("user32.dll")]
        public static extern int PostMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern void keybd_event(System.Windows.Forms.Keys bVk, int bScan, int dwFlags, int dwExtraInfo);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern int mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);

        /// <summary>
        /// The module handle passed to SetWindowsHookEx as the hook's owner.
        /// </summary>
        private IntPtr _hookWindowPtr = IntPtr.Zero;

        private delegate int HookHandle(int nCode, int wParam, IntPtr lParam);

        /// <summary>
        /// The delegate handed to native code is kept in this field so the garbage collector does
        /// not reclaim it while the OS still calls it.
        /// </summary>
        private HookHandle _KeyBoardHookProcedure;

        /// <summary>
        /// Holds 0 when no hook is installed. Because it is static, InstallHook on any instance
        /// sees an existing hook and only swaps the callback.
        /// </summary>
        private static int _hHookValue = 0;
        /// <summary>
        /// The single receiver of forwarded events; each InstallHook call overwrites it.
        /// </summary>
        private static ProcessKeyHandle _clientMethod = null;
        private static ChangeKeyHandle _changeKey = null;

        /// <summary>
        /// The latch for strike modes 0 to 2. The client's out flag sets it on a key-down; while it
        /// is set, every event reaching those modes is blocked, until a key-up clears it.
        /// </summary>
        public static bool bKeyDown = false; //catche bKeyDown
        public static bool bKeyUp = false;
        public static bool bKeyStop = false;

        private const int WH_MOUSE_LL = 14;   //mouse hook index     
        private const int WH_KEYBOARD_LL = 13;   //keyboard hook index
        private const int WH_MOUSE = 7;
        private const int WH_KEYBOARD = 2;
        private const int WM_MOUSEMOVE = 0x200;  //define mouse moved msg
        private const int WM_LBUTTONDOWN = 0x201;//left mouse button pressed
        private const int WM_RBUTTONDOWN = 0x204;//right mouse button pressed
        private const int WM_MBUTTONDOWN = 0x207;//middle mouse button pressed
        private const int WM_XBUTTONDOWN = 0x20B;//side mouse button down
        private const int WM_NCXBUTTONDOWN = 0xAB;//side mouse button down
        private const int WM_LBUTTONUP = 0x202;//left mouse button released
        private const int WM_RBUTTONUP = 0x205;//right mouse button released
        private const int WM_MBUTTONUP = 0x208;//middle mouse button released
        private const int WM_XBUTTONUP = 0x20C;//side mouse button up
        private const int WM_NCXBUTTONUP = 0xAC;//side mouse button up
        private const int WM_LBUTTONDBLCLK = 0x203;//left double click
        private const int WM_RBUTTONDBLCLK = 0x206;//right double click
        private const int WM_MBUTTONDBLCLK = 0x209;//doublle mouse middle button click
        private const int WM_XBUTTONDBLCLK = 0x20D;//side mouse button click
        private const int WM_NCXBUTTONDBLCLK = 0xAD;//side mouse button click
        private const int WM_MOUSEWHEEL = 0x20A;//mouse wheel event
        private const int WM_KEYDOWN = 0x100;//key down event arg
        private const int WM_KEYUP = 0x101;//key up event arg
        private const int WM_SYSKEYDOWN = 0x104;//SYS key down event arg
        private const int WM_SYSKEYUP = 0x105;//SYS key arg
        private const byte VK_SHIFT = 0x10; //shift key
        private const byte VK_CAPITAL = 0x14; //caplock key
        private const byte VK_NUMLOCK = 0x90; //numlock key
        private const byte VK_LSHIFT = 0xA0; //LEFT SHIFT KEY
        private const byte VK_RSHIFT = 0xA1; //RIGHT SHIFT KEY
        private const byte VK_LCONTROL = 0xA2; //LEFT CONTROL KEY
        private const byte VK_RCONTROL = 0xA3; //RIGHT CONTROL KEY
        private const byte VK_LALT = 0xA4; //LEFT ALT KEY
        private const byte VK_RALT = 0xA5; //RIGHT ALT KEY

        public const byte VK_OEM_3 = 0xc0;   // ' 键

        private const byte LLKHF_ALTDOWN = 0x20;//is alt down press

        public KeyboardHookLib()
        {
        }

        /// <summary>
        /// 安装钩子  
        /// </summary>
        /// <param name="clientMethod"></param>
        public void InstallHook(ProcessKeyHandle clientMethod)
        {
            // The callback is stored before the check, so calling InstallHook again with a hook
            // already active only redirects events.
            _clientMethod = clientMethod;
            if (_hHookValue == 0)
            {
                // A new delegate is created and kept in the field so it outlives this call.
                _KeyBoardHookProcedure = new KeyboardHookLib.HookHandle(OnHookProc);
                // A low-level hook runs its procedure on the installing thread, so that thread
                // must keep pumping messages for OnHookProc to be called.
                _hookWindowPtr = GetModuleHandle(System.Diagnostics.Process.GetCurrentProcess().MainModule.ModuleName);
                // Thread id 0 applies the hook to all threads of the desktop rather than one
                // thread.
                _hHookValue = SetWindowsHookEx(WH_KEYBOARD_LL, _KeyBoardHookProcedure, _hookWindowPtr, 0);
                // A failed install leaves _hHookValue at 0, so UninstallHook does nothing and a
                // later InstallHook tries again.
                if (_hHookValue == 0) UninstallHook();
            }
        }

        //卸载钩子  
        public void UninstallHook()
        {
            if (_hHookValue != 0)
            {
                // The handle is cleared only after a successful unhook. If unhooking fails, the
                // handle stays set and InstallHook will not register a new hook.
                if (UnhookWindowsHookEx(_hHookValue))//卸载钩子，注意使用方式  
                {
                    _hHookValue = 0;
                }
            }
        }

        //send key message
        public void KeyboardEvent(System.Windows.Forms.Keys bVk, int bScan, int dwFlags, int dwExtraInfo)
        {
            // dwFlags 0 presses and 2 releases. The injected event also reaches this hook, marked
            // as injected.
            keybd_event(bVk, bScan, dwFlags, dwExtraInfo);
        }

        //send mouse message
        public void MouseEvent(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo)
        {
            mouse_event(dwFlags, dx, dy, cButtons, dwExtraInfo);
        }

        //get a key state
        public short getAsyncKeyState(int vkCode)
        {
            // The high bit of the result is set while the key is physically down at the moment of
            // the call.
            return GetAsyncKeyState(vkCode);
        }

        /// <summary>
        /// 键盘钩子处理过滤  
        /// </summary>
        /// <param name="nCode"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns> 
        /// 
        private static int OnHookProc(int nCode, int wParam, IntPtr lParam)
        {
            // A negative nCode must go straight to CallNextHookEx without processing, which the
            // final line does.
            if (nCode >= 0)
            {
                // param is a managed copy, so changes such as the dwExtraInfo codes reach only the
                // client, never the OS or other hooks.
                HookStruct param = (HookStruct)Marshal.PtrToStructure(lParam, typeof(HookStruct));

                // Both helpers are created per keystroke. The PathHelper constructor rereads
                // ProfileSetting.ini, so a profile switch takes effect on the next key event.
                IniHelper iniHelper = new IniHelper();
                PathHelper path = new PathHelper();

                KeysConverter keysConverter = new KeysConverter();
                ConvertKeyValueString convertKeyValue = new ConvertKeyValueString();
                // KeysConverter gives the Keys name of the virtual key, and ConvertKeyValue2iniStr
                // turns it into the section name used for every read below.
                string name = keysConverter.ConvertToString(param.vkCode).ToString();
                name = convertKeyValue.ConvertKeyValue2iniStr(name);
                // Flag bit 0 (extended) marks the numeric-pad Enter, on press and on release, which
                // has its own INI section name.
                if (name == "Enter" && (param.flags & 1) == 1)
                {
                    name = "PadEnter";
                }

                // Missing switches read as false. All of them are reread from the file on every
                // event, so edits apply without reinstalling the hook.
                bool bGameMode = iniHelper.ReadBoolean("GameMode", "GameModeOn", path.sKeyConfigPath);
                bool bWin = iniHelper.ReadBoolean("GameMode", "checkBoxEx_Win", path.sKeyConfigPath);
                bool bSHIFTTAB = iniHelper.ReadBoolean("GameMode", "checkBoxEx_SHIFTTAB", path.sKeyConfigPath);
                bool bALTTAB = iniHelper.ReadBoolean("GameMode", "checkBoxEx_ALTTAB", path.sKeyConfigPath);
                bool bALTF4 = iniHelper.ReadBoolean("GameMode", "checkBoxEx_ALTF4", path.sKeyConfigPath);
                bool bFNF1 = iniHelper.ReadBoolean("GameMode", "checkBoxEx_FNF1", path.sKeyConfigPath);
                bool bFNF5 = iniHelper.ReadBoolean("GameMode", "checkBoxEx_FNF5", path.sKeyConfigPath);
                // In game mode, the blocked combinations are swallowed before the key's own
                // assignment is considered. 91 is the left Windows key, 9 is Tab and 115 is F4.
                if (bGameMode)
                {
                    if ((param.vkCode == 91) && bWin)
                    {
                        return 1;
                    }
                    // ModifierKeys must equal Shift exactly, so Ctrl+Shift+Tab does not match this
                    // rule; the Alt rules below work the same way.
                    if ((param.vkCode == 9 && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && bSHIFTTAB)
                    {
                        return 1;
                    }
                    if ((param.vkCode == 9 && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && bALTTAB)
                    {
                        return 1;
                    }
                    if ((param.vkCode == 115 && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && bALTF4)
                    {
                        return 1;
                    }
                }

                // Missing or non-numeric indexes already arrive as 0 from ReadBtnValue, which
                // takes case 0 and passes the key on.
                int iIndex = 0;
                try
                {
                    iIndex = Convert.ToInt32(iniHelper.ReadBtnValue(name, "SelectedIndex", path.sKeyConfigPath));
                }
                catch
                {

                }

                // vkCode is compared with the value of WH_KEYBOARD_LL, 13, which is the Enter
                // key's code. Releasing that key clears the shared latch whatever its assignment.
                if ((wParam == WM_SYSKEYUP || wParam == WM_KEYUP) && param.vkCode == WH_KEYBOARD_LL)
                {
                    bKeyDown = false;
                }
                // Indexes 0 and anything above 8 match no action and fall through to
                // CallNextHookEx unchanged.
                switch(iIndex)
                {
                    case 0:
                        break;

                    //Keyevent
                    case 1:
                        string name1 = iniHelper.ReadValue(name, iIndex.ToString(), path.sKeyConfigPath);
                        int iMacroContentStrikeMode = 0;
                        // Checking the raw text first keeps 0 as the mode when the key is absent.
                        if (!string.IsNullOrEmpty(iniHelper.ReadValue(name, "MacroContentStrikeMode", path.sKeyConfigPath)))
                        {
                            iMacroContentStrikeMode = Convert.ToInt32(iniHelper.ReadBtnValue(name, "MacroContentStrikeMode", path.sKeyConfigPath));
                        }

                        int iMacroContentStrikeTimes = 0;
                        if (!string.IsNullOrEmpty(iniHelper.ReadValue(name, "MacroContentStrikeTimes", path.sKeyConfigPath)))
                        {
                            iMacroContentStrikeTimes = Convert.ToInt32(iniHelper.ReadBtnValue(name, "MacroContentStrikeTimes", path.sKeyConfigPath));
                        }

                        // Modes 0 to 2 latch. The first key-down calls the client with code 4, and
                        // if the client sets bKeyDown, that press and its auto-repeats return 1.
                        // The release then clears the latch, makes no client call and is passed
                        // on.
                        switch (iMacroContentStrikeMode)
                        {
                            case 0:
                            case 1:
                            case 2:
                                if (wParam == WM_SYSKEYUP || wParam == WM_KEYUP)
                                {
                                    bKeyDown = false;
                                }
                                if (!bKeyDown)
                                {
                                    if (nCode >= 0)
                                    {
                                        if (_clientMethod != null)
                                        {
                                            if ((lParam.ToInt32() > 0) && (wParam == WM_SYSKEYDOWN || wParam == WM_KEYDOWN))
                                            {
                                                // The code is written just before the call, and the
                                                // client's out parameter is the latch itself.
                                                param.dwExtraInfo = 4;
                                                _clientMethod(param, out bKeyDown);
                                            }
                                            if (bKeyDown)
                                                return 1;
                                        }
                                    }
                                }
                                else
                                    return 1;
                                break;

                            // Mode 3 has no latch. Both press and release go to the client, marked
                            // 2 and 1, and each is blocked only if the client sets handle.
                            case 3:
                                if (nCode >= 0)
                                {
                                    if (_clientMethod != null)
                                    {
                                        bool handle = false;
                                        if (lParam.ToInt32() > 0)
                                        {
                                            if (wParam == WM_SYSKEYDOWN || wParam == WM_KEYDOWN)
                                            {
                                                param.dwExtraInfo = 2;
                                            }
                                            else if (wParam == WM_SYSKEYUP || wParam == WM_KEYUP)
                                            {
                                                param.dwExtraInfo = 1;
                                            }
                                            _clientMethod(param, out handle);

                                        }
                                        if (handle)
                                            return 1;
                                    }
                                }
                                break;
                        }
                        break;


                    //TextEvent
                    case 2:
                        // This follows the same flow as the macro branch above, but in mode 3 the
                        // press and release are marked 6 and 5, so the client can tell text keys
                        // from macro keys.
                        string name2 = iniHelper.ReadValue(name, iIndex.ToString(), path.sKeyConfigPath);
                        int iTextContentStrikeMode = 0;
                        if (!string.IsNullOrEmpty(iniHelper.ReadValue(name, "TextContentStrikeMode", path.sKeyConfigPath)))
                        {
                            iTextContentStrikeMode = Convert.ToInt32(iniHelper.ReadBtnValue(name, "TextContentStrikeMode", path.sKeyConfigPath));
                        }

                        int iTextContentStrikeTimes = 0;
                        if (!string.IsNullOrEmpty(iniHelper.ReadValue(name, "TextContentStrikeTimes", path.sKeyConfigPath)))
                        {
                            iTextContentStrikeTimes = Convert.ToInt32(iniHelper.ReadBtnValue(name, "TextContentStrikeTimes", path.sKeyConfigPath));
                        }

                        switch (iTextContentStrikeMode)
                        {
                            case 0:
                            case 1:
                            case 2:
                                if (wParam == WM_SYSKEYUP || wParam == WM_KEYUP)
                                {
                                    bKeyDown = false;
                                }
                                if (!bKeyDown)
                                {
                                    if (nCode >= 0)
                                    {
                                        if (_clientMethod != null)
                                        {
                                            if ((lParam.ToInt32() > 0) && (wParam == WM_SYSKEYDOWN || wParam == WM_KEYDOWN))
                                            {
                                                param.dwExtraInfo = 4;
                                                _clientMethod(param, out bKeyDown);
                                            }
                                            if (bKeyDown)
                                                return 1;
                                        }
                                    }
                                }
                                else
                                    return 1;
                                break;

                            case 3:
                                if (nCode >= 0)
                                {
                                    if (_clientMethod != null)
                                    {
                                        bool handle = false;
                                        if (lParam.ToInt32() > 0)
                                        {
                                            if (wParam == WM_SYSKEYDOWN || wParam == WM_KEYDOWN)
                                            {
                                                param.dwExtraInfo = 6;
                                            }
                                            else if (wParam == WM_SYSKEYUP || wParam == WM_KEYUP)
                                            {
                                                param.dwExtraInfo = 5;
                                            }
                                            _clientMethod(param, out handle);
                                        }
                                        if (handle)
                                            return 1;
                                    }
                                }
                                break;
                        }
                        break;


                    //KeyDefKeyEvent
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        // Indexes 3 to 7 give every key-down to the client, which decides whether
                        // to block it. For index 3, the release also sends the remapped key
                        // directly.
                        if (nCode >= 0)
                        {
                            if (_clientMethod != null)
                            {
                                bool handle = false;
                                if (lParam.ToInt32() > 0 && (wParam == WM_SYSKEYUP || wParam == WM_KEYUP))
                                {
                                    // A missing or non-numeric DefaultKeyValue or AssignKeyValue
                                    // sends nothing, and the release passes on.
                                    Keys defaultKey, assignKey;
                                    try
                                    {
                                        defaultKey = (Keys)int.Parse(iniHelper.ReadValue(name, "DefaultKeyValue", path.sKeyConfigPath));
                                        assignKey = (Keys)int.Parse(iniHelper.ReadValue(name, "AssignKeyValue", path.sKeyConfigPath));
                                    }
                                    catch
                                    {
                                        break;
                                    }
                                    switch (iIndex)
                                    {
                                        case 3:
                                            // The send happens on release, and only for a
                                            // single-key assignment. An AssignKeyString with a
                                            // plus sign, other than one containing Pad+, stands
                                            // for a combination and sends nothing from here.
                                            if (Convert.ToInt32(iniHelper.ReadBtnValue(name, iIndex.ToString(), path.sKeyConfigPath)) == 0)
                                            {
                                                string sDefaultAssignKeyString = iniHelper.ReadValue(name, "AssignKeyString", path.sKeyConfigPath);
                                                if (sDefaultAssignKeyString.Contains("+") && !sDefaultAssignKeyString.Contains("Pad+"))
                                                {
                                                }
                                                else
                                                {
                                                    // Casting to ushort and testing 0x8000 reads
                                                    // GetKeyState's down bit. When only Shift is held,
                                                    // the source key does not read as down, and the
                                                    // target is a Shift key, a full press (0) and
                                                    // release (2) is sent; the Ctrl branch does the
                                                    // same.
                                                    if (Control.ModifierKeys == Keys.Shift && !(((ushort)GetKeyState((int)param.vkCode) & 0x8000) == 0x8000) &&
                                                            (assignKey == Keys.LShiftKey || assignKey == Keys.RShiftKey))
                                                    {
                                                        keybd_event(assignKey, 0, 0, 0);
                                                        keybd_event(assignKey, 0, 2, 0);
                                                    }
                                                    else if (Control.ModifierKeys == Keys.Alt && !(((ushort)GetKeyState((int)param.vkCode) & 0x8000) == 0x8000) &&
                                                            (assignKey == Keys.RMenu || assignKey == Keys.LMenu))
                                                    {
                                                        // Flags 3 combine extended-key (1) and key-up (2),
                                                        // so only a release of the Alt key is sent.
                                                        keybd_event(assignKey, 0, 3, 0);
                                                    }
                                                    else if (Control.ModifierKeys == Keys.Control && !(((ushort)GetKeyState((int)param.vkCode) & 0x8000) == 0x8000) &&
                                                            (assignKey == Keys.RControlKey || assignKey == Keys.LControlKey))
                                                    {
                                                        keybd_event(assignKey, 0, 0, 0);
                                                        keybd_event(assignKey, 0, 2, 0);
                                                    }
                                                    else
                                                        keybd_event(assignKey, 0, 3, 0);
                                                }
                                            }
                                            break;
                                    }
                                }

                                // This runs after any release handling, for the same event, but
                                // only for a press.
                                if ((lParam.ToInt32() > 0) && (wParam == WM_SYSKEYDOWN || wParam == WM_KEYDOWN))
                                {
                                    _clientMethod(param, out handle);
                                }
                                if (handle)
                                    return 1;                               
                            }
                        }
                        break;

                    //DesignKeyEvent
                    case 8:
                        // Index 8 lets only the lock keys and the Shift keys reach the client, on
                        // their key-down. Every event of any other key with this index, press or
                        // release, is blocked.
                        if (param.vkCode == (int)Keys.NumLock || param.vkCode == (int)Keys.CapsLock || param.vkCode == (int)Keys.Scroll ||
                            param.vkCode == (int)Keys.ShiftKey || param.vkCode == (int)Keys.LShiftKey || param.vkCode == (int)Keys.RShiftKey)
                        {
                            if (nCode >= 0)
                            {
                                if (_clientMethod != null)
                                {
                                    bool handle = false;
                                    if ((lParam.ToInt32() > 0) && (wParam == WM_SYSKEYDOWN || wParam == WM_KEYDOWN))
                                    {
                                        _clientMethod(param, out handle);
                                    }
                                    if (handle)
                                        return 1;
                                }
                            }
                        }
                        else
                        {
                            return 1;
                        }
                        break;

                }
            }

            // This is reached for negative nCode, unassigned keys, and every event that no branch
            // chose to block.
            return CallNextHookEx(_hHookValue, nCode, wParam, lParam);
        }
    }
}
