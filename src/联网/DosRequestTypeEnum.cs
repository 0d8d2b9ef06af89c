using System;

namespace 联网
{
    public class DosRequestTypeEnum
    {
        private String requestType;
        private DosRequestTypeEnum(String requestType)
        {
            this.requestType = requestType;
        }

        public String getRequestType()
        {
            return requestType;
        }



        /// <summary>
        /// Static initializers run in text order, so these instances must stay above the values
        /// array, or the array would be filled with nulls.
        /// </summary>
        public static DosRequestTypeEnum URL_WEB_VIEW = new DosRequestTypeEnum("UrlWebView");
        public static DosRequestTypeEnum URL_ONLY = new DosRequestTypeEnum("UrlOnly");
        public static DosRequestTypeEnum URL_JAVA = new DosRequestTypeEnum("UrlJava");
        public static DosRequestTypeEnum FORM_POST = new DosRequestTypeEnum("FormPost");
        public static DosRequestTypeEnum BODY_POST = new DosRequestTypeEnum("BodyPost");
        public static DosRequestTypeEnum START_ACTIVITY = new DosRequestTypeEnum("StartActivity");
        public static DosRequestTypeEnum OPEN_UI = new DosRequestTypeEnum("OpenUi");


        /// <summary>
        /// Every type above can be looked up, START_ACTIVITY and OPEN_UI included.
        /// </summary>
        private static DosRequestTypeEnum[] values = {
        URL_WEB_VIEW, URL_ONLY, URL_JAVA, FORM_POST, BODY_POST, START_ACTIVITY, OPEN_UI
    };

        /**
	 * 精确转化为DosRequestTypeEnum
	 * 
	 * @param requestType
	 * @return
	 */
        public static DosRequestTypeEnum toDosRequestTypeEnum(String requestType)
        {
            for (int i = 0, len = values.Length; i < len; i += 1)
            {
                DosRequestTypeEnum value = values[i];
                // The match ignores case, so "formpost" returns FORM_POST. A null or unknown
                // string matches nothing, and the method returns null.
                if (value.getRequestType().Equals(requestType, StringComparison.OrdinalIgnoreCase))
                {
                    return value;
                }
            }
            return null;
        }
    }
}
