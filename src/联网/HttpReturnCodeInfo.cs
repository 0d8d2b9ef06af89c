/*
 * Holds an immutable return code, name and reason phrase; no setters are provided. The ToJsonStr
 * overloads all delegate to HttpReturnCodeUtil.toJsonStr, passing null for an omitted detail and 0
 * for an omitted HTTP status.
 */
using System;

using Newtonsoft.Json.Linq;

namespace 联网 {
    public class HttpReturnCodeInfo {
        /**
         * 返回码
         */
        private int returnCode;
        /**
         * 名称
         */
        private String name;
        /**
         * 错误的详细信息
         */
        private String reasonPhrase;

        public HttpReturnCodeInfo(int returnCode, String name, String reasonPhrase) {
            this.returnCode = returnCode;
            this.name = name;
            this.reasonPhrase = reasonPhrase;
        }

        public int getReturnCode() {
            return returnCode;
        }
        /// <summary>
        /// Gives the code as decimal text, for example 200 becomes "200".
        /// </summary>
        public String getReturnCodeStr() {
            return returnCode + "";
        }

        public String getName() {
            return name;
        }

        public String getReasonPhrase() {
            return reasonPhrase;
        }

        public override String ToString() {
            return "HttpReturnCodeInfo [returnCode=" + returnCode + ", name=" + name + ", reasonPhrase=" + reasonPhrase
                    + "]";
        }

        public String ToJsonStr() {
            return HttpReturnCodeUtil.toJsonStr(this, null, 0);
        }

        public String ToJsonStr(int httpStatusCode) {
            return HttpReturnCodeUtil.toJsonStr(this, null, httpStatusCode);
        }

        public String ToJsonStr(String detail) {
            return ToJsonStr(detail, 0);
        }

        public String ToJsonStr(String detail, int httpStatusCode) {
            return HttpReturnCodeUtil.toJsonStr(this, detail, httpStatusCode);
        }
    }
}
