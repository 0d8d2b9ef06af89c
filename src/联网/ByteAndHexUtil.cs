/*
 * Static helpers that convert between bytes, hexadecimal text and decimal text. Parsing has two
 * separate routes. hexsToBytes pairs characters through hexToByte(char, char) and drops a trailing
 * odd character. toBytes goes through decodeHex and toDigit and needs an even length. Output also
 * has two routes: byteToHex/bytesToHexs, and the table-driven encodeHex/toHexs. Every hex string
 * produced is uppercase. Text-to-hex and hex-to-text conversions resolve an Encoding by name and
 * fall back to StrUtil.CHAR_SET when it is null. Characters that are not hex digits are read as 0
 * rather than rejected.
 */
using System;
using System.Text;
using System.Web;
using System.Security.Cryptography;

/********************************
* 字节与16进制字符串互转工具类
**********************************/
namespace 联网 {
    public class ByteAndHexUtil {

        /**
	 * 构造函数私有化
	 */
        private ByteAndHexUtil() {
        }

        /*
	 * 16进制字符转换成字节
	 */
        public static byte hexToByte(char hexChar) {
            // Any character outside 0-9, A-F and a-f falls through with i still 0, so 'G' or a
            // space decodes as 0.
            int i = 0;
            if (hexChar >= '0' && hexChar <= '9') {
                i = hexChar - '0';
            } else if (hexChar >= 'A' && hexChar <= 'F') {
                // For example, 'C' gives 10 + 2 = 12.
                i = 10 + hexChar - 'A';
            } else if (hexChar >= 'a' && hexChar <= 'f') {
                i = 10 + hexChar - 'a';
            }
            return (byte)(i & 0xff);
        }

        /*
	 * 两个字节对应的16进制转换成一个字节
	 */
        public static byte hexToByte(char hexChar0, char hexChar1) {
            int i = 0;
            if (hexChar0 >= '0' && hexChar0 <= '9') {
                i = hexChar0 - '0';
            } else if (hexChar0 >= 'a' && hexChar0 <= 'f') {
                i = hexChar0 - 'a' + 10;
            } else if (hexChar0 >= 'A' && hexChar0 <= 'F') {
                i = hexChar0 - 'A' + 10;
            }
            // The first character is the high nibble: "3F" gives 3 << 4 = 48, plus 15, which is
            // 63.
            i <<= 4;
            if (hexChar1 >= '0' && hexChar1 <= '9') {
                i += hexChar1 - '0';
            } else if (hexChar1 >= 'a' && hexChar1 <= 'f') {
                i += hexChar1 - 'a' + 10;
            } else if (hexChar1 >= 'A' && hexChar1 <= 'F') {
                i += hexChar1 - 'A' + 10;
            }
            return (byte)(i & 0xff);
        }

        /*
	 * 字节转换成为16进制字符串
	 */
        public static String byteToHex(byte byteValue) {
            StringBuilder builder = new StringBuilder();
            int value = byteValue & 0xff;
            // The value is padded to two digits, so 10 becomes "A" and then "0A".
            if (value < 16) {
                builder.Append("0");
            }
            builder.Append(value.ToString("X"));
            return builder.ToString().ToUpper();
        }

        /*
	 * 16进制字符串转换成原始的ASCII字符，默认采用UTF-8编码
	 */
        public static String hexsToAsciiChars(String hexs) {
            return hexsToAsciiChars(hexs, "UTF-8");
        }

        /*
	 * 16进制字符串转换成原始的ASCII字符
	 * @param charsetName
	 * 
	 */
        public static String hexsToAsciiChars(String hexs, String charsetName) {
            // A blank or null name gives a null Encoding, which the next overload replaces with
            // StrUtil.CHAR_SET. An unknown name makes Encoding.GetEncoding throw
            // ArgumentException.
            Encoding charset = (string.IsNullOrWhiteSpace(charsetName)) ? null
                    : Encoding.GetEncoding(charsetName);
            return hexsToAsciiChars(hexs, charset);
        }

        /*
	 * 16进制字符串转换成原始的ASCII字符
	 * @param hexs
	 */
        public static String hexsToAsciiChars(String hexs, Encoding charset) {
            if (hexs == null) {
                return "";
            }
            hexs = hexs.Trim();
            if ("".Equals(hexs)) {
                return ("");
            }
            // hexsToBytes trims again and drops a lone final character, so "414" decodes as the
            // single byte 0x41.
            byte[] byteArr = hexsToBytes(hexs);
            if (charset != null) {
                return charset.GetString(byteArr);
            } else {
                return StrUtil.CHAR_SET.GetString(byteArr);
            }
        }

        /*
	 * ASCII字符转换成16进制字符串，默认采用UTF-8编码
	 */
        public static String asciiCharsToHexs(String asciiChars) {
            return asciiCharsToHexs(asciiChars, "UTF-8");
        }

        /*
	 * ASCII字符转换成16进制字符串
	 * @param charsetName
	 */
        public static String asciiCharsToHexs(String asciiChars, String charsetName) {
            // A blank name gives a null Encoding here; the overload called next then uses UTF-8.
            Encoding charset = (string.IsNullOrWhiteSpace(charsetName)) ? null
                    : Encoding.GetEncoding(charsetName);
            return asciiCharsToHexs(asciiChars, charset);
        }

        /*
	 * ASCII字符转换成16进制字符串
	 * @param charset
	 */
        public static String asciiCharsToHexs(String asciiChars, Encoding charset) {
            // Null and empty input return "" before any encoding is looked up.
            if (asciiChars == null || ("".Equals(asciiChars))) {
                return "";
            }

            // A null charset uses StrUtil.CHAR_SET. The bytes then go through the table-based
            // encodeHex.
            return toHexs((charset != null ? charset : StrUtil.CHAR_SET).GetBytes(asciiChars));
        }

        /*
	 * 字节数组转换成16进制字符串
	*/
        public static string bytesToHexs(byte[] byteArr) {
            if (byteArr == null || byteArr.Length < 1) {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < byteArr.Length; i++) {
                sb.Append(byteToHex(byteArr[i]));
            }
            return sb.ToString().ToUpper();
        }


        /*
	 * 字节数组转换成16进制字符串
	*/
        public static string toHexs(byte[] byteArr) {
            if (byteArr == null || byteArr.Length == 0) {
                return "";
            }
            string hexs = new string(encodeHex(byteArr));
            return hexs.ToUpper();
        }


        /*
	 * 将16进制字符串转换为字节数组
	 * @param hexString
	 * @return byte[]
	 */
        public static byte[] toBytes(string hexs) {
            // Null returns null here, and whitespace-only input returns an empty array, before
            // decodeHex is reached.
            if (hexs == null) {
                return null;
            }
            hexs = hexs.Trim();
            if (hexs.Length <= 0) {
                return (new byte[0]);
            }
            // decodeHex reads characters in pairs, so the trimmed input must hold an even number
            // of hex digits.
            return (decodeHex((hexs.ToCharArray())));
        }



        /*
	 * 将16进制字符串转换为字节数组
	 */
        public static byte[] hexsToBytes(String hexs) {
            // This method trims without a null check, so callers must pass a non-null string.
            hexs = hexs.Trim();
            int len = hexs.Length;
            // With odd-length input, the last character is ignored: "ABC" gives a 1-byte array
            // holding 0xAB.
            byte[] resBytes = new byte[len / 2];
            int count = 0;
            // Stopping at Length - 1 keeps i + 1 inside the string when the length is odd.
            for (int i = 0; i < hexs.Length - 1; i += 2) {
                resBytes[count] = hexToByte(hexs[i], hexs[i + 1]);
                count++;
            }
            return resBytes;
        }

        /*
	 * 16进制字符数组
	 */
        public static char[] HEX_DIGITS_UPPER = {'0', '1', '2', '3', '4', '5', '6', '7', '8', '9',
            'A','B','C','D','E','F'};


        /*
	 * 字节数组转为16进制字符数组
	 * @param byteArr
	 * @return char[]
	 */
        public static char[] encodeHex(byte[] byteArr) {
            int len = byteArr.Length;
            char[] hexCharArr = new char[len << 1];
            int i = 0, j = 0;
            for (; i < len; i++) {
                // The high nibble is emitted first. For example, 0xAB gives (0xA0 >> 4) = 10,
                // which is 'A', and then 0x0B, which is 'B'.
                hexCharArr[j++] = HEX_DIGITS_UPPER[(0xf0 & byteArr[i]) >> 4];
                hexCharArr[j++] = HEX_DIGITS_UPPER[0x0f & byteArr[i]];
            }
            return hexCharArr;
        }

        /*
	 * 将16进制字符数组转换为byte字节数组
	 * @param hexCharArr
	 * @return byte[]
	 */
        public static byte[] decodeHex(char[] hexCharArr) {
            int len = hexCharArr.Length;
            // Half the character count gives one byte per pair of hex digits.
            byte[] byteArr = new byte[len >> 1];
            int i = 0, j = 0;
            while (j < len) {
                int value = toDigit(hexCharArr[j]) << 4;
                j++;
                value = value | toDigit(hexCharArr[j]);
                j++;
                byteArr[i] = (byte)(value & 0xFF);
                i++;
            }
            return byteArr;
        }

        /* 将16进制字符转换成对应的数值
	 * @param hexChar
	 * @return int
	 */
        private static int toDigit(char hexChar) {
            // The single-character hexToByte is reused here, so non-hex characters count as 0 in
            // decodeHex.
            return hexToByte(hexChar);
        }


        /*
	 * 16进制字符串转换为增强型的16进制字符串
	 */
        public static string formatHexId(string hexStr) {
            // The result is normalised: "0x00ab" gives "00AB", then "AB", then "0xAB". "abc" gives
            // "0ABC", then "0x0ABC". All-zero input such as "0000" ends up as "".
            hexStr = (hexStr == null) ? "" : hexStr.Trim();
            if ("".Equals(hexStr)) {
                return "";
            }
            if (hexStr.StartsWith("0x") || hexStr.StartsWith("0X")) {
                hexStr = hexStr.Substring(2);
            }
            hexStr = hexStr.ToUpper();
            int hexLen = hexStr.Length;
            // A leading zero is added to odd-length input so that the zero-stripping loop below
            // works on whole byte pairs.
            if (hexLen >= 1 && (hexLen % 2) == 1) {
                hexStr = "0" + hexStr;
            }
            // Leading zero bytes are removed two characters at a time, so a single leading '0' in
            // "0A" is kept.
            while (hexStr.StartsWith("00")) {
                hexStr = hexStr.Substring(2);
            }
            if (!"".Equals(hexStr)) {
                hexStr = "0x" + hexStr;
                return hexStr;
            }
            return hexStr;
        }

        /*
		 * 将十六进制字符数组转换为16进制字符串
		 * padding 两个字节对应的16进制字符串中间添加的字符串，可以是 空格、横线......
		 */
        public static String byteArrToHexString(byte[] byteArr, String padding) {
            return byteArrToHexOrDecimalString(byteArr, 16, true, padding, false);
        }

        /*
		 * 将十六进制字符数组转换为16进制字符串
		 * padding 两个字节对应的16进制字符串中间添加的字符串，可以是 空格、横线......
		 */
        public static String byteArrToHexString(byte[] byteArr,
                bool bracketAttached, String padding) {
            return byteArrToHexOrDecimalString(byteArr, 16, bracketAttached,
                    padding, false);
        }

        /*
		 * 将byte[]数组转为十进制数输出
		 * padding 两个字节对应的十进制数输出 中间添加的字符串，可以是 空格、横线......
		 */
        public static String byteArrToDecimalString(byte[] byteArr, String padding) {
            return byteArrToHexOrDecimalString(byteArr, 10, true, padding, false);
        }

        /*
		 * 将byte[]数组转为十进制数输出
		 * padding 两个字节对应的十进制数输出 中间添加的字符串，可以是 空格、横线......
		 * unsign 是否转为无符号整数 true-转为无符号整数 false-转为有符号整数
		 */
        public static String byteArrToDecimalString(byte[] byteArr,
                String padding, bool unsign) {
            return byteArrToHexOrDecimalString(byteArr, 10, true, padding, unsign);
        }

        /*
		 * 将byte[]数组转为十进制数输出
		 * padding 两个字节对应的十进制数输出 中间添加的字符串，可以是 空格、横线......
		 * unsign 是否转为无符号整数 true-转为无符号整数 false-转为有符号整数
		 */
        public static String byteArrToDecimalString(byte[] byteArr,
                bool bracketAttached, String padding, bool unsign) {
            return byteArrToHexOrDecimalString(byteArr, 10, bracketAttached, padding,
                    unsign);
        }

        /*
		 * 将byte[]数组转为十进制或16进制数输出
		 * radix 转换成 10进制或16进制输出
		 * padding 两个字节对应的整数输出 中间添加的字符串，可以是 空格、横线......
		 */
        private static String byteArrToHexOrDecimalString(byte[] byteArr,
                int radix, bool bracketAttached, String padding, bool unsign) {
            StringBuilder builder = new StringBuilder();
            // The -1 is only seen when byteArr is null, and that case returns "null" just below.
            int byteArrLen = (byteArr == null) ? -1 : byteArr.Length;

            if (byteArr == null) {
                builder.Append("null");
                return (builder.ToString());
            }

            if (bracketAttached) {
                builder.Append("[");
            }

            for (int i = 0; i < byteArrLen; i++) {
                if (radix == 16) {
                    builder.Append(byteToHex(byteArr[i]));
                } else if (unsign && ((sbyte)byteArr[i]) <= -1) {
                    builder.Append(256 + (sbyte)byteArr[i]);
                } else {
                    builder.Append((sbyte)byteArr[i]);
                }

                // Padding goes only between elements, never after the last one. A null padding
                // means no separator.
                if (i < byteArrLen - 1 && padding != null) {
                    builder.Append(padding);
                }
            }

            if (bracketAttached) {
                builder.Append("]");
            }

            return (builder.ToString().ToUpper());
        }

        /*
		 * 将short转化成十六进制的16进制的字符串，并添加0x前缀
		 */
        public static String toHex(short value) {
            return toHex((int)value);
        }

        /*
		 * 将short转化成十六进制的16进制的字符串，以4个字节的方法输出
		 */
        public static String toHexUniform(short value) {
            // The short is widened to int with sign extension. -1 gives "FFFFFFFF", and dropping 4
            // characters leaves "FFFF". 0x12 gives "00000012", which becomes "0012".
            return (toHexUniform((int)value)).Substring(4);
        }

        /*
		 * 将int转化成十六进制的16进制的字符串，并添加0x前缀
		 */
        public static String toHex(int value) {
            // Convert.ToString in base 16 prints negatives in two's complement, so -1 gives
            // "0xFFFFFFFF". A short passed through toHex(short) prints the same way.
            return ("0x" + Convert.ToString(value, 16).ToUpper());
        }

        /*
		 * 将int转化成十六进制的16进制的字符串，以8个字节的方法输出
		 */
        public static String toHexUniform(int value) {
            StringBuilder builder = new StringBuilder(Convert.ToString(value, 16).ToUpper());
            int charCountOfValue = 8;
            int curValueLen = builder.Length;
            // The string is left-padded to 8 digits: 0x1A gives "1A", then "0000001A". An int
            // never has more than 8 hex digits, so the pad count is never negative.
            for (int i = 0, charCount = charCountOfValue - curValueLen; i < charCount; i++) {
                builder.Insert(0, "0");
            }
            return builder.ToString();
        }

        /*
		 * 将long转化成十六进制的16进制的字符串，并添加0x前缀
		 */
        public static String toHex(long value) {
            return ("0x" + Convert.ToString(value, 16).ToUpper());
        }

        /*
		 * 将long转化成十六进制的16进制的字符串，以16个字节的方法输出
		 */
        public static String toHexUniform(long value) {
            // The same left-padding is applied to 16 digits, the widest a long can print.
            StringBuilder builder = new StringBuilder(Convert.ToString(value, 16).ToUpper());
            int charCountOfValue = 16;
            int curValueLen = builder.Length;
            for (int i = 0, charCount = charCountOfValue - curValueLen; i < charCount; i++) {
                builder.Insert(0, "0");
            }
            return builder.ToString();
        }

    }
}
