using System;

namespace 联网
{
    /// <summary>
    /// The two form encodings and their MIME types.
    /// </summary>
    public class HttpFormEnctypeEnum
    {
        private String mime;
        private HttpFormEnctypeEnum(String mime)
        {
            this.mime = mime;
        }

        public String getMime()
        {
            return mime;
        }

        public static HttpFormEnctypeEnum APPLICATION = new HttpFormEnctypeEnum("application/x-www-form-urlencoded");
        public static HttpFormEnctypeEnum MULTIPART = new HttpFormEnctypeEnum("multipart/form-data");
    }
}
