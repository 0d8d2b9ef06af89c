/*
 * Holds one HTTP response: status code, normalised return type, content length, encoding, returned
 * value or file path, headers, and an opaque connection object. The status starts as
 * HTTP_INTERNAL_ERROR and the length as -1 until they are set. Return type names go through
 * HttpReturnTypeEnum, so only recognised names are stored. The header helpers give empty results
 * for missing headers and flatten value lists into comma-joined strings. The ToString and
 * ToJsonString methods render the state for logs or callers.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Net.Security;


using Newtonsoft.Json.Linq;

namespace 联网 {
    /// <summary>
    /// 封装Http响应对象
    /// </summary>
    public class HttpResponse {
        //HTTP状态码
        private int httpStatusCode = HttpURLConnection.HTTP_INTERNAL_ERROR;

        //返回类型 response,json,xml,text,file,base64,byteArr,inputStream;
        private String returnType;
        /// <summary>
        /// A value of -1 means no length has been set.
        /// </summary>
        private long contentLengthLong = -1;
        //响应内容编码方式
        private String contentEncoding;
        //返回的文本或者文件名
        private Object returnValue;
        //返回的文件物理路径
        private String returnFilePath;
        //HTTP响应头，用来响应服务器的头信息
        private Dictionary<string, List<string>> responseHeaders;

        /// <summary>
        /// Kept as object and only stored and returned by this class.
        /// </summary>
        private Object httpConnection;

        public HttpResponse() {
        }

        /// <summary>
        /// Defaults the return type to "text".
        /// </summary>
        public HttpResponse(int httpStatusCode) : this(httpStatusCode, "text") {
        }

        /// <summary>
        /// If the name is not recognised, returnType stays null.
        /// </summary>
        public HttpResponse(int httpStatusCode, String returnType) : this() {
            this.httpStatusCode = httpStatusCode;
            HttpReturnTypeEnum returnTypeEnum = HttpReturnTypeEnum.toHttpReturnTypeEnum(returnType);
            if (returnTypeEnum != null) {
                this.returnType = returnTypeEnum.getHttpReturnType();
            }
        }

        public int getHttpStatusCode() {
            return httpStatusCode;
        }

        public void setHttpStatusCode(int httpStatusCode) {
            this.httpStatusCode = httpStatusCode;
        }

        public String getReturnType() {
            return returnType;
        }

        /// <summary>
        /// An unrecognised name leaves the previous return type unchanged. The two-argument
        /// overload falls back to a default instead.
        /// </summary>
        public void setReturnType(String returnType) {
            // response,json,xml,text,file,base64,byteArr,inputStream;
            HttpReturnTypeEnum returnTypeEnum = HttpReturnTypeEnum.toHttpReturnTypeEnum(returnType);
            if (returnTypeEnum != null) {
                this.returnType = returnTypeEnum.getHttpReturnType();
            }
        }

        /// <summary>
        /// The default's name is stored whenever returnType is not recognised, so the field always
        /// ends up set.
        /// </summary>
        public void setReturnType(String returnType, HttpReturnTypeEnum defaultValue) {
            // response,json,xml,text,file,base64,byteArr,inputStream;
            HttpReturnTypeEnum returnTypeEnum = HttpReturnTypeEnum.toHttpReturnTypeEnum(returnType);
            if (returnTypeEnum != null) {
                this.returnType = returnTypeEnum.getHttpReturnType();
            } else {
                this.returnType = defaultValue.getHttpReturnType();
            }
        }

        public long getContentLengthLong() {
            return contentLengthLong;
        }

        public void setContentLengthLong(long contentLengthLong) {
            this.contentLengthLong = contentLengthLong;
        }

        public String getContentEncoding() {
            return contentEncoding;
        }

        /// <summary>
        /// Blank or null values are ignored and the earlier encoding is kept.
        /// </summary>
        public void setContentEncoding(String contentEncoding) {
            if (contentEncoding != null && !String.IsNullOrWhiteSpace(contentEncoding)) {
                this.contentEncoding = contentEncoding;
            }

        }

        public Object getReturnValue() {
            return returnValue;
        }

        public void setReturnValue(Object returnValue) {
            this.returnValue = returnValue;
        }

        public String getReturnFilePath() {
            return returnFilePath;
        }

        /// <summary>
        /// A null path is ignored and the previous path is kept.
        /// </summary>
        public void setReturnFilePath(String filePath) {
            if (filePath != null) {
                returnFilePath = filePath;
            }
        }

        public Object getHttpConnection() {
            return httpConnection;
        }

        public void setHttpConnection(Object httpConnection) {
            this.httpConnection = httpConnection;
        }

        /// <summary>
        /// For null or empty headers, a new empty dictionary is returned on each call and is not
        /// stored, so anything added to it is lost.
        /// </summary>
        public Dictionary<string, List<string>> getResponseHeaders() {
            if (responseHeaders == null || responseHeaders.Count <= 0) {
                return new Dictionary<string, List<string>>();
            }
            return responseHeaders;
        }

        /// <summary>
        /// Keys are lower-cased, a null key becomes "null", and entries whose value list is null
        /// are skipped. For example, "Set-Cookie": ["a","b"] becomes "set-cookie": "a,b".
        /// </summary>
        public Dictionary<string, string> getFlatResponseHeaders() {
            if (responseHeaders == null || responseHeaders.Count <= 0) {
                return new Dictionary<string, string>();
            }

            Dictionary<string, string> headers = new Dictionary<string, string>();
            foreach (KeyValuePair<string, List<string>> item in responseHeaders) {
                StringBuilder joinedValues = new StringBuilder();
                if (item.Value != null) {
                    foreach (string itemVal in item.Value) {
                        joinedValues.Append(',').Append(itemVal);
                    }
                    // Each value was written with a leading comma, so the first comma is removed.
                    // An empty list gives "".
                    if (joinedValues.Length >= 1) {
                        joinedValues.Remove(0, 1);
                    }
                    String key = item.Key == null ? "null" : item.Key.ToLower();
                    String value = joinedValues.ToString();
                    headers.Add(key, value);
                }
            }
            return headers;
        }

        public void setResponseHeaders(Dictionary<string, List<string>> responseHeaders) {
            this.responseHeaders = responseHeaders;
        }
        /// <summary>
        /// Looks the name up exactly, then lower-cased, then in any case. Returns null when absent
        /// and "" when the header has no values.
        /// </summary>
        public String getFlatResponseHeaderValue(String headerName) {
            if (responseHeaders == null) {
                return null;
            }

            // A null name is looked up as the literal key "null", matching how
            // getFlatResponseHeaders names null keys.
            if (headerName == null) {
                headerName = "null";
            }

            List<string> values = null;
            if (responseHeaders.ContainsKey(headerName)) {
                values = responseHeaders[headerName];
            } else if (responseHeaders.ContainsKey(headerName.ToLower())) {
                values = responseHeaders[headerName.ToLower()];
            } else {
                values = HttpHeaderUtil.getHeader(responseHeaders, headerName);
            }

            if (values == null) {
                return null;
            }
            if (values.Count <= 0) {
                return "";
            }

            StringBuilder joinedValues = new StringBuilder();
            foreach (string item in values) {
                joinedValues.Append(',').Append(item);
            }
            if (joinedValues.Length >= 1) {
                joinedValues.Remove(0, 1);
            }
            return joinedValues.ToString();

        }
        /// <summary>
        /// When Content-Type has several values, the last one wins. For example,
        /// ["text/plain","application/json"] gives "application/json". No header or an empty list
        /// gives null.
        /// </summary>
        public string getContentType() {
            string contentType = null;
            List<string> contentTypes = HttpHeaderUtil.getHeader<List<string>>(responseHeaders, HttpHeaders.CONTENT_TYPE);
            int contentTypeCount = contentTypes == null ? -1 : contentTypes.Count;
            if (contentTypeCount > 0) {
                contentType = contentTypes[contentTypeCount - 1];
            }
            return contentType;
        }

        /// <summary>
        /// returnFilePath and httpConnection are left out. responseHeaders is appended with the
        /// dictionary's own ToString, not its entries.
        /// </summary>
        public override String ToString() {
            StringBuilder hres = new StringBuilder(1000);
            hres.Append("HttpResponse [httpStatusCode=").Append(httpStatusCode);
            hres.Append(", returnType=").Append(returnType);
            hres.Append(", contentLengthLong=").Append(contentLengthLong);
            hres.Append(", contentEncoding=").Append(contentEncoding);
            hres.Append(", returnValue=").Append(returnValue);
            hres.Append(", responseHeaders=").Append(responseHeaders)
            .Append("]");
            return hres.ToString();
        }

        /// <summary>
        /// Header value lists are copied as JSON arrays, and null lists are skipped; returnValue is
        /// stored as its ToString text.
        /// </summary>
        public String ToJsonString() {
            // returnFilePath and httpConnection are not included in the JSON.
            JObject jRoot = new JObject();
            jRoot["httpStatusCode"] = httpStatusCode;
            jRoot["returnType"] = returnType;
            jRoot["contentLengthLong"] = contentLengthLong;
            jRoot["contentEncoding"] = contentEncoding;
            jRoot["returnValue"] = returnValue == null ? null : returnValue.ToString();

            JObject jHeader = new JObject();
            if (responseHeaders != null) {
                foreach (KeyValuePair<string, List<string>> item in responseHeaders) {
                    if (item.Value == null) {
                        continue;
                    }
                    JArray hArr = new JArray();
                    foreach (string hArrItem in item.Value) {
                        hArr.Add(hArrItem);
                    }
                    jHeader[item.Key] = hArr;
                }
            }
            jRoot["header"] = jHeader;

            return jRoot.ToString();
        }
    }
}
