/*
 * Reads and writes INI files through the Windows profile-string functions in kernel32, imported
 * with their Unicode entry points. GetIniFile_FullPath builds a path from the stored sub-directory
 * and file name and creates the directory when absent. The read, write and delete methods take the
 * file path as an argument rather than using those stored fields. ApplicationTitle only supplies
 * the caption of the message box shown when the directory cannot be created.
 */
using System.Runtime.InteropServices;
using Lorravo.Branding;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace Lorravo.IniManagement
{
    public class ClassIniManagement
    {
        /// <summary>
        /// The readers pass a string pre-filled with spaces as lpReturnString and read the result
        /// back out of it, so the native call writes into that string's memory; the returned
        /// character count is ignored.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW", SetLastError = true,
        CharSet = CharSet.Unicode, ExactSpelling = true,
        CallingConvention = CallingConvention.StdCall)]
        private static extern int GetPrivateProfileString(string lpAppName,
        string lpKeyName, string lpDefault,
        string lpReturnString, int nSize, string lpFilename);

        /// <summary>
        /// A null lpString removes the key, and a null lpKeyName removes the whole section; the
        /// delete methods rely on this.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileStringW", SetLastError = true,
        CharSet = CharSet.Unicode, ExactSpelling = true,
        CallingConvention = CallingConvention.StdCall)]
        private static extern int WritePrivateProfileString(string lpAppName,
        string lpKeyName, string lpString, string lpFilename);

        #region Varibles Locales
        string _ApplicationTitle = "";
        Branding.Branding _branding = new Branding.Branding();
        #endregion

        #region Propietari
        public String ApplicationTitle
        {
            get
            {
                // A title given to the setter is returned as it is.
                if (!string.IsNullOrEmpty(_ApplicationTitle))
                    return _ApplicationTitle;
                // Falls back to "Lorravo" when branding gives no product name; the result is
                // cached in the field, so later branding changes are not picked up.
                if (_branding.ProductName == "" || _branding.ProductName == null)
                {
                    _ApplicationTitle = "Lorravo";
                }
                else
                {
                    _ApplicationTitle = _branding.ProductName;
                }
                return _ApplicationTitle;
            }
            set { _ApplicationTitle = value; }
        }
        #endregion

        private string iniFileName;
        private string iniSubDirectoryPath;

        /// <summary>
        /// With both fields empty, GetIniFile_FullPath fails to create the directory "", shows the
        /// message box and returns just a backslash.
        /// </summary>
        public ClassIniManagement()
        {
            iniFileName = "";
            iniSubDirectoryPath = "";
        }

        public ClassIniManagement(string _iniFileName, string _iniSubDirectoryPath)
        {
            iniFileName = _iniFileName;
            iniSubDirectoryPath = _iniSubDirectoryPath;
        }

        public string IniFileName
        {
            get { return iniFileName; }
            set
            {
                iniFileName = value;
            }
        }

        public string IniSubDirectoryPath
        {
            get { return iniSubDirectoryPath; }
            set { iniSubDirectoryPath = value; }
        }
        public List<string> GetCategories(string iniFile)
        {
            List<string> Categories;

            // Returns the Categories in the INI File...
            string buffer = new string(' ', 65536);

            // Null section and key make the call list every section name, each ended by a null,
            // with one extra null after the last.
            GetPrivateProfileString(null, null, null, buffer, 65536, iniFile);

            // For sections a and b the buffer holds "a\0b\0\0" followed by untouched spaces, so
            // Split gives "a", "b", "", and a run of spaces; removing the last two entries leaves
            // the names.
            Categories = new List<string>(buffer.Split('\0'));

            // Remove last two null entries
            Categories.RemoveRange((Categories.Count - 2), 2);

            return Categories;
        }
        public List<string> GetKeys(string iniFile, string category)
        {
            List<string> Keys;

            // Returns the Keys in an Category
            string buffer = new string(' ', 32768);

            // Lists the key names of one section in the same null-separated form, so the same
            // trimming of two trailing entries applies.
            GetPrivateProfileString(category, null, null, buffer, 32768, iniFile);

            Keys = new List<string>(buffer.Split('\0'));

            // Remove last two null entries
            Keys.RemoveRange((Keys.Count - 2), 2);

            return Keys;
        }
        public string GetIniFileString(string iniFile, string category, string key, string defaultValue)
        {
            string buffer = new string(' ', 1024);

            GetPrivateProfileString(category, key, defaultValue, buffer, 1024, iniFile);

            // Only the text before the first null is the value; values longer than the
            // 1024-character buffer come back cut short.
            return buffer.Split('\0')[0];
        }
        public string GetIniFile_FullPath()
        {
            try
            {
                if (!Directory.Exists(iniSubDirectoryPath))
                {
                    Directory.CreateDirectory(iniSubDirectoryPath);
                }
            }
            catch
            {
                MessageBox.Show("Could not create the ini file sub-directory", ApplicationTitle + " Configuration Wizard");
            }
            // The path is returned even when directory creation failed, so later writes may still
            // fail.
            return iniSubDirectoryPath + @"\" + iniFileName;
        }
        public void DeleteKey(string IniFileName_fullPath, string sectionName, string keyName)
        {
            if (sectionName == null)
            {
                throw (new ArgumentNullException("sectionName"));
            }

            if (keyName == null)
            {
                throw (new ArgumentNullException("keyName"));
            }

            // The null checks above matter here, since a null keyName would delete the whole
            // section instead of one key.
            WritePrivateProfileString(sectionName, keyName, null, IniFileName_fullPath);

        }
        public void WriteKey(string IniFileName_fullPath, string sectionName, string keyName, string keyValue)
        {
            if (sectionName == null)
            {
                throw (new ArgumentNullException("sectionName"));
            }

            if (keyName == null)
            {
                throw (new ArgumentNullException("keyName"));
            }

            // A null keyValue is not rejected and would delete the key rather than write it.
            WritePrivateProfileString(sectionName, keyName, keyValue, IniFileName_fullPath);

        }
        public void DeleteCategory(string IniFileName_fullPath, string categoryName)
        {
            if (IniFileName_fullPath == null)
            {
                throw (new ArgumentNullException("IniFileName_fullPath"));
            }

            if (categoryName == null)
            {
                throw (new ArgumentNullException("categoryName"));
            }
            // Removes the section together with all of its keys.
            WritePrivateProfileString(categoryName, null, null, IniFileName_fullPath);
        }
    }

}
