/*
 * Reads and writes INI entries through the Windows kernel32 profile-string functions, and deletes
 * a file by path; reading is static, while writing and deleting need an instance.
 */
using System.Runtime.InteropServices;

namespace Files
{
    class FilesINI
    {
        #region INI_Read_Write
        //声明INI文件的写操作函数 WritePrivateProfileString()
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,string key,string val,string filePath);

        //声明INI 文件的读操作函数 GetPrivateProfileString()
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,string key,string def,System.Text.StringBuilder retVal, int size,string filePath);

        //写 INI 文件
        public void INIWrite(string section,string key, string value,string path)
        {
            WritePrivateProfileString(section, key, value, path);
        }

        //读 INI
        public static string INIRead(string section,string key,string path)
        {
            System.Text.StringBuilder tmpString = new System.Text.StringBuilder(255);
            // The 255 passed as the size matches the builder's capacity, so longer values come
            // back cut short. A missing key or section yields the empty default string.
            GetPrivateProfileString(section, key, "", tmpString, 255, path);
            return tmpString.ToString();
        }

        //删除 INI 文件
        public void INIDelete(string FilePath)
        {
            System.IO.File.Delete(FilePath);
        }
        #endregion

    }
}
