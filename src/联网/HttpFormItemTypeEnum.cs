using System;

namespace 联网
{
    /// <summary>
    /// The kinds of form item: plain text, or a file whose value is its path.
    /// </summary>
    public class HttpFormItemTypeEnum
    {
        private String httpFormItemType;
        private HttpFormItemTypeEnum(String httpFormItemType)
        {
            this.httpFormItemType = httpFormItemType;
        }

        public String getHttpFormItemType()
        {
            return httpFormItemType;
        }

        public static HttpFormItemTypeEnum TEXT = new HttpFormItemTypeEnum("Text");
        public static HttpFormItemTypeEnum FILE = new HttpFormItemTypeEnum("File");
    }
}
