/*
 * Static string helpers: null-tolerant emptiness checks and trimming, and string/byte conversion
 * that defaults to UTF-8. Also identifier casing that turns column-style names into class and
 * property names, plus padding, truncation and masking. Further helpers cover random captcha text,
 * hex-id normalisation, a single-pass flat JSON scanner, HTML entity escaping, and pattern checks
 * for hex and Base64 text. Null or blank input is usually turned into "" or a supplied default
 * rather than an exception. Many overloads only fill in a default and forward, such as the charset
 * variants to CHAR_SET_NAME or CHAR_SET and the random variants to the captcha alphabet.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Security.Cryptography;
using System.Linq;
namespace 联网
{
    public class StrUtil
    {
        /// <summary>
        /// UTF_8 and CHAR_SET hold the same Encoding object. CHAR_SET_NAME is the name the
        /// string-charset overloads fall back to when given a null or blank name.
        /// </summary>
        public static Encoding UTF_8 = Encoding.GetEncoding("UTF-8");
        public static String CHAR_SET_NAME = "UTF-8";
        public static Encoding CHAR_SET = UTF_8;
        public static String EMPTY = "";
        public static String[] EMPTY_STRING_ARR = new string[0];
        /// <summary>
        /// 55 characters: digits 1 to 9 and letters without 0, i, l, o, I, L or O. Used by
        /// getRand(int) and getRandCaptchaValue.
        /// </summary>
        private static String RANDOM_DEFAULT_CAPTCHA_STR = "123456789abcdefghjkmnpqrstuvwxyzABCDEFGHJKMNPQRSTUVWXYZ";
        /// <summary>
        /// Lower-case fragments that isSecrecyItem looks for anywhere inside a name.
        /// </summary>
        private static HashSet<String> SECRECY_ITEM_SET = new HashSet<string> { "passwd", "password", "secrecy" };
        public static String LINE_SEPARATOR;

        /// <summary>
        /// Takes LINE_SEPARATOR from Environment.NewLine, with "\n" as the fallback if that is
        /// empty.
        /// </summary>
        static StrUtil()
        {
            string lineSeparator = Environment.NewLine;
            if (lineSeparator == null || "".Equals(lineSeparator))
            {
                lineSeparator = "\n";
            }
            LINE_SEPARATOR = lineSeparator;
        }

        public static bool isEmpty(String str)
        {
            return str == null || str.Length == 0;
        }

        /// <summary>
        /// True for null, "" or text made only of characters Char.IsWhiteSpace accepts; returns
        /// false at the first other character.
        /// </summary>
        public static bool isBlank(String str)
        {
            int length;
            if (str == null || str.Length == 0)
            {
                return true;
            }
            length = str.Length;
            for (int i = 0; i < length; i++)
            {
                if (!Char.IsWhiteSpace(str[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public static String trim(String str)
        {
            if (str != null) {
                return str.Trim();
            }
            return "";
        }

        public static String trim(StringBuilder sb )
        {
            if (sb != null)
            {
                return trim(sb.ToString());
            }
            return "";
		}


        /**
         * 删除头尾指定的无用字符串
         * @param s
         * @param discardChar
         * @return
         */
        public static String trim(String s ,String discardChar)
        {
            if (s == null)
            {
                return "";
            }
            s = s.Trim();
            // discardChar is trimmed first, so a blank discardChar leaves s only
            // whitespace-trimmed. Whole repeats are removed at each end: "--a--" with "-" gives
            // "a", and "----" gives "". Matching is by string, not character set, so "abca" with
            // "ab" gives "ca".
            if (discardChar != null && !"".Equals(discardChar.Trim()))
            {
                discardChar = discardChar.Trim();
                int discardCharLength = discardChar.Length;


                while (s.StartsWith(discardChar))
                {
                    s = s.Substring(discardCharLength);
                }
                while (s.EndsWith(discardChar))
                {
                    s = s.Substring(0, s.Length - discardCharLength);
                }
            }
            return s;
        }

		public static byte[] strToBytes(String s)
        {
            return strToBytes(s, null);
        }

        /// <summary>
        /// A null s returns null and "" returns an empty array before any charset lookup. An
        /// unknown charset name makes Encoding.GetEncoding throw, and that exception is rethrown.
        /// </summary>
        public static byte[] strToBytes(String s,String charSetName)
        {
            if (charSetName == null || "".Equals(charSetName.Trim()))
            {
                charSetName = CHAR_SET_NAME;
            }
            if(s == null)
            {
                return null;
            }
            if("".Equals(s))
            {
                return new byte[0];
            }
            try
            {
                return Encoding.GetEncoding(charSetName).GetBytes(s);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static String bytesToStr(byte[] bytes)
        {
            return bytesToStr(bytes, CHAR_SET);
        }

        /// <summary>
        /// Unlike strToBytes, null and empty arrays both give "". An unknown charset name raises an
        /// exception that is rethrown.
        /// </summary>
        public static String bytesToStr(byte[] bytes, String charSetName)
        {
            if (charSetName == null || "".Equals(charSetName.Trim()))
            {
                charSetName = CHAR_SET_NAME;
            }
            if (bytes == null || bytes.Length == 0)
            {
                return "";
            }
            try
            {
                return Encoding.GetEncoding(charSetName).GetString(bytes);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// A null Encoding falls back to CHAR_SET.
        /// </summary>
        public static String bytesToStr(byte[] bytes, Encoding charSet)
        {
            if (charSet == null)
            {
                charSet = CHAR_SET;
            }
            if (bytes == null || bytes.Length == 0)
            {
                return "";
            }
            return charSet.GetString(bytes);
        }

        /**
         * 	字节数组，变成字节数组字符串
         * @param byteArr
         * @return
         */
		public static String byteArrToByteArrStr(byte[] byteArr)
        {
            return byteArrToByteArrStr(byteArr, 10, ", ", false);
        }

        /**
         * 	字节数组，变成字节数组字符串
         * @param byteArr
         * @return
         */
		public static String byteArrToByteArrHexStr(byte[] byteArr)
        {
            return byteArrToByteArrStr(byteArr, 16, ", ", true);
	    }

        /**
         * 	字节数组，变成字节数组字符串
         * @param byteArr
         * @return
         */
		public static String byteArrToByteArrHexStr(byte[] byteArr, String padding)
        {
            return byteArrToByteArrStr(byteArr, 16, padding, true);
	    }

        /**
         * 	字节数组 => 字节数组字符串
         * @param byteArr
         * @param radix
         * @return
         */
		public static String byteArrToByteArrStr(byte[] byteArr, int radix, String padding, bool hexPrefix)
        {
            // Writes the bytes inside brackets, with padding between items but not after the last.
            // Radix 16 uses ByteAndHexUtil.byteToHex in upper case, with an optional "0x"; any
            // other radix writes decimal, so {1, 255} gives "[1, 255]". A null array gives "null"
            // and an empty one "[]".
            StringBuilder result = new StringBuilder();
            int len = byteArr != null ? byteArr.Length : 0;
            if (byteArr == null)
            {
                result.Append("null");
                return result.ToString();
            }
            result.Append("[");
            for (int i = 0; i < len; i++)
            {

                if (radix == 16)
                {
                    if (hexPrefix)
                    {
                        result.Append("0x");
                    }
                    result.Append(ByteAndHexUtil.byteToHex(byteArr[i]).ToUpper());
                }
                else
                {
                    result.Append(byteArr[i]);
                }


                if (i < len - 1)
                {
                    result.Append(padding);
                }
            }
            result.Append("]");
            return result.ToString();
        }

        /**
         * 变为首字母大写
         * @param s
         * @return
         */
        public static string toFirstUpperCase(string s)
        {
            if (isBlank(s))
            {
                return s;
            }
            // Only ASCII 'a' to 'z' (97 to 122) is upper-cased; any other first character comes
            // back unchanged.
            int firstChar = s.First();
            if (firstChar > 96 && firstChar < 123)
            {
                return s.First().ToString().ToUpper() + s.Substring(1);
            }
            return s;
        }

        /**
         * 变为首字母小写
         * @param s
         * @return
         */
        public static string toFirstLowerCase(string s)
        {
            if (isBlank(s))
            {
                return s;
            }
            // Mirror of toFirstUpperCase, acting only on ASCII 'A' to 'Z' (65 to 90).
            int firstChar = s.First();
            if (firstChar > 64 && firstChar < 91)
            {
                return s.First().ToString().ToLower() + s.Substring(1);
            }
            return s;
        }

        /**
         * 表字段，转类属性
         * @param s
         * @return
         */
        public static string toClassPropertyName(string s)
        {
            // "user_name" becomes "UserName" in toClassName, then "userName" here.
            return toFirstLowerCase(toClassName(s));
        }

        /**
         * 转类名
         * @param s
         * @return
         */
        public static string toClassName(string s)
        {
            if (isBlank(s))
            {
                return "";
            }
            // Ordinary and ideographic spaces are removed everywhere. Then leading '_', '-' or '$'
            // and trailing '_' or '-' are stripped, so a string of only these ends as "".
            s = s.Trim().Replace(" ", "").Replace("　", "");
            while (s.StartsWith("_") || s.StartsWith("-") || s.StartsWith("$"))
            {
                s = s.Substring(1);
            }

            while (s.EndsWith("_") || s.EndsWith("-") || s.StartsWith("$"))
            {
                if (s.Length > 1)
                {
                    s = s.Substring(0, s.Length - 1);
                }
                else
                {
                    return "";
                }
            }

            if ("".Equals(s))
            {
                return "";
            }
            // A single remaining character is upper-cased, so "a" gives "A".
            if (s.Length == 1)
            {
                return s.ToUpper();
            }
            // An all-capital word such as "ABC" is lowered first, so it ends as "Abc".
            if (Regex.IsMatch(s, "^[A-Z]{2,65535}$"))
            {
                s = s.ToLower();
            }

            // Any separator lowers the whole string before splitting, so "USER_ID" becomes
            // "user_id" and then "UserId". Each piece gets an upper-case ASCII first letter, and
            // empty pieces from doubled separators add nothing.
            if ((s.IndexOf('-') > -1 || s.IndexOf('_') > -1 || s.IndexOf('$') > -1))
            {
                s = s.ToLower();
            }

            char[] separators = new char[] { '-', '_', '$' };
            string[] strArr = s.Split(separators);
            s = "";
            for (int i = 0; i < strArr.Length; i++)
            {
                s += StrUtil.toFirstUpperCase(strArr[i]);
            }
            // Each run of two or more capitals is folded to one capital followed by lower case.
            // Exception: when a lower-case letter follows a run of three or more, the run's last
            // capital is kept to start the next word. "HTTPServer": run "HTTPS" (index 0, length
            // 5) becomes "Http" plus 'S', giving "HttpServer". "IDcard" gives "Idcard" and "ID2"
            // gives "Id2".
            string regex = "[A-Z]{2,65535}";
            MatchCollection matches = Regex.Matches(s, regex);

            int length = s.Length;
            int nLength = matches.Count;
            for (int a = 0; a < nLength; a++)
            {
                string match = matches[a].Value;
                int mLength = match.Length;
                int start = matches[a].Index;
                int end = start + mLength;
                StringBuilder matchReplace = new StringBuilder(match.Length + 10);
                for (int c = start; c < end - 1; c++)
                {
                    if (c == start)
                    {
                        matchReplace.Append(s[c]);
                    }
                    else
                    {
                        // Adding 32 turns 'A' to 'Z' into 'a' to 'z'; the regex ensures each
                        // character of the run is an ASCII capital.
                        matchReplace.Append((char)(s[c] + 32));
                    }
                }
                if (end == length)
                {
                    matchReplace.Append((char)(s[end - 1] + 32));
                }
                else if (s[end] >= 'a' && s[end] <= 'z')
                {
                    if (mLength >= 3)
                    {
                        matchReplace.Append(s[end - 1]);
                    }
                    else
                    {
                        matchReplace.Append((char)(s[end - 1] + 32));
                    }
                }
                else if (s[end] >= '0' && s[end] <= '9')
                {
                    matchReplace.Append((char)(s[end - 1] + 32));
                }
                else
                {
                    matchReplace.Append(s[end - 1]);
                }
                // Only this run is replaced; the replacement has the same length, so later match
                // positions still hold.
                s = s.Substring(0, start) + matchReplace.ToString() + s.Substring(end);
            }
            return s;
        }


        /**
         * 	得到一个小写的url字符串集合
         * @param tableColumns
         * @return
         */
		public static HashSet<String> toLowerCaseSet(String[] tableColumns)
        {
            // null or empty input gives an empty set. Entries that differ only in case collapse
            // into one lower-case entry.
            if (tableColumns == null || tableColumns.Length <= 0)
            {
                return new HashSet<string>();
            }

            HashSet<String> result = new HashSet<string>();
            foreach (String item in tableColumns)
            {
                result.Add(item.ToLower());
            }
            return result;
        }

        /// <summary>
        /// Returns null for null or "" and for any text the Uri constructor rejects, such as a
        /// relative "a/b".
        /// </summary>
        public static Uri toUrl(string s) {
            if (s == null || "".Equals(s)) {
                return null;
            }
            try {
                return new Uri(s);
            } catch (Exception e) {
            }
            return null;
        }

        /// <summary>
        /// Input is trimmed and matched ignoring case. "false", "no" or "0" give false; "true",
        /// "yes", "y" or "1" give true. Anything else, including "n" or "2", and blank input return
        /// defaultValue.
        /// </summary>
        public static bool toBool(string s, bool defaultValue) {
            bool result = defaultValue;
            if (isBlank(s)) {
                return result;
            }
            s = StrUtil.trim(s);
            if ("false".Equals(s, StringComparison.OrdinalIgnoreCase)
                    || "no".Equals(s, StringComparison.OrdinalIgnoreCase)
                    || "0".Equals(s)) {
                result = false;
            } else if ("true".Equals(s, StringComparison.OrdinalIgnoreCase)
                    || "yes".Equals(s, StringComparison.OrdinalIgnoreCase)
                    || "y".Equals(s, StringComparison.OrdinalIgnoreCase)
                    || "1".Equals(s)) {
                result = true;
            }
            return result;
        }

        public static bool toBool(string s) {
            return toBool(s, false);
        }

        /// <summary>
        /// 1 or more is true; zero and negatives are false.
        /// </summary>
        public static bool toBool(int boolInt) {
            if (boolInt < 1) {
                return false;
            }
            return true;
        }

        public static char toChar(string s) {
            return toChar(s, ' ');
        }

        /// <summary>
        /// Takes the first character of s. null (via the caught exception) and "" return
        /// defaultValue, so "abc" gives 'a' and the overload above turns "" into ' '.
        /// </summary>
        public static char toChar(string s, char defaultValue) {
            char result = defaultValue;
            try {
                if (s.Length > 1) {
                    s = s.Substring(0, 1);
                }
                if (s.Length == 1) {
                    result = s.First();
                }
            } catch (Exception e) {
            }
            return result;
        }
           
        
 
 
	    /// <summary>
	    /// Writes join before every item, then removes the first join, so [1, 2, 3] with "," gives
	    /// "1,2,3". A null join means no separator, and a null item adds nothing between its
	    /// separators.
	    /// </summary>
	    public static string listToString<T>(List<T> list ,string join)
        {
            if (list == null || list.Count == 0)
            {
                return "";
            }
            if (join == null)
            {
                join = "";
            }
            int joinLength = join.Length;
            StringBuilder sb = new StringBuilder(1000);
            foreach (var item in list)
            {
                sb.Append(join).Append(item);
            }
            if (joinLength > 0)
            {
                sb.Remove(0, joinLength);
            }
            return sb.ToString();
        }


        /**
         * 	获取编码
         * @param s
         * @param charset
         * @return
         */
		public static int getByteArrLength(String s, Encoding charset)
        {
            // -1 marks null input, apart from the 0 of an empty string; under the default UTF-8,
            // "中" counts 3 bytes.
            int length = -1;
            if (charset == null)
            {
                charset = CHAR_SET;
            }
            if (s == null)
            {
                return length;
            }
            length = charset.GetByteCount(s);

            return length;
        }

        /**
         * 	获取utf-8编码时的长度
         * @param s
         * @return
         */
		public static int getByteArrLength(String s)
        {
            return getByteArrLength(s, null);
        }

        /**
	     * 	url参数值编码
	     * @param s
	     * @return
	     */
	    public static String urlEncoder(String s) {
            // HttpUtility.UrlEncode works in UTF-8 and writes spaces as '+'. null or "" return ""
            // rather than null.
            if (s == null || s.Length <= 0)
            {
                return "";
            }
            return HttpUtility.UrlEncode(s);
        }

        /**
         * 	url参数值解码
         * @param s
         * @return
         */
        public static String urlDecoder(String s) {
            if (s == null || s.Length <= 0)
            {
                return "";
            }
            // Turns '+' back into a space as well as resolving %XX sequences.
            return HttpUtility.UrlDecode(s);
        }

        /**
         * 	报表或excel常用到的格式化字符串
         * @param afterFormatLength 格式化后，字符串长度
         * @param padding 	用什么字符进行格式化
         * @param str	原始字符串
         * @return
         */
        public static String formatString(int afterFormatLength, String padding, String str, bool append)
        {
            // A null padding returns str unchanged, even if null. A longer str is cut to
            // afterFormatLength; otherwise padding repeats once per missing character. So (5, "0",
            // "42", false) gives "00042", and append true gives "42000". Multi-character padding
            // overshoots the length.
            if (padding == null)
            {
                return str;
            }
            if (str == null)
            {
                str = "";
            }
            StringBuilder strbuilder = new StringBuilder();
            if (str.Length >= afterFormatLength)
            {
                return str.Substring(0, afterFormatLength);
            }
            int paddingCount = afterFormatLength - str.Length;
            for (int i = 0; i < paddingCount; i++)
            {
                strbuilder.Append(padding);
            }
            if (append)
            {
                strbuilder.Insert(0, str);
            }
            else
            {
                strbuilder.Append(str);
            }
            return strbuilder.ToString();
        }

        /**
         * 	最大长度，超过最大长度，删除多余字符，后期增加指定填充字符串，可以用于实现摘要
         * @param maxLength 最大长度
         * @param suffix 	后缀，可以设置为null
         * @param str		原始字符串
         * @return
         */
        public static String formatString(int maxLength, String suffix, String str)
        {
            // str is kept whole when it fits. Otherwise maxLength minus the suffix length is kept
            // and the suffix added, so (5, "...", "abcdefgh") gives "ab...", exactly 5 characters.
            // maxLength of 0 or less gives "".
            if (str == null || maxLength <= 0)
            {
                return "";
            }
            if (str.Length <= maxLength)
            {
                return str;
            }
            if (suffix == null)
            {
                suffix = "";
            }
            str = str.Substring(0, maxLength - suffix.Length) + suffix;
            return str;
        }

        /**
         * 	生成长度为length的字符串，字符就是参数c里的字符
         * @param length	长度
         * @param c		生成重复的字符
         * @return
         */
        public static String generatedString(int length, char c)
        {
            // A length of 0 or less gives "".
            StringBuilder s = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                s.Append(c);
            }
            return s.ToString();
        }

        /**
         * change 'hello' to  'he***o', maskChar = '*'
         * @param str  原始字符串
         * @param maskChar 想把原始字符串的一部分替换成什么符号
         * @param from 原始字符串起始位置，从0开始，包含0
         * @param to 原始字符串终止位置，[0,4) 表示[0,3];[to,str.Length)
         * @return 返回伪装字符串
         */
        public static String mask(String str, char maskChar, int from, int to)
        {
            // Masks positions from (inclusive) to to (exclusive): ("hello", '*', 1, 4) gives
            // "h***o". null or "" come back as given. An empty or out-of-range span returns only
            // the mask character, not the original text.
            int len = (str == null) ? -1 : str.Length;
            if (len <= 0)
            {
                return str;
            }
            if (from < 0 || from >= len || from >= to || to > len)
            {
                return maskChar.ToString();
            }
            int maskLen = to - from;
            StringBuilder result = new StringBuilder(((maskLen * 100) / 75) + 1);
            result.Append(str.Substring(0, from));
            for (int i = 0; i < maskLen; i++)
            {
                result.Append(maskChar);
            }
            result.Append(str.Substring(to));
            return result.ToString();
        }

        /**
         * change 'abcdefghijk' to 'abc****hijk'
         * 
         * @param str
         *            原始字符串
         * @param retainLeftLength
         *            保留左边的长度
         * @param maskStr
         *            替换中间字符串
         * @param retainRightLength
         *            保留右边的长度
         */
        public static String mask(String str, int retainLeftLength, String maskStr, int retainRightLength)
        {
            // Keeps the given counts at each end around maskStr: ("abcdefghijk", 3, "****", 4)
            // gives "abc****hijk". Negative counts become 0. If the two kept parts together reach
            // the whole length, the string returns unmasked.
            if (str == null || str.Length <= 0)
            {
                return str;
            }
            if (retainLeftLength < 0)
            {
                retainLeftLength = 0;
            }
            if (retainRightLength < 0)
            {
                retainRightLength = 0;
            }
            if (maskStr == null)
            {
                maskStr = "";
            }
            int len = str.Length;
            if (retainLeftLength >= len || retainRightLength >= len || (retainLeftLength + retainRightLength) >= len)
            {
                return str;
            }
            return str.Substring(0, retainLeftLength) + maskStr + str.Substring(len - retainRightLength);
        }




        /**
         *  根据字符串获取Charset， 如果不存在，则返回为null
         * @param charsetStr 编码字符串
         * @return
         */
        public static Encoding getCharset(string charsetStr)
        {
            // Returns null instead of throwing for blank names and for names Encoding.GetEncoding
            // rejects.
            Encoding charset = null;
            if (charsetStr == null || "".Equals(charsetStr.Trim()))
            {
                return charset;
            }
            try
            {
                charset = Encoding.GetEncoding(charsetStr);
            }
            catch (Exception e)
            {
            }
            return charset;
        }


        /**
         * 获取css地域标识字符串，和java不同
         * @return
         */
        public static string getLocaleStr()
        {
            // "en-US" is used only if reading the current UI culture throws.
            string locale = "";
            try
            {
                locale = CultureInfo.CurrentUICulture.Name;
            }
            catch (Exception e)
            {
                locale = "en-US";
            }
            return locale;
        }

        /**
         * 获取css地域标识字符串对应的国家编号
         * @return
         */
        public static string getLocaleCountryCode()
        {
            // Any failure building a RegionInfo from the UI culture name leaves the "CN" default
            // in place.
            string countryCode = "CN";
            try
            {
                countryCode = new RegionInfo(CultureInfo.CurrentUICulture.Name).TwoLetterISORegionName;
            }
            catch (Exception e)
            {

            }
            return countryCode;
        }

        /// <summary>
        /// Picks resultLength characters from alphabet using bytes drawn from a key derived with a
        /// fresh random salt, so each call differs. alphabet must not be empty.
        /// </summary>
        public static string getRand(String alphabet,int resultLength)
        {
            // A fresh random salt for each call makes the derived byte stream differ between
            // calls, although the password and iteration count are fixed.
            byte[] salt = new byte[16];
            using (var provider = RandomNumberGenerator.Create())
            {
                provider.GetBytes(salt);
            }
            using (var deriveBytes = new Rfc2898DeriveBytes("password", salt, 10000))
            {
                byte[] key = deriveBytes.GetBytes(32);
                StringBuilder result = new StringBuilder(resultLength);
                for (var i = 0; i < resultLength; i++)
                {
                    // Byte b (0 to 255) maps to floor(length × b / 256), which is always a valid
                    // index. With the 55-character captcha alphabet, b = 255 gives floor(54.78) =
                    // 54, the last character. Each GetBytes(1) continues the derived stream after
                    // the 32 bytes taken above.
                    int characterIndex = Convert.ToInt32(Math.Floor(alphabet.Length * deriveBytes.GetBytes(1)[0] / 256.0));
                    result.Append(alphabet[characterIndex]);
                }
                return result.ToString();
            }
        }

        /**
	     * 随机字符串
	     * @param length
	     * @return
	     */
	    public static String getRand(int length)
        {
            return getRand(RANDOM_DEFAULT_CAPTCHA_STR, length);
        }

        /**
         * 获取验证码
         * @param length
         * @return
         */
        public static String getRandCaptchaValue(int length)
        {
            return getRand(RANDOM_DEFAULT_CAPTCHA_STR, length);
        }

        /**
         * 将10进制编码转16进制编码字符串，把大写变小写
         * @param id
         * @param toLowerCase 小写true 大写false
         * @return
         */
        public static String formatHexId(int id, bool toLowerCase)
        {
            // Convert.ToString(id, 16) gives lower-case hex, and a negative id gives its 8-digit
            // two's-complement form. 10 becomes "a", then "0x0a" or "0x0A" below.
            return formatHexId(Convert.ToString(id, 16).ToUpper(), toLowerCase);
        }

        /**
         * 去掉头部的0x重复、兼容大小写、兼容小写或大写、长度兼容奇数和偶数等
         * @param hexId
         * @param toLowerCase
         * @return
         */
        public static String formatHexId(string hexId, bool toLowerCase)
        {
            // Strips one 0x or 0X, sets the case, removes leading "00" pairs, pads an odd length
            // with one '0', then adds "0x". "0x000a" gives "0x0a" and "0" gives "0x00", but
            // "0x0000" ends empty and returns "".
            String result = StrUtil.trim(hexId);
            if (StrUtil.isBlank(result))
            {
                return "";
            }
            result = formatHexIdNo0x(result);
            result = toLowerCase ? result.ToLower() : result.ToUpper();
            while (result.StartsWith("00"))
            {
                result = result.Substring(2);
            }
            if (result.Length % 2 != 0)
            {
                result = "0" + result; // 长度兼容奇数和偶数或字节对齐
            }
            if (!StrUtil.isBlank(result))
            {
                result ="0x"+ result;
                return result;
            }
            return result;
        }

        /**
         * 将10进制编码转16进制编码字符串，把大写变小写 并去掉0x
         * @param id
         * @param toLowerCase
         * @return
         */
        public static String formatHexIdNo0x(int id, bool toLowerCase)
        {
            // No zero stripping or padding here, so 10 gives "a" or "A".
            String result = formatHexIdNo0x(Convert.ToString(id, 16));
            result = toLowerCase ? result.ToLower() : result.ToUpper();
            return result;
        }

        /**
         * 严格大小写
         * @param hexId
         * @return
         */
        public static String formatHexIdNo0x(String hexId)
        {
            // Removes only one prefix and keeps case and length, so "0x0x1" becomes "0x1".
            String result = StrUtil.trim(hexId);
            if (StrUtil.isBlank(result))
            {
                return "";
            }
            if (result.StartsWith("0x") || result.StartsWith("0X"))
            {
                result = result.Substring(2);
            }
            return result;
        }

        /**
	     * 去掉字符串前后的空格，如果字符串是null或者"null"都返回""
	     * 
	     * @param s
	     * @return
	     */
	    public static String nullStrTrim(String s) {
            // Trims the text and maps null, and "null" in any casing, to "".
            if (s == null) {
                return "";
            }
            s = s.Trim();
            if ("null".Equals(s, StringComparison.OrdinalIgnoreCase)) {
                return "";
            }
            return s;
        }

        /**
         * 去掉字符串前后的空格，如果字符串是null或者"null"都返回""
         * 
         * @param s
         * @param defaultValue
         *            值为defaultValue的时候返回""
         * @return
         */
        public static String nullStrTrimToDefaultValue(String s, String defaultValue)
        {
            // Returns defaultValue whenever nullStrTrim yields "", so null, blank and "NULL" all
            // give it.
            s = nullStrTrim(s);
            if (!"".Equals(s))
            {
                return s;
            }
            return defaultValue;
        }


        /**
         * 字符串为空白或者为"null"
         * 
         * @param s
         * @return
         */
        public static bool isBlankOrNullStr(String s)
        {
            // isBlank runs first, so Trim is never reached with null.
            return (StrUtil.isBlank(s) || ("null".Equals(s.Trim(), StringComparison.OrdinalIgnoreCase)));
        }


        /// <summary>
        /// Finds c from fromIndex, skipping any match directly after a backslash by searching again
        /// past it; returns -1 when none remains. For a\"b" and '"', the quote at 2 is skipped and
        /// 4 is returned.
        /// </summary>
        private static int findKeyCharacter(String s, char c, int fromIndex)
        {
            int key = s.IndexOf(c, fromIndex);
            if (key >= 1 && s[key - 1] == '\\')
            {
                return findKeyCharacter(s, c, key + 1);
            }
            else
            {
                return key;
            }
        }


        /// <summary>
        /// json转为键值对的map
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        public static Dictionary<String, String> jsonStrToFlatMap(String jsonStr)
        {
            // Scans the text in one pass without a JSON parser, alternating between two states.
            // With no pending key it takes the next quoted string as the key; otherwise it reads
            // the value after the next ':'. Values are stored as raw text. Quoted strings lose
            // their quotes but keep escapes as written, unquoted literals are trimmed, and arrays
            // keep their brackets up to the first ']'.
            Dictionary<String, String> map = new Dictionary<string, string>();
            try
            {
                jsonStr = (jsonStr == null) ? "" : jsonStr.Trim();
                // Only text wrapped in braces is scanned; anything else gives an empty map.
                if (!(jsonStr.StartsWith("{") && jsonStr.EndsWith("}")))
                {
                    return map;
                }

                int len = jsonStr.Length;

                string key = null;
                string value = null;
                int keySt = -1;
                int keySp = -1;
                int valSt = -1;
                int valSp = -1;

                for (int i = 0; i < len;)
                {
                    if (key == null)
                    {
                        keySt = findKeyCharacter(jsonStr, '\"', i);
                        if (keySt <= -1)
                        {
                            break;
                        }
                        keySp = findKeyCharacter(jsonStr, '\"', keySt + 1);
                        if (keySp <= -1)
                        {
                            break;
                        }
                        key = jsonStr.Substring(keySt + 1, keySp - keySt - 1);
                        i = keySp + 1;
                    }
                    else
                    {
                        valSt = jsonStr.IndexOf(':', i);
                        if (valSt <= -1)
                        {
                            break;
                        }

                        String valueStart = jsonStr.Substring(valSt + 1).Trim();
                        // The key of a nested object is dropped and scanning resumes at its '{',
                        // so its members land in the same map. {"a":1,"b":{"c":"x"}} gives a = "1"
                        // and c = "x".
                        if (valueStart.StartsWith("{"))
                        {
                            key = null;
                            i = jsonStr.IndexOf(valueStart, valSt);
                            continue;
                        }
                        else if (valueStart.StartsWith("["))
                        {
                            i = jsonStr.IndexOf(valueStart, valSt);
                            valSp = jsonStr.IndexOf(']', i + 1);
                            if (valSp <= -1)
                            {
                                break;
                            }
                            valSp += 1;
                            value = jsonStr.Substring(valSt + 1, valSp - valSt - 1).Trim();
                        }
                        else if (valueStart.StartsWith("\""))
                        {
                            i = jsonStr.IndexOf(valueStart, valSt);
                            valSt = i;
                            valSp = findKeyCharacter(jsonStr, '\"', i + 1);
                            if (valSp <= -1)
                            {
                                break;
                            }
                            value = jsonStr.Substring(valSt + 1, valSp - valSt - 1);
                        }
                        else
                        {
                            // Unquoted values end at the next ',' or '}'.
                            valSp = jsonStr.IndexOfAny(new char[] { ',', '}' }, valSt + 1);
                            if (valSp <= -1)
                            {
                                break;
                            }
                            value = jsonStr.Substring(valSt + 1, valSp - valSt - 1).Trim();
                        }

                        if (key != null && value != null)
                        {
                            // Dictionary.Add throws on a repeated key. The catch below then
                            // returns the entries gathered so far, so a duplicate ends the scan.
                            map.Add(key, value);
                            key = null;
                            value = null;
                        }
                        i = valSp + 1;
                    }

                }

            }
            catch (Exception e)
            {

            }
            return map;
        }

        /**
         * 根据名称，判断是不是敏感属性，敏感属性，主要是指密码
         * 
         * @param itemName
         * @return
         */
        public static Boolean isSecrecyItem(string itemName)
        {
            // Case-insensitive substring test, so "userPassword" or "db_passwd" count, while blank
            // names do not.
            if (isBlank(itemName))
            {
                return false;
            }
            String tmpItemName = itemName.ToLower();
            foreach (String match in SECRECY_ITEM_SET)
            {
                if (tmpItemName.IndexOf(match) >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        /**
         * 使用HTML编码代替特殊字符 <,>,",'
         * 
         * @param s
         * @return
         */
        public static String toHtmlEntity(String s)
        {
            if (s == null)
            {
                return "";
            }
            s = s.Trim();
            // Quick check for any of the four characters; if none occurs, the trimmed string
            // returns without a copy being built.
            int idx = s.IndexOf('<');
            if (idx < 0)
            {
                idx = s.IndexOf('>');
                if (idx < 0)
                {
                    idx = s.IndexOf('"');
                    if (idx < 0)
                    {
                        idx = s.IndexOf('\'');
                    }
                }
            }
            if (idx < 0)
            {
                return s;
            }

            StringBuilder result = null;
            char[] src = null;
            int from = 0;
            int len = s.Length;
            for (int i = 0; i < len; i++)
            {
                char ch = s[i];
                switch (ch)
                {
                    // NUL takes the same branch: text before it is copied, and the character
                    // itself is skipped with no entity written.
                    case '\0':
                    case '"': // quot, avoid breaking attribute values
                    case '\'': // apos, avoid breaking attribute values
                    case '<': // lt, avoid breaking dom structure
                    case '>': // gt, avoid breaking dom structure
                        if (result == null)
                        {
                            src = s.ToCharArray();
                            result = new StringBuilder(len + 10);
                        }
                        // Unchanged text between special characters is copied as one span, and
                        // from marks where the next span starts. The tail after the last special
                        // character is appended after the loop, so a<b"c becomes a&lt;b&quot;c.
                        if (i > from)
                        {
                            result.Append(src, from, i - from);
                        }
                        from = i + 1;
                        switch (ch)
                        {
                            case '<':
                                result.Append("&lt;");
                                break;
                            case '>':
                                result.Append("&gt;");
                                break;
                            case '"':
                                result.Append("&quot;");
                                break;
                            case '\'':
                                result.Append("&#039;");
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
            if (result == null)
            {
                // original string is good
                return s;
            }
            result.Append(src, from, len - from);
            return result.ToString();
        }

        /**
         * 返回还原HTML编码后得到的HTML标签
         * 
         * @param toHtmlEntity
         *            产生的HTML编码字符串
         * @return
         */
        public static String toHtmlTag(String s)
        {
            // Restores only &lt;, &gt;, &quot; and &#039;; other entities such as &amp; stay as
            // written, and the trimming done by toHtmlEntity is not undone.
            if (s == null || s.Equals(""))
            {
                return "";
            }
            if (s.IndexOf("&lt;") > -1)
            {
                s = s.Replace("&lt;", "<");
            }
            if (s.IndexOf("&gt;") > -1)
            {
                s = s.Replace("&gt;", ">");
            }
            if (s.IndexOf("&quot;") > -1)
            {
                s = s.Replace("&quot;", "\"");
            }
            if (s.IndexOf("&#039;") > -1)
            {
                s = s.Replace("&#039;", "'");
            }

            return s;
        }

        /**
         * 防止xss攻击（跨站点脚本攻击）
         * @param s
         * @return
         */
        public static String getParameter(String s)
        {
            // Blank input gives ""; otherwise the trimmed text comes back escaped by toHtmlEntity.
            if (isBlank(s))
            {
                return "";
            }
            s = toHtmlEntity(s);
            return s;
        }

        /**
         * 检查是否十六进制字符串
         * @param s
         * @return
         */
        public static bool isHexs(String s)
        {
            if (s == null || "".Equals(s))
            {
                return false;
            }
            // Any length, odd included, counts as hex.
            return Regex.IsMatch(s, "^[0-9A-Fa-f]+$");
        }

        /**
	     * 检查是否是Base64字符串（含url安全的字符串）
	     * @param s
	     * @return
	     */
	    public static bool isBase64(String s) {
            if (s == null || "".Equals(s)) {
                return false;
            }
            // Checks characters only. It accepts standard and URL-safe alphabets, '=' and line
            // breaks in any order, with no check of length or padding position.
            return  Regex.IsMatch(s, "^[0-9A-Za-z=\\+\\-\\/_\\r\\n]+$")           
                ;
        }

        /**
         * 判断是否是Base64字符串（标准的字符串 ，不含url安全的字符串）
         * @param s
         * @return
         */
        public static bool isBase64Basic(String s) {
            if (s == null || "".Equals(s)) {
                return false;
            }
            return Regex.IsMatch(s, "^[0-9A-Za-z=\\+\\/]+$");
        }

        /**
         * 检查是否是带换行符的Base64字符串（每行76长度的Base64）
         * @param s
         * @return
         */
        public static bool isBase64Mime(String s) {
            if (s == null || "".Equals(s)) {
                return false;
            }
            // Lines are split on '\n' and trimmed, which also drops a trailing '\r', before each
            // is held to 76 characters.
            bool valid = Regex.IsMatch(s, "^[0-9A-Za-z=\\+\\/\\r\\n]+$");
            if (valid) {
                string[] rows = s.Split('\n');
                int len = rows.Length;
                for (int i = 0; i < len; i++) {
                    if (rows[i].Trim().Length > 76) {
                        valid = false;
                        break;
                    }
                }
            }
            return valid;
        }

        /**
         * 检查是否是url安全的Base64字符串
         * @param s
         * @return
         */
        public static bool isBase64UrlSafe(String s) {
            if (s == null || "".Equals(s)) {
                return false;
            }
            // Accepts '=' together with '-' and '_', but rejects '+' and '/'.
            return Regex.IsMatch(s, "^[0-9A-Za-z=\\-_]+$");
        }

       


        /**
         * 根据 HTTP Header 的 Authorization 获取provider 分配的 token （去掉头部，只获取token本身的值）
         * @param authorization
         * @return
         */
        public static string getHttpHeaderAuthorizationValue(String authorization) {
            // Drops everything up to the first space and trims the rest, so "Bearer abc" gives
            // "abc". Text without a space, and null, come back unchanged.
            int index = authorization == null ? -1 : authorization.IndexOf(" ");
            if (index >= 0) {
                authorization = authorization.Substring(index).Trim();
            }
            return authorization;
        }

    }
}
