using System;

namespace 联网
{
    /// <summary>
    /// How request header names are written: as given, in the common spelling, or in lower case.
    /// </summary>
    public class HttpHeaderNameTypeEnum
    {
        private String headerNameType;
        private HttpHeaderNameTypeEnum(String headerNameType)
        {
            this.headerNameType = headerNameType;
        }

        public String getHeaderNameType()
        {
            return headerNameType;
        }

        public static HttpHeaderNameTypeEnum ORIGINAL = new HttpHeaderNameTypeEnum("original");
        public static HttpHeaderNameTypeEnum COMMON = new HttpHeaderNameTypeEnum("common");
        public static HttpHeaderNameTypeEnum LOWER_CASE = new HttpHeaderNameTypeEnum("lowerCase");

        private static HttpHeaderNameTypeEnum[] values = { ORIGINAL, COMMON, LOWER_CASE };

        /// <summary>
        /// Matches ignoring case and surrounding spaces; an unknown or null name gives defaultValue.
        /// </summary>
        public static HttpHeaderNameTypeEnum toHttpHeaderNameTypeEnum(String headerNameType, HttpHeaderNameTypeEnum defaultValue)
        {
            String name = headerNameType == null ? "" : headerNameType.Trim();
            foreach (HttpHeaderNameTypeEnum value in values)
            {
                if (value.getHeaderNameType().Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    return value;
                }
            }
            return defaultValue;
        }
    }
}
