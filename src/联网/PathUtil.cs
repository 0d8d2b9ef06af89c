/*
 * Works out the application's base directory once and builds, normalises and compares path strings
 * against it. When the type is first used, getRealPathByClass reads
 * AppDomain.CurrentDomain.BaseDirectory through getClassesRealPath and turns it into '/' form with
 * toWebPath. It then cuts the path back at a WEB-INF, .jar or target/classes marker and ends it
 * with a separator. getRealPath appends a caller's relative path to that stored base. toWebPath,
 * toOsSystemPath and toPath share one cleanup that collapses doubled slashes; toWebPath finishes
 * with '/', and the other two finish with the system separator.
 */
using System;
using System.IO;
namespace 联网
{
    public class PathUtil
    {
 
        /// <summary>
        /// Computed once at type initialisation, so later changes to the process base directory are
        /// not seen.
        /// </summary>
        private static String BASE_REAL_PATH = getRealPathByClass();
        private PathUtil()
        {
        }
        public static String getBaseRealPath()
        {
            return BASE_REAL_PATH;
        }

        /// <summary>
        /// Joins s onto the base path, and blank s returns the base alone. On a '/' system, base
        /// "/srv/app/" with "conf/a.txt" gives "/srv/app/conf/a.txt". With "/conf" it gives
        /// "/srv/app//conf", which the final toOsSystemPath collapses to "/srv/app/conf".
        /// </summary>
        public static String getRealPath(string s) {
            string path = getBaseRealPath();
            if (string.IsNullOrWhiteSpace(s))
            {
                return path;
            }
            s = toOsSystemPath(s);
            // A separator is added only when neither side supplies one.
            if (!s.StartsWith(Path.DirectorySeparatorChar.ToString()))
            {

                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    path += Path.DirectorySeparatorChar.ToString();
                }
            }
		    return toOsSystemPath(path + s);
	    }


        /// <summary>
        /// Trims the base directory, then strips leading slashes or backslashes while a colon
        /// follows, so "/C:/app/" becomes "C:/app/" and "/srv/app/" is untouched. Exceptions are
        /// swallowed, leaving path as last assigned, which may be null.
        /// </summary>
        public static string getClassesRealPath()
        {

            string path = null;
            try
            {
                path = AppDomain.CurrentDomain.BaseDirectory;
                path = path.Trim();
                while (path.IndexOf(":") > 0 && (path.StartsWith("/") || path.StartsWith(@"\")))
                {
                    path = path.Substring(1);
                }
            }
            catch (Exception e)
            {
            }
          
            return path;
        }

        /// <summary>
        /// Example: "/C:/proj/target/classes/x" loses its leading '/' because a colon follows. It
        /// is then cut just after the '/' before target, giving "C:/proj/". Blank input returns ""
        /// early.
        /// </summary>
        public static string getRealPathByClass()
        {
            String path = toWebPath(getClassesRealPath());
            if (string.IsNullOrWhiteSpace(path))
            {
                return path;
            }
            int index = -1;
            // Runs only where the alternate separator is not '/'. Switching to '/' lets the
            // '/'-written marker searches below match; the block further down switches back.
            if (Path.AltDirectorySeparatorChar != '/')
            {
                index = path.IndexOf(Path.AltDirectorySeparatorChar);
                while (index > -1) {
                    path = path.Substring(0, index) + "/" + path.Substring(index + 1);
                    index = path.IndexOf(Path.AltDirectorySeparatorChar);
                }
            }
            index = path.IndexOf("/WEB-INF/");
            if (index > -1) {
                path = path.Substring(0, index);
            }
            while(path.IndexOf(":") > 0 && path.StartsWith("/")) {
                path = path.Substring(1);
            }

            if (path.ToLower().EndsWith(".jar")) {
                index = path.LastIndexOf('/');
                if (index > -1) {
                    path = path.Substring(0, index);
                }
            }
            // Both "/target/classes/" inside the path and a path ending in "/target/classes" are
            // cut at index + 1, keeping the '/' before target.
            index = path.IndexOf("/target/classes/");
            if (index > -1) {
                path = path.Substring(0, index + 1);
            } else if (path.EndsWith("/target/classes")) {
                index = path.IndexOf("/target/classes");
                if (index > -1) {
                    path = path.Substring(0, index + 1);
                }
            }

            if (Path.AltDirectorySeparatorChar != '/')
            {
                index = path.IndexOf('/');
                while (index > -1)
                {
                    path = path.Substring(0, index) + Path.AltDirectorySeparatorChar + path.Substring(index + 1);
                    index = path.IndexOf('/');
                }
            }
            
            // A non-empty result ends with the alternate separator, so a relative name can be
            // appended directly.
            if (!string.IsNullOrWhiteSpace(path)) {
                if (!path.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                {
                    path += Path.AltDirectorySeparatorChar.ToString();
                }
            }
		    return path;
        }

        /**
         * 忽略大小写
         * @param path0
         * @param path1
         * @return
         */
        public static bool isEqualsIgnoreCase(String path0, String path1)
        {
            path0 = toWebPath(path0).ToLower();
            path1 = toWebPath(path1).ToLower();
            return isEquals(path0, path1);
        }

        /// <summary>
        /// Converts both paths to '/' form and drops one trailing '/', then compares ordinally and
        /// case-sensitively. On a '\' system, a\b\ matches a/b. null, "" and "/" all reduce to ""
        /// and compare equal.
        /// </summary>
        public static bool isEquals(String path0, String path1)
        {
            path0 = toWebPath(path0);
            path1 = toWebPath(path1);

            if (path0.EndsWith("/"))
            {
                path0 = path0.Substring(0, path0.Length - 1);
            }
            if (path1.EndsWith("/"))
            {
                path1 = path1.Substring(0, path1.Length - 1);
            }
            return path0.Equals(path1);
        }



        /**
         * 路径字符串，转换为当前系统的路径文件分隔符
         * @return
         */
        public static String toOsSystemPath(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return "";
            }
            // Doubled backslashes and repeated slashes become one '/', looping until no "//"
            // remains, so "a///b" gives "a/b". Then every '/' becomes the system separator.
            s = s.Trim().Replace(@"\\", "/");
            s = s.Replace("\\.\\./", "/");
            s = s.Replace("//", "/");

            while (s.IndexOf("//") > -1) {
                s = s.Replace("//", "/");
            }
            int index = -1;
            if (Path.DirectorySeparatorChar != '/')
            {
                index = s.IndexOf('/');
                while (index > -1)
                {
                    s = s.Substring(0, index) + Path.DirectorySeparatorChar + s.Substring(index + 1);
                    index = s.IndexOf('/');
                }
            }
            return s;
        }

        /// <summary>
        /// Same cleanup as toOsSystemPath, but the result stays in '/' form. On a '/' system it
        /// returns right after collapsing; elsewhere each system separator becomes '/'.
        /// </summary>
        public static String toWebPath(String s)
        {

            if (string.IsNullOrWhiteSpace(s))
            {
                return "";
            }
            s = s.Trim().Replace("\\\\", "/");
            s = s.Replace("\\.\\./", "/");
            s = s.Replace("//", "/");

            while (s.IndexOf("//") > -1)
            {
                s = s.Replace("//", "/");
            }
            if (Path.DirectorySeparatorChar == '/')
            {
                return s;
            }
            int index = -1;
            if (!Path.DirectorySeparatorChar.Equals('/'))
            {
                index = s.IndexOf(Path.DirectorySeparatorChar);
                while (index > -1)
                {
                    s = s.Substring(0, index) + "/" + s.Substring(index + 1);
                    index = s.IndexOf(Path.DirectorySeparatorChar);
                }
            }
            return s;
        }

        /**
         * 路径字符串，转换为当前系统的路径文件分隔符
         * @return
         */
        public static String toPath(string s) {
         
            // Follows the same steps as toOsSystemPath, so both give the same result for any
            // input.
            if (string.IsNullOrWhiteSpace(s) ) {
                return "";
            }
            s = s.Trim().Replace("\\\\", "/");
            s = s.Replace("\\.\\./", "/");
            s = s.Replace("//", "/");

            while (s.IndexOf("//") > -1) {
                s = s.Replace("//", "/");
            }
            int index = -1;
            if (Path.DirectorySeparatorChar != '/') {
                index = s.IndexOf('/');
                while (index > -1) {
                    s = s.Substring(0, index) + Path.DirectorySeparatorChar + s.Substring(index + 1);
                    index = s.IndexOf('/');
                }
            }
            return s;
        }

        /**
         * 反斜杠转换为斜杠
         * @param path
         * @return
         */
        public static string backSlashToSlash(String path) {
            // null and "" come back as given; otherwise each backslash becomes '/' with no
            // collapsing of repeats.
            if(path==null || "".Equals(path)) {
                return path;
            }
            if(path.IndexOf('\\')<=-1) {
                return path;
            }
            return path.Replace('\\', '/');
        }
 

    }
}
