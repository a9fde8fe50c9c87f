/*
 * Reads and writes Windows INI settings through the KERNEL32 private-profile functions, addressing
 * each value by section, key and file path. No method keeps state between calls, and the file path
 * is passed every time, so callers can create a new instance wherever they need one. The
 * single-value readers share one pattern: fill a 255-character buffer with
 * GetPrivateProfileString, convert the text, and fall back to an empty string, false or 0 when the
 * key is missing or the text does not convert. Section contents and section names arrive as
 * NUL-separated lists, which are split into separate strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace ObveLia
{
    class IniHelper
    {
        /// <summary>
        /// The A entry points with CharSet.Ansi exchange strings in the system ANSI code page. Only
        /// the section-names import uses the wide (W) entry point.
        /// </summary>
        [DllImport("KERNEL32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "GetPrivateProfileIntA", ExactSpelling = true)]
        private static extern int GetPrivateProfileInt(string lpApplicationName, string lpKeyName, int nDefault, string lpFileName);

        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileSectionNamesW", CharSet = CharSet.Unicode)]
        static extern int GetPrivateProfileSectionNames([MarshalAs(UnmanagedType.LPWStr)] string szBuffer, int nlen, string filename);

        /// <summary>
        /// With no CharSet, the default is Ansi and the name is not exact, so this binds to the
        /// ANSI variant. It fills the sbyte buffer with code-page bytes, which GetSection decodes
        /// with Encoding.GetEncoding(0).
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        static extern uint GetPrivateProfileSection(string lpAppName, sbyte[] lpReturnedString, uint nSize, string lpFileName);

        [DllImport("KERNEL32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "GetPrivateProfileStringA", ExactSpelling = true)]
        static extern int GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault, System.Text.StringBuilder lpReturnedString, int nSize, string lpFileName);

        [DllImport("KERNEL32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "GetPrivateProfileStructA", ExactSpelling = true)]
        static extern int GetPrivateProfileStruct(string lpszSections, string lpszKey, byte[] lpStruct, int uSizeStruct, string szFile);

        [DllImport("KERNEL32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "WritePrivateProfileSectionA", ExactSpelling = true)]
        static extern int WritePrivateProfileSection(string lpAppName, string lpString, string lpFileName);

        [DllImport("KERNEL32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "WritePrivateProfileStringA", ExactSpelling = true)]
        static extern int WritePrivateProfileString(string lpApplicationName, string lpKeyName, string lpString, string lpFileName);

        [DllImport("KERNEL32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "WritePrivateProfileStructA", ExactSpelling = true)]
        static extern int WritePrivateProfileStruct(string lpszSections, string lpszKey, byte[] lpStruct, int uSizeStruct, string szFile);

        /// <summary>
        /// The API's result is discarded, so the caller cannot tell whether the write happened.
        /// </summary>
        public void WriteValue(string section, string key, string value, string path)
        {
            WritePrivateProfileString(section, key, value, path);
        }

        /// <summary>
        /// The second argument becomes the entire new body of the section. The API expects
        /// key=value pairs separated by NULs and ended by a double NUL, so this replaces every key
        /// in the section at once.
        /// </summary>
        public void WriteSections(string section, string key, string path)
        {
            WritePrivateProfileSection(section, key, path);
        }
        public void WriteStruct(string section, string path)
        {
            WritePrivateProfileStruct(section, null, null, 0, path);
        }

        public string ReadValue(string section, string key, string path)
        {
            // The capacity and the nSize passed below are both 255. The API keeps room for the
            // terminating NUL, so values longer than 254 characters come back cut short.
            StringBuilder temp = new StringBuilder(255);
            string sValue = "";
            try
            {
                int i = GetPrivateProfileString(section, key, "", temp, 255, path);
                sValue = temp.ToString();
            }
            catch
            {
                // A failure of the native call ends the same way as a missing key: an empty
                // string.
                sValue = "";
            }
            return sValue;
        }

        public bool ReadBoolean(string section, string key, string path)
        {
            StringBuilder temp = new StringBuilder(255);
            bool result = false;
            try
            {
                // The default is "false", so a missing key converts to false. Convert.ToBoolean
                // accepts true or false in any case; any other text throws and also ends as false.
                int i = GetPrivateProfileString(section, key, "false", temp, 255, path);
                result = Convert.ToBoolean(temp.ToString());
            }
            catch
            {
                result = false;
            }
            return result;
        }

        public int ReadBtnValue(string section, string key, string path)
        {
            StringBuilder temp = new StringBuilder(255);
            int iValue = 0;
            try
            {
                int i = GetPrivateProfileString(section, key, "", temp, 255, path);
                // A missing key leaves "", and int.Parse throws on it, so missing, blank and
                // non-numeric values all read as 0. For example, "3" gives 3 and "3a" gives 0.
                iValue = int.Parse(temp.ToString());
            }
            catch
            {
                iValue = 0;
            }
            return iValue;
        }

        public List<string> GetSection(string section, string path)
        {
            // If the section does not fit, the API truncates it, and the returned length is nSize
            // minus 2.
            sbyte[] buffer = new sbyte[204800];
            uint bufLen = GetPrivateProfileSection(section, buffer, (uint)buffer.Length, path);
            List<string> items = new List<string>();
            unsafe
            {
                fixed (sbyte* pBuffer = buffer)
                {
                    uint i = 0;
                    // Each entry is a NUL-terminated key=value string. For "a=1\0b=2\0\0" with
                    // bufLen 8, the first pass takes "a=1" (i stops at 3, then moves to 4). The
                    // second takes "b=2" (i stops at 7, then moves to 8), and the loop ends
                    // because i is no longer below bufLen. An empty or missing section returns 0
                    // and yields an empty list.
                    while (i < bufLen)
                    {
                        uint j = i;
                        {
                            while (i < bufLen && buffer[i] != '\0')
                                i++;
                        }
                        uint count = i - j;
                        // The buffer is pinned by fixed, so the pointer constructor can read count
                        // bytes from offset j and decode them with the default ANSI code page.
                        items.Add(new string(pBuffer, (int)j, (int)count, System.Text.Encoding.GetEncoding(0)));
                        i++;
                        // A second NUL right after an entry's terminator marks the end of the
                        // list, so reading stops even if bufLen reaches further.
                        if (i < bufLen && buffer[i] == '\0')
                            break;
                    }
                }
            }
            return items;
        }

        private static readonly char[] separator = new char[] { '\0' };
        /// <summary>
        /// The buffer holds 32767 characters, the most that a profile function returns. Names are
        /// split on NUL, and a trailing empty element can appear.
        /// </summary>
        public string[] ReadSectionNames(string path)
        {
            int MAXBUFFER = 32767;
            string strLines = new string('\0', MAXBUFFER);
            // Result counts the characters copied, without the final terminating NUL. A file with
            // no sections gives 0, and the split then returns an array holding one empty string.
            int Result = GetPrivateProfileSectionNames(strLines, MAXBUFFER, path);
            //将INI文件中的Section转化为string数组类型返回
            string[] sections = strLines.Substring(0, Result).Split(separator);
            return sections;
        }
    }
}
