/*
 * Translates key names between three string vocabularies using fixed switch tables: key-value
 * names such as "OemMinus" or "NumPad7", short display labels such as "-" or "Pad7", and ini names
 * such as "DengHao" or "PadEnter". Each of the five methods covers one direction, and every one
 * returns its input unchanged when no case matches. Because of that, keys whose names already
 * agree in two vocabularies, such as "Tab" or single letters, need no entry. Four methods return
 * private constants. ConvertKeyValue2iniStr instead returns the public instance fields at the end
 * of the class, so those fields must stay in step with the ini constants that
 * ConvertiniStr2DisplayStr recognises.
 */
using System;

namespace ObveLia
{
    /// <summary>
    /// Every switch compares strings exactly and case-sensitively, so "oemminus", or "OemMinus"
    /// with a trailing space, falls to the default case and comes back as given.
    /// </summary>
    class ConvertKeyValueString
    {
        /// <summary>
        /// Key-value names: the two key-value methods match on them, and ConvertDisplayStr2KeyValue
        /// returns them. Since constants act as case labels, two constants with the same text
        /// cannot share one switch. sApps and sDisplay_Apps are both "Apps", and sEnter and
        /// sDisplay_Enter are both "Enter", yet neither pair is ever used as case labels in the
        /// same switch.
        /// </summary>
        private const string sMacroEsc = "Escape";
        private const string sPrintScreen = "PrintScreen";
        private const string sBoLangHao = "Oemtilde";
        private const string sJianHao = "OemMinus";
        private const string sDengHao = "Oemplus";
        private const string sLZhongKuoHao = "OemOpenBrackets";
        private const string sRZhongKuoHao = "Oem6";
        private const string sRXieGang = "Oem5";
        private const string sCaps = "Capital";
        private const string sFenHao = "Oem1";
        private const string sDanYinHao = "Oem7";
        private const string sEnter = "Enter";
        private const string sLShift = "LShiftKey";
        private const string sDouHao = "Oemcomma";
        private const string sDianHao = "OemPeriod";
        private const string sLXieGang = "OemQuestion";
        private const string sRShift = "RShiftKey";
        private const string sLCtrl = "LControlKey";
        private const string sApps = "Apps";
        private const string sLAlt = "LMenu";
        private const string sRAlt = "RMenu";
        private const string sRCtrl = "RControlKey";
        private const string sNumLock = "NumLock";
        private const string sNumXieGang = "Divide";
        private const string sNumChengHao = "Multiply";
        private const string sNumJianHao = "Subtract";
        private const string sNum0 = "NumPad0";
        private const string sNum1 = "NumPad1";
        private const string sNum2 = "NumPad2";
        private const string sNum3 = "NumPad3";
        private const string sNum4 = "NumPad4";
        private const string sNum5 = "NumPad5";
        private const string sNum6 = "NumPad6";
        private const string sNum7 = "NumPad7";
        private const string sNum8 = "NumPad8";
        private const string sNum9 = "NumPad9";
        private const string sNumDianHao = "Decimal";
        private const string sNumJiaHao = "Add";
        /// <summary>
        /// "Return" is the one ConvertKeyValue2iniStr sends to "PadEnter", which keeps it apart
        /// from "Enter" in the ini vocabulary.
        /// </summary>
        private const string sNumEnter = "Return";

        /// <summary>
        /// Page and edit keys have two spellings each: this group uses spaces and long forms, and
        /// the next group uses short forms such as "PgUp" and "Del". Only ConvertKeyValue2iniStr
        /// reads either group, and it folds both spellings into one field, so "Page Up" and "PgUp"
        /// both become "Pageup". The display methods have no case for them, so these names pass
        /// through unchanged there.
        /// </summary>
        private const string sPageUp = "Page Up";
        private const string sPageDown = "Page Down";
        private const string sBackspace = "BackSpace";
        private const string sInsert = "Insert";
        private const string sDelete = "Delete";

        private const string sPageUpEn = "PgUp";
        private const string sPageDownEn = "PgDn";
        private const string sBackspaceEn = "Back";
        private const string sInsertEn = "Ins";
        private const string sDeleteEn = "Del";

        /// <summary>
        /// Display labels are the results of ConvertKeyValue2DisplayStr and
        /// ConvertiniStr2DisplayStr, and the case labels of the two methods that start from a
        /// label, so one constant serves both directions. Keypad digits and "Pad-" use the same
        /// text as their ini fields (_Pad0 to _Pad9, _PadJianHao), which is why neither ini method
        /// lists them. Giving one of them a different label would need new cases in both ini
        /// methods.
        /// </summary>
        private const string sDisplay_Esc = "Esc";
        private const string sDisplay_PrintScreen = "Print";
        private const string sDisplay_BoLangHao = "`";
        private const string sDisplay_JianHao = "-";
        private const string sDisplay_DengHao = "=";
        private const string sDisplay_LZhongKuoHao = "[";
        private const string sDisplay_RZhongKuoHao = "]";
        private const string sDisplay_RXieGang = @"\";
        private const string sDisplay_Caps = "Caps";
        private const string sDisplay_FenHao = ";";
        private const string sDisplay_DanYinHao = "'";
        private const string sDisplay_LShift = "LShift";
        private const string sDisplay_DouHao = ",";
        private const string sDisplay_DianHao = ".";
        private const string sDisplay_LXieGang = "/";
        private const string sDisplay_RShift = "RShift";
        private const string sDisplay_LCtrl = "LCtrl";
        private const string sDisplay_Apps = "Apps";
        private const string sDisplay_LAlt = "LAlt";
        private const string sDisplay_RAlt = "RAlt";
        private const string sDisplay_RCtrl = "RCtrl";
        private const string sDisplay_NumLock = "Num Lock";
        private const string sDisplay_NumXieGang = "Pad/";
        private const string sDisplay_NumChengHao = "Pad*";
        private const string sDisplay_NumJianHao = "Pad-";
        private const string sDisplay_Num0 = "Pad0";
        private const string sDisplay_Num1 = "Pad1";
        private const string sDisplay_Num2 = "Pad2";
        private const string sDisplay_Num3 = "Pad3";
        private const string sDisplay_Num4 = "Pad4";
        private const string sDisplay_Num5 = "Pad5";
        private const string sDisplay_Num6 = "Pad6";
        private const string sDisplay_Num7 = "Pad7";
        private const string sDisplay_Num8 = "Pad8";
        private const string sDisplay_Num9 = "Pad9";
        private const string sDisplay_NumDianHao = "Pad.";
        private const string sDisplay_NumJiaHao = "Pad+";
        /// <summary>
        /// The label of the saved name "PadEnter", which reads back to "Return".
        /// ConvertKeyValue2DisplayStr labels the pad Enter as plain "Enter".
        /// </summary>
        private const string sDisplay_NumEnter = "Pad Enter";

        /// <summary>
        /// Only ConvertDisplayStr2iniStr matches this label. ConvertKeyValue2DisplayStr has no
        /// backspace case, so "BackSpace" and "Back" keep their own names on screen.
        /// </summary>
        private const string sDisplay_Backspace = "←";
        /// <summary>
        /// This single label serves the key values "Enter" and "Return" and the ini names "Enter1"
        /// and "Enter2".
        /// </summary>
        private const string sDisplay_Enter = "Enter";




        /// <summary>
        /// These are ini names that differ from their display labels; ConvertiniStr2DisplayStr
        /// matches them and ConvertDisplayStr2iniStr returns them. Each one equals a public field
        /// below (iniPad and _Num are both "Num", iniApps and _Apps are both "APP"). That match is
        /// what lets a name produced by ConvertKeyValue2iniStr be read back. iniPadAdd "Pad+" is
        /// also the label itself, so ConvertiniStr2DisplayStr needs no case for it.
        /// </summary>
        private const string iniDengHao = "DengHao";
        private const string iniBackspace = "Backspace";

        private const string iniPadLXieGang = "PadLXieGang";
        private const string iniPadChengHao = "PadChengHao";

        private const string iniLZhongKuoHao = "LZhongKuoHao";
        private const string iniRZhongKuoHao = "RZhongKuoHao";
        private const string iniRXieGang = "RXieGang";
        private const string iniFenHao = "FenHao";
        private const string iniDanYinHao = "DanYinHao";
        private const string iniDouHao = "DouHao";
        private const string iniDianHao = "DianHao";
        private const string iniLXieGang = "LXieGang";
        private const string iniPadDelete = "PadDelete";
        private const string iniPad = "Num";
        private const string iniPadAdd = "Pad+";
        private const string iniPadEnter = "PadEnter";
        private const string iniApps = "APP";

        /// <summary>
        /// Maps a key-value name to its display label, for example "Oem1" to ";" and "NumPad7" to
        /// "Pad7". Names with no case come back as passed, including "Apps", "BackSpace", the page
        /// and edit keys, and letters. A null argument matches no case and is returned as null.
        /// </summary>
        public string ConvertKeyValue2DisplayStr(string sKeyValue)
        {
            // Every path through the switch assigns s, including the default, so this empty start
            // value is never the result.
            string s = "";
            switch (sKeyValue)
            {
                case sMacroEsc:
                    s = sDisplay_Esc;
                    break;
                case sPrintScreen:
                    s = sDisplay_PrintScreen;
                    break;
                case sBoLangHao:
                    s = sDisplay_BoLangHao;
                    break;
                case sJianHao:
                    s = sDisplay_JianHao;
                    break;
                case sDengHao:
                    s = sDisplay_DengHao;
                    break;
                case sLZhongKuoHao:
                    s = sDisplay_LZhongKuoHao;
                    break;
                case sRZhongKuoHao:
                    s = sDisplay_RZhongKuoHao;
                    break;
                case sRXieGang:
                    s = sDisplay_RXieGang;
                    break;
                case sCaps:
                    s = sDisplay_Caps;
                    break;
                case sFenHao:
                    s = sDisplay_FenHao;
                    break;
                case sDanYinHao:
                    s = sDisplay_DanYinHao;
                    break;
                case sLShift:
                    s = sDisplay_LShift;
                    break;
                case sDouHao:
                    s = sDisplay_DouHao;
                    break;
                case sDianHao:
                    s = sDisplay_DianHao;
                    break;
                case sLXieGang:
                    s = sDisplay_LXieGang;
                    break;
                case sRShift:
                    s = sDisplay_RShift;
                    break;
                case sLCtrl:
                    s = sDisplay_LCtrl;
                    break;
                case sLAlt:
                    s = sDisplay_LAlt;
                    break;
                case sRAlt:
                    s = sDisplay_RAlt;
                    break;
                case sRCtrl:
                    s = sDisplay_RCtrl;
                    break;
                case sNumLock:
                    s = sDisplay_NumLock;
                    break;
                case sNumXieGang:
                    s = sDisplay_NumXieGang;
                    break;
                case sNumChengHao:
                    s = sDisplay_NumChengHao;
                    break;
                case sNumJianHao:
                    s = sDisplay_NumJianHao;
                    break;
                case sNum0:
                    s = sDisplay_Num0;
                    break;
                case sNum1:
                    s = sDisplay_Num1;
                    break;
                case sNum2:
                    s = sDisplay_Num2;
                    break;
                case sNum3:
                    s = sDisplay_Num3;
                    break;
                case sNum4:
                    s = sDisplay_Num4;
                    break;
                case sNum5:
                    s = sDisplay_Num5;
                    break;
                case sNum6:
                    s = sDisplay_Num6;
                    break;
                case sNum7:
                    s = sDisplay_Num7;
                    break;
                case sNum8:
                    s = sDisplay_Num8;
                    break;
                case sNum9:
                    s = sDisplay_Num9;
                    break;
                case sNumJiaHao:
                    s = sDisplay_NumJiaHao;
                    break;
                case sNumDianHao:
                    s = sDisplay_NumDianHao;
                    break;
                // The label "Enter" has no case in ConvertDisplayStr2KeyValue, so either key read
                // back through that method comes out as "Enter".
                case sNumEnter:
                case sEnter:
                    s = sDisplay_Enter;
                    break;
                default:
                    s = sKeyValue;
                    break;
            }
            return s;
        }

        /// <summary>
        /// Maps a key-value name to its ini name by returning this instance's public fields rather
        /// than constants, so reassigning, say, _Esc changes what "Escape" maps to. Examples:
        /// "Oemplus" gives "DengHao", "Divide" gives "PadLXieGang", "PgDn" gives "Pagedown". Names
        /// with no case, such as "A", return unchanged and already equal the matching field _A.
        /// Unlike the display method, it has cases for "Apps" and for the page and edit keys.
        /// </summary>
        public string ConvertKeyValue2iniStr(string sKeyValue)
        {
            string s = "";
            switch (sKeyValue)
            {
                case sMacroEsc:
                    s = _Esc;
                    break;
                case sPrintScreen:
                    s = _Print;
                    break;
                case sBoLangHao:
                    s = _BoLangHao;
                    break;
                case sJianHao:
                    s = _JianHao;
                    break;
                case sDengHao:
                    s = _DengHao;
                    break;
                case sLZhongKuoHao:
                    s = _LZhongKuoHao;
                    break;
                case sRZhongKuoHao:
                    s = _RZhongKuoHao;
                    break;
                case sRXieGang:
                    s = _RXieGang;
                    break;
                case sCaps:
                    s = _Caps;
                    break;
                case sFenHao:
                    s = _FenHao;
                    break;
                case sDanYinHao:
                    s = _DanYinHao;
                    break;
                case sLShift:
                    s = _LShift;
                    break;
                case sDouHao:
                    s = _DouHao;
                    break;
                case sDianHao:
                    s = _DianHao;
                    break;
                case sLXieGang:
                    s = _LXieGang;
                    break;
                case sRShift:
                    s = _RShift;
                    break;
                case sLCtrl:
                    s = _LCtrl;
                    break;
                case sApps:
                    s = _Apps;
                    break;
                case sLAlt:
                    s = _LAlt;
                    break;
                case sRAlt:
                    s = _RAlt;
                    break;
                case sRCtrl:
                    s = _RCtrl;
                    break;
                case sPageDown:
                case sPageDownEn:
                    s = _Pagedown;
                    break;
                case sPageUp:
                case sPageUpEn:
                    s = _Pageup;
                    break;
                case sBackspace:
                case sBackspaceEn:
                    s = _Backspace;
                    break;
                case sInsert:
                case sInsertEn:
                    s = _Insert;
                    break;
                case sDelete:
                case sDeleteEn:
                    s = _Delete;
                    break;
                case sNumLock:
                    s = _Num;
                    break;
                case sNumXieGang:
                    s = _PadLXieGang;
                    break;
                case sNumChengHao:
                    s = _PadChengHao;
                    break;
                case sNumJianHao:
                    s = _PadJianHao;
                    break;
                case sNum0:
                    s = _Pad0;
                    break;
                case sNum1:
                    s = _Pad1;
                    break;
                case sNum2:
                    s = _Pad2;
                    break;
                case sNum3:
                    s = _Pad3;
                    break;
                case sNum4:
                    s = _Pad4;
                    break;
                case sNum5:
                    s = _Pad5;
                    break;
                case sNum6:
                    s = _Pad6;
                    break;
                case sNum7:
                    s = _Pad7;
                    break;
                case sNum8:
                    s = _Pad8;
                    break;
                case sNum9:
                    s = _Pad9;
                    break;
                case sNumJiaHao:
                    s = _PadJiaHao;
                    break;
                // The keypad "Decimal" key is stored as "PadDelete". ConvertiniStr2DisplayStr
                // shows that name as "Pad.", and ConvertDisplayStr2iniStr turns "Pad." back into
                // "PadDelete".
                case sNumDianHao:
                    s = _PadDelete;
                    break;
                // Only "Return" gets the keypad name. The plain "Enter" has no case, so it passes
                // through as "Enter", which is also the value of _Enter.
                case sNumEnter:
                    s = _PadEnter;
                    break;
                default:
                    s = sKeyValue;
                    break;
            }
            return s;
        }

        /// <summary>
        /// Maps an ini name to its display label and lists only names whose label differs. Any
        /// other ini name, such as "Pad7", "Esc" or "Pad+", is already its own label and is
        /// returned unchanged. Examples: "FenHao" gives ";", "Num" gives "Num Lock", "PadEnter"
        /// gives "Pad Enter".
        /// </summary>
        public string ConvertiniStr2DisplayStr(string sTarget)
        {
            string s = "";
            switch (sTarget)
            {
                case iniDengHao:
                    s = sDisplay_DengHao;
                    break;
                case iniBackspace:
                    // The arrow is written as a literal here, while ConvertDisplayStr2iniStr
                    // matches the constant sDisplay_Backspace. Both must hold the same character
                    // for "Backspace" to round-trip.
                    s = "←";
                    break;
                case iniPadLXieGang:
                    s = sDisplay_NumXieGang;
                    break;
                case iniPadChengHao:
                    s = sDisplay_NumChengHao;
                    break;
                case iniLZhongKuoHao:
                    s = sDisplay_LZhongKuoHao;
                    break;
                case iniRZhongKuoHao:
                    s = sDisplay_RZhongKuoHao;
                    break;
                case iniRXieGang:
                    s = sDisplay_RXieGang;
                    break;
                case iniFenHao:
                    s = sDisplay_FenHao;
                    break;
                case iniDanYinHao:
                    s = sDisplay_DanYinHao;
                    break;
                case iniDouHao:
                    s = sDisplay_DouHao;
                    break;
                case iniDianHao:
                    s = sDisplay_DianHao;
                    break;
                case iniLXieGang:
                    s = sDisplay_LXieGang;
                    break;
                case iniPadDelete:
                    s = sDisplay_NumDianHao;
                    break;
                // "Num" is what ConvertKeyValue2iniStr gives for "NumLock" (through _Num), and
                // ConvertDisplayStr2iniStr maps "Num Lock" back to it.
                case iniPad:
                    s = sDisplay_NumLock;
                    break;
                case iniPadEnter:
                    s = sDisplay_NumEnter;
                    break;
                case iniApps:
                    s = sDisplay_Apps;
                    break;
                // Both names share the one "Enter" label. ConvertDisplayStr2iniStr has no case for
                // "Enter", so converting that label back yields "Enter" and not either of these
                // names.
                case "Enter1":
                case "Enter2":
                    s = sDisplay_Enter;
                    break;
                default:
                    s = sTarget;
                    break;
            }
            return s;
        }

        /// <summary>
        /// Reverses ConvertKeyValue2DisplayStr for the labels it lists, for example "Pad/" to
        /// "Divide" and "Caps" to "Capital". Labels without a case, such as "Apps" or "Enter",
        /// return unchanged, and for these the label already equals a key-value constant ("Apps" is
        /// sApps, "Enter" is sEnter).
        /// </summary>
        public string ConvertDisplayStr2KeyValue(string sTarget)
        {
            string s = "";
            switch (sTarget)
            {
                case sDisplay_Esc:
                    s = sMacroEsc;
                    break;
                case sDisplay_PrintScreen:
                    s = sPrintScreen;
                    break;
                case sDisplay_BoLangHao:
                    s = sBoLangHao;
                    break;
                case sDisplay_JianHao:
                    s = sJianHao;
                    break;
                case sDisplay_DengHao:
                    s = sDengHao;
                    break;
                case sDisplay_LZhongKuoHao:
                    s = sLZhongKuoHao;
                    break;
                case sDisplay_RZhongKuoHao:
                    s = sRZhongKuoHao;
                    break;
                case sDisplay_RXieGang:
                    s = sRXieGang;
                    break;
                case sDisplay_Caps:
                    s = sCaps;
                    break;
                case sDisplay_FenHao:
                    s = sFenHao;
                    break;
                case sDisplay_DanYinHao:
                    s = sDanYinHao;
                    break;
                case sDisplay_LShift:
                    s = sLShift;
                    break;
                case sDisplay_DouHao:
                    s = sDouHao;
                    break;
                case sDisplay_DianHao:
                    s = sDianHao;
                    break;
                case sDisplay_LXieGang:
                    s = sLXieGang;
                    break;
                case sDisplay_RShift:
                    s = sRShift;
                    break;
                case sDisplay_LCtrl:
                    s = sLCtrl;
                    break;
                case sDisplay_LAlt:
                    s = sLAlt;
                    break;
                case sDisplay_RAlt:
                    s = sRAlt;
                    break;
                case sDisplay_RCtrl:
                    s = sRCtrl;
                    break;
                case sDisplay_NumLock:
                    s = sNumLock;
                    break;
                case sDisplay_NumXieGang:
                    s = sNumXieGang;
                    break;
                case sDisplay_NumChengHao:
                    s = sNumChengHao;
                    break;
                case sDisplay_NumJianHao:
                    s = sNumJianHao;
                    break;
                case sDisplay_Num0:
                    s = sNum0;
                    break;
                case sDisplay_Num1:
                    s = sNum1;
                    break;
                case sDisplay_Num2:
                    s = sNum2;
                    break;
                case sDisplay_Num3:
                    s = sNum3;
                    break;
                case sDisplay_Num4:
                    s = sNum4;
                    break;
                case sDisplay_Num5:
                    s = sNum5;
                    break;
                case sDisplay_Num6:
                    s = sNum6;
                    break;
                case sDisplay_Num7:
                    s = sNum7;
                    break;
                case sDisplay_Num8:
                    s = sNum8;
                    break;
                case sDisplay_Num9:
                    s = sNum9;
                    break;
                case sDisplay_NumJiaHao:
                    s = sNumJiaHao;
                    break;
                case sDisplay_NumDianHao:
                    s = sNumDianHao;
                    break;
                case sDisplay_NumEnter:
                    s = sNumEnter;
                    break;
                default:
                    s = sTarget;
                    break;
            }
            return s;
        }

        /// <summary>
        /// Maps a display label to its ini name, the reverse of ConvertiniStr2DisplayStr: "=" gives
        /// "DengHao", "Pad." gives "PadDelete", "Apps" gives "APP". Labels with no case, such as
        /// "`", "-", "Esc" or "LShift", return unchanged and already equal the fields _BoLangHao,
        /// _JianHao, _Esc and _LShift. Only labels that differ from their ini name need an entry
        /// here.
        /// </summary>
        public string ConvertDisplayStr2iniStr(string sTarget)
        {
            string s = "";
            switch (sTarget)
            {
                case sDisplay_DengHao:
                    s = iniDengHao;
                    break;
                case sDisplay_Backspace:
                    s = iniBackspace;
                    break;
                case sDisplay_NumXieGang:
                    s = iniPadLXieGang;
                    break;
                case sDisplay_NumChengHao:
                    s = iniPadChengHao;
                    break;
                case sDisplay_LZhongKuoHao:
                    s = iniLZhongKuoHao;
                    break;
                case sDisplay_RZhongKuoHao:
                    s = iniRZhongKuoHao;
                    break;
                case sDisplay_RXieGang:
                    s = iniRXieGang;
                    break;
                case sDisplay_FenHao:
                    s = iniFenHao;
                    break;
                case sDisplay_DanYinHao:
                    s = iniDanYinHao;
                    break;
                case sDisplay_DouHao:
                    s = iniDouHao;
                    break;
                case sDisplay_DianHao:
                    s = iniDianHao;
                    break;
                case sDisplay_LXieGang:
                    s = iniLXieGang;
                    break;
                case sDisplay_NumDianHao:
                    s = iniPadDelete;
                    break;
                case sDisplay_NumLock:
                    s = iniPad;
                    break;
                // Label and ini name are both "Pad+", so this case returns its input just as the
                // default would.
                case sDisplay_NumJiaHao:
                    s = iniPadAdd;
                    break;
                case sDisplay_NumEnter:
                    s = iniPadEnter;
                    break;
                case sDisplay_Apps:
                    s = iniApps;
                    break;
                default:
                    s = sTarget;
                    break;
            }
            return s;
        }

        /// <summary>
        /// Instance fields, not constants, that hold each key's ini name, laid out row by row from
        /// the Esc and function-key row down to the bottom row and the keypad.
        /// ConvertKeyValue2iniStr returns many of them, and since they are public and writable a
        /// caller can rename a key for one instance. Most punctuation keys carry spelled-out names
        /// ("FenHao" for ";"), but _BoLangHao and _JianHao keep the character itself.
        /// </summary>
        public string _Esc = "Esc";
        public string _F1 = "F1";
        public string _F2 = "F2";
        public string _F3 = "F3";
        public string _F4 = "F4";
        public string _F5 = "F5";
        public string _F6 = "F6";
        public string _F7 = "F7";
        public string _F8 = "F8";
        public string _F9 = "F9";
        public string _F10 = "F10";
        public string _F11 = "F11";
        public string _F12 = "F12";
        public string _Print = "Print";
        public string _Scroll = "Scroll";
        public string _Pause = "Pause";
        public string _BoLangHao = "`";

        public string _1 = "1";
        public string _2 = "2";
        public string _3 = "3";
        public string _4 = "4";
        public string _5 = "5";
        public string _6 = "6";
        public string _7 = "7";
        public string _8 = "8";
        public string _9 = "9";
        public string _0 = "0";

        public string _JianHao = "-";
        public string _DengHao = "DengHao";
        public string _Backspace = "Backspace";

        public string _Insert = "Insert";
        public string _Home = "Home";
        public string _Pageup = "Pageup";
        public string _Num = "Num";
        public string _PadLXieGang = "PadLXieGang";
        public string _PadChengHao = "PadChengHao";
        public string _PadJianHao = "Pad-";

        public string _Tab = "Tab";
        public string _Q = "Q";
        public string _W = "W";
        public string _E = "E";
        public string _R = "R";
        public string _T = "T";
        public string _Y = "Y";
        public string _U = "U";
        public string _I = "I";
        public string _O = "O";
        public string _P = "P";
        public string _LZhongKuoHao = "LZhongKuoHao";
        public string _RZhongKuoHao = "RZhongKuoHao";
        public string _RXieGang = "RXieGang";

        public string _Delete = "Delete";
        public string _End = "End";
        public string _Pagedown = "Pagedown";

        public string _Pad7 = "Pad7";
        public string _Pad8 = "Pad8";
        public string _Pad9 = "Pad9";
        public string _PadJiaHao = "Pad+";


        public string _Caps = "Caps";
        public string _A = "A";
        public string _S = "S";
        public string _D = "D";
        public string _F = "F";
        public string _G = "G";
        public string _H = "H";
        public string _J = "J";
        public string _K = "K";
        public string _L = "L";
        public string _FenHao = "FenHao";
        public string _DanYinHao = "DanYinHao";
        public string _Enter = "Enter";

        public string _Pad4 = "Pad4";
        public string _Pad5 = "Pad5";
        public string _Pad6 = "Pad6";

        public string _LShift = "LShift";
        public string _Z = "Z";
        public string _X = "X";
        public string _C = "C";
        public string _V = "V";
        public string _B = "B";
        public string _N = "N";
        public string _M = "M";
        public string _DouHao = "DouHao";
        public string _DianHao = "DianHao";
        public string _LXieGang = "LXieGang";
        public string _RShift = "RShift";
        public string _Up = "Up";

        public string _Pad1 = "Pad1";
        public string _Pad2 = "Pad2";
        public string _Pad3 = "Pad3";
        public string _PadEnter = "PadEnter";

        public string _LCtrl = "LCtrl";
        public string _LWin = "LWin";
        public string _LAlt = "LAlt";
        public string _Space = "Space";
        public string _RAlt = "RAlt";
        public string _FN = "FN";
        /// <summary>
        /// "APP" differs from both the key value and the label "Apps", so this field and iniApps
        /// must keep the same text for the name to read back as "Apps".
        /// </summary>
        public string _Apps = "APP";
        public string _RCtrl = "RCtrl";
        public string _Left = "Left";
        public string _Down = "Down";
        public string _Right = "Right";

        public string _Pad0 = "Pad0";
        public string _PadDelete = "PadDelete";

    }
}
