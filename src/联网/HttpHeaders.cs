using System;

namespace 联网
{
    /// <summary>
    /// Common HTTP header names in their usual spelling. HttpHeaderUtil reads every static field
    /// here by reflection, so each must be a string and no two may differ only in case.
    /// </summary>
    public class HttpHeaders
    {
        public static String AUTHORIZATION = "Authorization";
        public static String USER_AGENT = "User-Agent";
        public static String CONTENT_TYPE = "Content-Type";
        public static String CONTENT_ENCODING = "Content-Encoding";
        public static String ACCEPT_ENCODING = "Accept-Encoding";
        public static String COOKIE = "Cookie";
        public static String X_FORWARDED_FOR = "X-Forwarded-For";
    }
}
