/*
 * Holds a type, name and value string triple, set only through the constructors. Static helpers
 * turn the request and return type enums into their string labels.
 */
using System;

namespace 联网
{
    public class TypeNameValue 
    {
        private String type;
        private String name;
        private String value;

        /// <summary>
        /// The parameterless and two-argument constructors set type to "Text"; name and value stay
        /// null unless given.
        /// </summary>
        public TypeNameValue()
        {
            this.type = "Text";
            
        }

        public TypeNameValue(String name,String value) 
        {
        
	        this.type = "Text";
            this.name = name;
            this.value = value;
        }
        public TypeNameValue(String type , String name,String value) {
	        this.type = type;
            this.name = name;
            this.value = value;
        }

        /// <summary>
        /// Maps each of the five handled request kinds to its label; any other value gives "".
        /// </summary>
        public static String getRequestType(DosHttpRequestTypeEnum httpRequestType) {
            String typeStr = "";
            switch (httpRequestType) {
                case DosHttpRequestTypeEnum.DosUrlWebView:
                    typeStr = "urlWebView";
                    break;
                case DosHttpRequestTypeEnum.DosUrlOnly:
                    typeStr = "urlOnly";
                    break;
                case DosHttpRequestTypeEnum.DosUrlJava:
                    typeStr = "urlJava";
                    break;
                case DosHttpRequestTypeEnum.DosFormPost:
                    typeStr = "FormPost";
                    break;
                case DosHttpRequestTypeEnum.DosBodyPost:
                    typeStr = "bodyPost";
                    break;
            }
            return typeStr;
        }

        /// <summary>
        /// The label comes from calling getHttpReturnType on the enum value.
        /// </summary>
        public static String getReturnType(HttpReturnTypeEnum httpReturnType) {
            return httpReturnType.getHttpReturnType();
        }



        public String getName() {
            return name;
        }


        public String getType() {
            return type;
        }


        public String getValue() {
            return value;
        }
    }
}
