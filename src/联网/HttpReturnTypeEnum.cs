using System;

namespace 联网
{
    /// <summary>
    /// The return types a request can expect; the constructor is private, so callers can only use
    /// the static instances.
    /// </summary>
    public class HttpReturnTypeEnum
    {
        private String httpReturnType;
        private HttpReturnTypeEnum(String httpReturnType)
        {
            this.httpReturnType = httpReturnType;
        }

        public String getHttpReturnType()
        {
            return httpReturnType;
        }

        public static HttpReturnTypeEnum TEXT = new HttpReturnTypeEnum("text");
        public static HttpReturnTypeEnum VOID = new HttpReturnTypeEnum("void");
        public static HttpReturnTypeEnum FILE = new HttpReturnTypeEnum("file");
        public static HttpReturnTypeEnum BYTE_ARR = new HttpReturnTypeEnum("byteArr");
        public static HttpReturnTypeEnum INPUT_STREAM = new HttpReturnTypeEnum("inputStream");
        public static HttpReturnTypeEnum BASE64_URL = new HttpReturnTypeEnum("base64Url");
        public static HttpReturnTypeEnum BASE64_MIME = new HttpReturnTypeEnum("base64Mime");

        private static HttpReturnTypeEnum[] values = {
            TEXT, VOID, FILE, BYTE_ARR, INPUT_STREAM, BASE64_URL, BASE64_MIME
        };

        /// <summary>
        /// Matches ignoring case; an unknown or null name gives null.
        /// </summary>
        public static HttpReturnTypeEnum toHttpReturnTypeEnum(String httpReturnType)
        {
            foreach (HttpReturnTypeEnum value in values)
            {
                if (value.getHttpReturnType().Equals(httpReturnType, StringComparison.OrdinalIgnoreCase))
                {
                    return value;
                }
            }
            return null;
        }
    }
}
