/*
 * Normalizes HTTP header dictionaries and describes an outgoing HTTP request that can be
 * serialized to JSON. HttpHeaderUtil's static constructor reads every static field of HttpHeaders
 * by reflection and builds three lookups: a lower-case-to-canonical name map, a multi-value set
 * and a single-value set. Its conversions then merge keys that differ only by case, keep only the
 * last value of single-value headers, drop Accept-Encoding when it names identity, and optionally
 * restore canonical casing. HttpRequest holds the URL, method, timeouts, flags, headers, body and
 * form items, and reads its headers through HttpHeaderUtil's case-insensitive lookup. toJsonString
 * writes them all into one object.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace 联网
{
    public class HttpHeaderUtil
    {
        /// <summary>
        /// Lower-case names of HttpHeaders fields that are not in the multi-value set;
        /// toLowerCaseHeaders keeps only the last value for these names.
        /// </summary>
        private static HashSet<string> SINGLE_VALUE_HEADER_SET = new HashSet<string>();
        /// <summary>
        /// Lower-case names whose values are all kept; filled before the reflection loop so these
        /// names never enter the single-value set.
        /// </summary>
        private static HashSet<string> MULTIPLE_VALUE_HEADER_SET = new HashSet<string>();
        /// <summary>
        /// Maps each lower-cased HttpHeaders field value to the field value as written, so any
        /// casing of a known header can be turned back into that form.
        /// </summary>
        private static Dictionary<string, string> HEADER_NAME_MAP = new Dictionary<string, string>();

        /// <summary>
        /// Runs once before the first use of any static member, so the three lookups are complete
        /// before any method reads them, and nothing changes them afterwards.
        /// </summary>
        static HttpHeaderUtil()
        {
            MULTIPLE_VALUE_HEADER_SET.Add(HttpHeaders.COOKIE.ToLower());
            MULTIPLE_VALUE_HEADER_SET.Add(HttpHeaders.X_FORWARDED_FOR.ToLower());
            MULTIPLE_VALUE_HEADER_SET.Add(HttpHeaders.ACCEPT_ENCODING.ToLower());

            // Public and non-public static fields are both read. Each one's value is cast to
            // string, so every such field must hold a string.
            System.Reflection.FieldInfo[] fields = typeof(HttpHeaders).GetFields(System.Reflection.BindingFlags.Static |
                                                              System.Reflection.BindingFlags.NonPublic |
                                                              System.Reflection.BindingFlags.Public);
            foreach (System.Reflection.FieldInfo field in fields)
            {
                string fieldValue = (String)field.GetValue(null);
                string fieldValueLowerCase = fieldValue.ToLower();
                // Dictionary.Add throws on a repeated key. Two fields whose values differ only by
                // case would make the type initializer fail.
                HEADER_NAME_MAP.Add(fieldValueLowerCase, fieldValue);
                // A multi-value name is still put in the name map, so canonical casing works for
                // it too, but it is kept out of the single-value set.
                if (MULTIPLE_VALUE_HEADER_SET.Contains(fieldValueLowerCase))
                {
                    continue;
                }
                SINGLE_VALUE_HEADER_SET.Add(fieldValueLowerCase);
            }
        }

        /// <summary>
        /// Finds a value under any casing of headerName. It tries, in order: the exact key, the
        /// canonical or lower-case form, the lower case, the upper case, and then a
        /// case-insensitive scan of every key. A null or empty dictionary, a null name or no match
        /// gives default(T), which cannot be told apart from a stored default value.
        /// </summary>
        public static T getHeader<T>(Dictionary<string, T> headers, string headerName)
        {
            if (headers == null || headers.Count <= 0 || headerName == null)
            {
                return default(T);
            }
            //第一种情况，现有的请求头是规范的，传入的请求头也是规范的。
            if (headers.ContainsKey(headerName))
            {
                return headers[headerName];
            }

            //第二种情况，现有的请求头是非规范的，传入的请求头是规范的。
            string commonHeaderName = toCommonOrLowerCaseHeaderName(headerName);
            // For a name known to HttpHeaders this is the field's own casing. For an unknown name
            // it is the lower case, so the check just below repeats this one.
            if (headers.ContainsKey(commonHeaderName))
            {
                return headers[commonHeaderName];
            }

            if (headers.ContainsKey(headerName.ToLower()))
            {
                return headers[headerName.ToLower()];
            }
            if (headers.ContainsKey(headerName.ToUpper()))
            {
                return headers[headerName.ToUpper()];
            }

            //第三种情况，现有的请求头是规范的，传入的请求头是非规范的。
            foreach (var keyValuePair in headers)
            {
                // This last scan catches mixed casings that none of the direct lookups produced.
                // It returns the first match in enumeration order.
                if (headerName.Equals(keyValuePair.Key, StringComparison.OrdinalIgnoreCase))
                {
                    return keyValuePair.Value;
                }
            }

            return default(T);
        }

        /// <summary>
        /// A null type is treated as COMMON. The type string is compared, so any other instance
        /// with the same type string behaves the same. A type other than COMMON or LOWER_CASE
        /// returns the name unchanged.
        /// </summary>
        public static string toHeaderName(string headerName, HttpHeaderNameTypeEnum httpHeaderNameTypeEnum)
        {
            if (httpHeaderNameTypeEnum == null)
            {
                httpHeaderNameTypeEnum = HttpHeaderNameTypeEnum.COMMON;
            }
            if (httpHeaderNameTypeEnum.getHeaderNameType() == HttpHeaderNameTypeEnum.COMMON.getHeaderNameType())
            {
                return toCommonOrLowerCaseHeaderName(headerName);
            }
            else if (httpHeaderNameTypeEnum.getHeaderNameType() == HttpHeaderNameTypeEnum.LOWER_CASE.getHeaderNameType())
            {
                return headerName.ToLower();
            }
            else
            {
                return headerName;
            }
        }

        /// <summary>
        /// Example: a name known to HttpHeaders, in any casing, comes back with the field's casing,
        /// while "X-MY-ID" (unknown) comes back as "x-my-id". A null name throws on ToLower.
        /// </summary>
        public static string toCommonOrLowerCaseHeaderName(string headerName)
        {
            string headerNameLowerCase = headerName.ToLower();
            String headerNameCommon;
            HEADER_NAME_MAP.TryGetValue(headerNameLowerCase, out headerNameCommon);
            // TryGetValue leaves the out value null on a miss. This check turns both a miss and a
            // blank mapped value into the lower-case fallback.
            if (String.IsNullOrWhiteSpace(headerNameCommon))
            {
                headerNameCommon = headerNameLowerCase;
            }
            return headerNameCommon;
        }

        /// <summary>
        /// Scans every key case-insensitively without stopping. When several keys match, such as
        /// "Accept" and "accept", the last one enumerated that has a non-null list wins. With no
        /// match the result is a new empty list, never null.
        /// </summary>
        public static List<string> getAssociationHeaderValues(Dictionary<string, List<string>> headers, string headerName)
        {
            List<string> requestValueList = new List<string>();
            foreach (var keyValuePair in headers)
            {
                if (headerName.Equals(keyValuePair.Key, StringComparison.OrdinalIgnoreCase))
                {
                    if (keyValuePair.Value != null)
                    {
                        // The stored list itself is returned, not a copy, so a caller that changes
                        // it changes the header dictionary.
                        requestValueList = keyValuePair.Value;
                    }
                }
            }
            return requestValueList;
        }

        /// <summary>
        /// Example: values ["gzip", " identity "] give an empty list, because the trimmed second
        /// value equals "identity". The comparison is case-sensitive, so "IDENTITY" is kept.
        /// </summary>
        public static List<string> getAcceptEncodings(Dictionary<string, List<string>> headers)
        {
            var acceptEncodingsList = getAssociationHeaderValues(headers, HttpHeaders.ACCEPT_ENCODING);

            foreach (var acceptEncoding in acceptEncodingsList)
            {
                var acceptEncodingNew = acceptEncoding.Trim();
                if ("" == acceptEncodingNew || "identity" == acceptEncodingNew)
                {
                    return new List<string>();
                }
            }

            // With no empty or identity value, the stored list itself is returned.
            return acceptEncodingsList;
        }
        //消除headers中value为null的键值对。
        public static Dictionary<string, List<string>> toHeaderNameAndValueListMap(Dictionary<string, string> headers)
        {
            // The capacity of 100 only presizes the dictionary. Keys keep their casing and are not
            // merged. Each non-null value, including an empty string, becomes a one-element list.
            var requestHeaders = new Dictionary<string, List<string>>(100);
            if (headers == null || headers.Count <= 0)
            {
                return requestHeaders;
            }
            foreach (var keyValuePair in headers)
            {
                if (keyValuePair.Value != null)
                {
                    List<string> values = new List<string>()
                    {
                        keyValuePair.Value
                    };
                    requestHeaders.Add(keyValuePair.Key, values);
                }
            }
            return requestHeaders;
        }

        /// <summary>
        /// Null or ORIGINAL returns the very dictionary passed in, so later edits to either show in
        /// both. LOWER_CASE merges keys by lower case. Any other type also applies canonical
        /// casing.
        /// </summary>
        public static Dictionary<string, List<string>> toHeaderNameAndValueListMap(Dictionary<string, List<string>> headers, HttpHeaderNameTypeEnum httpHeaderNameTypeEnum)
        {
            var requestHeaders = headers;
            // These are comparisons with the enum's static instances, not with the type strings
            // that toHeaderName compares.
            if (httpHeaderNameTypeEnum != null && httpHeaderNameTypeEnum != HttpHeaderNameTypeEnum.ORIGINAL)
            {
                if (httpHeaderNameTypeEnum == HttpHeaderNameTypeEnum.LOWER_CASE)
                {
                    requestHeaders = toLowerCaseHeaders(headers);
                }
                else
                {
                    requestHeaders = toCommonOrLowerCaseHeaders(headers);
                }
            }
            return requestHeaders;
        }

        /// <summary>
        /// Works in three passes. First it merges keys by lower case into deduplicated lists, with
        /// list values added item by item. Then it trims single-value headers to their last value.
        /// Last, it removes Accept-Encoding when any of its values is empty or identity. A value
        /// that is neither a string nor a List&lt;String&gt; leaves an empty list under its key.
        /// </summary>
        public static Dictionary<string, List<string>> toLowerCaseHeaders<T>(Dictionary<string, T> headers)
        {
            var requestHeaders = new Dictionary<string, List<string>>(100);
            if (headers == null || headers.Count <= 0)
            {
                return requestHeaders;
            }
            //把requestHeaders里面的所有value都转换成List<String>类型，便于统一操作。
            foreach (var keyValuePair in headers)
            {
                //keyValues中的键先全部转换为小写字母，然后放入requestHeaders中.
                var keyValuesKey = keyValuePair.Key.ToLower();
                //如果LowerCaseHeaders中已存在同名header的值，则取出已存在header的值进行后续操作。
                List<string> tempValueList;
                // On a miss TryGetValue sets the out variable to null, so the null check below is
                // what creates the entry.
                requestHeaders.TryGetValue(keyValuesKey, out tempValueList);
                if (tempValueList == null)
                {
                    tempValueList = new List<string>();
                    requestHeaders.Add(keyValuesKey, tempValueList);
                }
                //判断并把keyValuePair.Value转换成List<String>类型
                if (keyValuePair.Value is String)
                {
                    // Duplicates are skipped, so two casings of the same header with equal values
                    // give one entry; order is first appearance in enumeration.
                    var strValuesValue = keyValuePair.Value.ToString();
                    if (!tempValueList.Contains(strValuesValue))
                    {
                        tempValueList.Add(strValuesValue);
                    }

                }
                if (keyValuePair.Value is List<String>)
                {
                    foreach (var listValuesValue in keyValuePair.Value as List<String>)
                    {
                        if (!tempValueList.Contains(listValuesValue))
                        {
                            tempValueList.Add(listValuesValue);
                        }
                    }
                }
            }
            //根据HTTP请求头的规范，对多值请求头与单值请求头分别进行处理
            foreach (var keyValuePair in requestHeaders)
            {
                var headerValues = keyValuePair.Value;
                int valuesSize = headerValues == null ? -1 : headerValues.Count;
                // Example: {"X-A": "1", "x-a": "2"} first becomes "x-a" → ["1", "2"]. If "x-a"
                // were in the single-value set, it would keep only ["2"], the last value
                // collected. The list is changed in place, which is allowed because the dictionary
                // itself is not modified during this loop.
                if (SINGLE_VALUE_HEADER_SET.Contains(keyValuePair.Key) && valuesSize > 1)
                {
                    //取值最后一个，清空其他的，只保留取值最后一个，符合约定的http协议。
                    var lastValue = headerValues.LastOrDefault();
                    headerValues.Clear();
                    headerValues.Add(lastValue);
                }
            }
            //最后处理accept-encoding: 它的相关请求头逻辑
            List<String> acceptEncodingsList;
            // The key is looked up in lower case because the first pass stored every key that way.
            // The whole entry is removed rather than just emptied.
            requestHeaders.TryGetValue(HttpHeaders.ACCEPT_ENCODING.ToLower(), out acceptEncodingsList);
            int size = acceptEncodingsList == null ? -1 : acceptEncodingsList.Count;
            for (int i = 0; i < size; ++i)
            {
                var acceptEncodingNew = acceptEncodingsList[i].Trim();
                if ("" == acceptEncodingNew || "identity" == acceptEncodingNew)
                {
                    //list 为空，即remove的含义。
                    requestHeaders.Remove(HttpHeaders.ACCEPT_ENCODING.ToLower());
                    break;
                }
            }
            return requestHeaders;
        }

        /// <summary>
        /// Every output key lower-cases back to its input key, and the input keys are already
        /// distinct in lower case. So Add never meets a duplicate here.
        /// </summary>
        public static Dictionary<string, List<string>> toCommonOrLowerCaseHeaders<T>(Dictionary<string, T> headers)
        {
            Dictionary<string, List<string>> headersLowerCaseValues = toLowerCaseHeaders(headers);
            Dictionary<string, List<string>> headersCommonHeaderNames = new Dictionary<string, List<string>>();
            foreach (var keyValuePair in headersLowerCaseValues)
            {
                //keyValues中的键全部小写字母
                var otherHeaderNameKey = keyValuePair.Key;
                //如果是通用请求头 的小写字母，转换为通用请求头标准形式
                var commonHeaderNameKey = toCommonOrLowerCaseHeaderName(otherHeaderNameKey);
                headersCommonHeaderNames.Add(commonHeaderNameKey, keyValuePair.Value);
            }
            return headersCommonHeaderNames;
        }

        /// 单值HTTP请求头“优先使用最后一个出现的HTTP请求头中的值
        public static Dictionary<string, string> toSingleValueHeaders<T>(Dictionary<string, T> headers)
        {
            // Keys keep their original casing and are not merged. A string value is copied, a
            // List<String> gives its last element, and empty lists, null values and other types
            // are dropped.
            Dictionary<string, string> headersResult = new Dictionary<string, string>();
            if (headers == null || headers.Count <= 0)
            {
                return headersResult;
            }
            foreach (var keyValuePair in headers)
            {
                if (keyValuePair.Value is string)
                {
                    // Keys come from one dictionary and so are unique, which keeps this Add from
                    // throwing.
                    headersResult.Add(keyValuePair.Key, keyValuePair.Value as string);
                }
                else if (keyValuePair.Value is List<String>)
                {
                    List<string> multiValueList = keyValuePair.Value as List<String>;
                    int size = multiValueList == null ? -1 : multiValueList.Count;
                    if (size >= 1)
                    {
                        headersResult.Add(keyValuePair.Key, multiValueList[size - 1]);
                    }
                }
            }
            return headersResult;
        }

        /// <summary>
        /// Runs the lower-case merge, with single-value trimming and Accept-Encoding removal, and
        /// then takes each list's last value. Keys whose lists ended up empty, such as those built
        /// from unsupported value types, are dropped.
        /// </summary>
        public static Dictionary<string, string> toSingleValueLowerCaseHeaders<T>(Dictionary<string, T> headers)
        {
            Dictionary<string, List<string>> headerMap = toLowerCaseHeaders(headers);
            Dictionary<string, string> headerSingleValueMap = new Dictionary<string, string>();
            if (headerMap == null || headerMap.Count <= 0)
            {
                return headerSingleValueMap;
            }
            foreach (var keyValuePair in headerMap)
            {
                var multiValueList = keyValuePair.Value;
                int size = multiValueList == null ? -1 : multiValueList.Count;
                if (size >= 1)
                {
                    // For a multi-value header like Cookie, only its last collected value survives
                    // here.
                    headerSingleValueMap.Add(keyValuePair.Key, multiValueList[size - 1]);
                }
            }

            return headerSingleValueMap;
        }

        /// <summary>
        /// Example: {"X-A": ["1", "2"]} merges to "x-a" → "2", and the key is then given canonical
        /// casing if HttpHeaders defines it. The Add cannot collide, for the same reason as in
        /// toCommonOrLowerCaseHeaders.
        /// </summary>
        public static Dictionary<string, string> toSingleValueCommonOrLowerCaseHeaders<T>(Dictionary<string, T> headers)
        {
            //先全部转换为小写字母进行后续操作
            Dictionary<string, string> headerSingleValuesLowerCase = toSingleValueLowerCaseHeaders(headers);

            //把键名转换成通用请求头形式
            Dictionary<string, string> headerSingleValueCommonHeaderName = new Dictionary<string, string>();
            foreach (var keyValuePair in headerSingleValuesLowerCase)
            {
                //keyValues中的键全部小写字母
                var otherHeaderNameKey = keyValuePair.Key;
                //如果是通用请求头 的小写字母，转换为通用请求头标准形式
                var commonHeaderNameKey = toCommonOrLowerCaseHeaderName(otherHeaderNameKey);
                headerSingleValueCommonHeaderName.Add(commonHeaderNameKey, keyValuePair.Value);
            }
            return headerSingleValueCommonHeaderName;
        }

        /// <summary>
        /// Example: "Text/HTML; charset=UTF-8" gives "text/html". Null, empty or blank input gives
        /// "" rather than null.
        /// </summary>
        public static String getContentTypeMime(String contentType)
        {
            if (String.IsNullOrWhiteSpace(contentType))
            {
                return "";
            }
            // Everything from the first ';' on, the parameters, is cut before trimming and
            // lower-casing.
            int index = contentType.IndexOf(';');
            if (index >= 0)
            {
                contentType = contentType.Substring(0, index);
            }
            return contentType.Trim().ToLower();
        }
        /// <summary>
        /// Only the last value is used, matching how single-value headers are collapsed elsewhere.
        /// A null or empty list, or a null last element, gives "".
        /// </summary>
        public static String getContentTypeMime(List<string> contentTypeList)
        {
            //只取 content-type 的最后一个值
            return getContentTypeMime(contentTypeList == null || contentTypeList.Count <= 0 ? "" : contentTypeList[contentTypeList.Count - 1]);
        }

        /// <summary>
        /// Returns the text after the first "=" that follows "charset" (case-insensitive search),
        /// trimmed and lower-cased, e.g. "text/html; charset=UTF-8; q=1" gives "utf-8". Null or
        /// blank input, no "charset", or no "=" after it gives null; an empty value gives "".
        /// </summary>
        public static String getCharset(String contentType)
        {
            String charset = null;
            if (contentType == null || "".Equals(contentType.Trim()))
            {
                return charset;
            }
            // The search is case-insensitive over the whole string, so "charset" is found wherever
            // it first appears.
            int start = contentType.ToLower().IndexOf("charset");
            if (start > -1)
            {
                start = contentType.ToLower().IndexOf("=", start);
                if (start > -1)
                {
                    start++;
                }
            }
            if (start > -1)
            {
                // The end is the first ";" found from three characters past the value start (or
                // from the end of a shorter string). A space is looked for only when no such ";"
                // exists; otherwise the value runs to the end of the string.
                int end = contentType.IndexOf(";", Math.Min(start + 3, contentType.Length));
                if (end <= -1)
                {
                    end = contentType.IndexOf(" ", Math.Min(start + 3, contentType.Length));
                    if (end <= -1)
                    {
                        end = contentType.Length;
                    }
                }
                // Trace: "text/plain;charset=utf-8" finds "charset" at 11 and "=" at 18, so start
                // is 19. No ';' or space follows, so end is the length, 24, and the result is
                // "utf-8".
                charset = contentType.Substring(start, end - start).Trim().ToLower();
            }
            return charset;
        }
    }

    /// <summary>
    /// HTTP请求类
    /// </summary>
    public class HttpRequest
    {
        private String url;  //绝对url

        /// <summary>
        /// getMethod can overwrite this field with "POST" when a body or form items are present,
        /// and replaces null with "GET".
        /// </summary>
        private String method = "GET";

        //建立连接超时时间；
        private int connectTimeout;
        //读响应数据超时时间；
        private int readTimeout;
        //写请求数据超时时间；
        private int writeTimeout;

        //chunked transfer Transfer-Encoding 功能
        //chunked： chunked transfer，分段发送数据. -1 表示当作不存在处理
        private int chunkedStreamingMode = -1;
        //固定长度
        private int fixedLengthStreamingMode = -1;

        private bool redirectsEnabled = true;//请求自动完成重定向
        private bool circularRedirectsAllowed = true;//是否允许自动重定向

        /// <summary>
        /// These four flags are only stored and written out by toJsonString. Nothing shown here
        /// acts on them.
        /// </summary>
        private bool doInput = true;
        private bool doOutput = false;
        private bool useCaches = false;
        private bool allowUserInteraction = true;
        /// <summary>
        /// Starts empty; getHeaderNameType replaces any string that does not resolve to a
        /// HttpHeaderNameTypeEnum with ORIGINAL's type string.
        /// </summary>
        private String headerNameType = "";
        /// <summary>
        /// The request's own headers. Keys are matched by exact case, so "Accept" and "accept" can
        /// both exist. This instance is never replaced: setHeaders refills it, so references from
        /// getHeaders stay live.
        /// </summary>
        private Dictionary<string, List<string>> headers = new Dictionary<string, List<string>>();
        //如果需要以二进制的形式把请求内容传给一个http请求，那么把formItems留空，填写requestBody即可。
        private TypeNameValue requestBody;
        /// <summary>
        /// Only setFormItems replaces this list, and only with a non-empty one, so getFormItems
        /// never returns null.
        /// </summary>
        private List<TypeNameValue> formItems = new List<TypeNameValue>();
        /// <summary>
        /// Stored and serialized as a plain string; no member of this class reads its value.
        /// </summary>
        String expectReturnType = "urlOnly";
        private String returnFilePath = null;

        //响应端设置的头。
        private Dictionary<string, List<string>> requestHeaders = new Dictionary<string, List<string>>();

        public HttpRequest()
        {
        }
        public HttpRequest(String url)
        {
            this.url = url;
        }

        /// <summary>
        /// Adds each non-empty value under its exact key, skipping a value the key already holds.
        /// Unlike addHeader, this never stores null, "" or a duplicate.
        /// </summary>
        public void addHeaders(Dictionary<string, string> headers)
        {
            if (headers == null || headers.Count <= 0)
            {
                return;
            }
            foreach (KeyValuePair<string, string> kvp in headers)
            {
                var key = kvp.Key;
                if (kvp.Value == null || kvp.Value == "")
                {
                    continue;
                }
                List<string> values;
                // A missing key gets a new list, so later adds under the same exact key extend it.
                if (!this.headers.TryGetValue(key, out values))
                {
                    values = new List<string>();
                    this.headers.Add(key, values);
                }
                if (!values.Contains(kvp.Value))
                {
                    values.Add(kvp.Value);
                }
            }
        }

        //替换方式添加请求头：如果已经存在，则替换全部值。
        public void replaceHeader(String name, String value)
        {
            // An existing list is cleared and reused rather than replaced, so lists already
            // obtained through getHeaders or getAssociationHeaderValues see the new single value.
            // A null value is stored as given.
            List<string> values;
            if (!headers.TryGetValue(name, out values))
            {
                values = new List<string>();
                headers.Add(name, values);
            }
            else
            {
                values.Clear();
            }
            values.Add(value);
        }

        /// <summary>
        /// Appends with no checks, so duplicates, null and "" all end up in the list.
        /// </summary>
        public void addHeader(String name, String value)
        {
            List<string> values;
            if (!headers.TryGetValue(name, out values))
            {
                values = new List<string>();
                headers.Add(name, values);
            }
            values.Add(value);
        }

        //仅当请求头还没有值时添加。
        public bool addHeaderIfAbsent(String name, String value)
        {
            // The key is matched by exact case, so a value under "content-type" does not stop one
            // under "Content-Type". A missing key is created even before the emptiness check.
            List<string> values;
            if (!headers.TryGetValue(name, out values))
            {
                values = new List<string>();
                headers.Add(name, values);
            }
            // An existing key whose list is empty counts as absent and takes the value.
            if (values.Count <= 0)
            {
                values.Add(value);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The "X-Request-ID" lookup is case-insensitive. The last value is returned, or null when
        /// there is none.
        /// </summary>
        public string getRequestId()
        {
            List<string> headerRequestIdValue = HttpHeaderUtil.getAssociationHeaderValues((this.getHeaders()), "X-Request-ID");
            int headerRequestIdValueSize = (headerRequestIdValue == null ? -1 : headerRequestIdValue.Count);
            if (headerRequestIdValueSize > 0)
            {
                // getAssociationHeaderValues never returns null, so the size is never -1 here.
                // Zero values means null.
                return headerRequestIdValue[headerRequestIdValueSize - 1];
            }
            return null;
        }
        /// <summary>
        /// Same as the overload above, but the header name comes from the caller.
        /// </summary>
        public string getRequestId(string requestIdHeaderName)
        {
            List<string> headerRequestIdValue = HttpHeaderUtil.getAssociationHeaderValues((this.getHeaders()), requestIdHeaderName);
            int headerRequestIdValueSize = (headerRequestIdValue == null ? -1 : headerRequestIdValue.Count);
            if (headerRequestIdValueSize > 0)
            {
                return headerRequestIdValue[headerRequestIdValueSize - 1];
            }
            return null;
        }
        public string getUserAgent()
        {
            List<string> userAgentValue = HttpHeaderUtil.getAssociationHeaderValues((this.getHeaders()), HttpHeaders.USER_AGENT);
            int userAgentValueSize = (userAgentValue == null ? -1 : userAgentValue.Count);
            if (userAgentValueSize > 0)
            {
                return userAgentValue[userAgentValueSize - 1];
            }
            return null;
        }
        /// <summary>
        /// Returns the last raw value, parameters included, such as "text/html; charset=UTF-8". Use
        /// getContentTypeMime or getCharset to split it.
        /// </summary>
        public string getContentType()
        {
            var contentTypeValue = HttpHeaderUtil.getAssociationHeaderValues(headers, HttpHeaders.CONTENT_TYPE);
            // With no Content-Type header at all, the default comes from
            // HttpFormEnctypeEnum.APPLICATION rather than null.
            if (contentTypeValue == null || contentTypeValue.Count == 0)
            {
                //default value
                return HttpFormEnctypeEnum.APPLICATION.getMime();
            }
            int contentTypeValueSize = (contentTypeValue == null ? -1 : contentTypeValue.Count);
            if (contentTypeValueSize > 0)
            {
                return contentTypeValue[contentTypeValueSize - 1];
            }
            return null;
        }

        /// <summary>
        /// Last Content-Encoding value found case-insensitively, or null.
        /// </summary>
        public string getContentEncoding()
        {
            List<string> headerContentEncodingValue = HttpHeaderUtil.getAssociationHeaderValues(this.getHeaders(), HttpHeaders.CONTENT_ENCODING);
            int headerContentEncodingValueSize = (headerContentEncodingValue == null ? -1 : headerContentEncodingValue.Count);
            if (headerContentEncodingValueSize > 0)
            {
                return headerContentEncodingValue[headerContentEncodingValueSize - 1];
            }
            return null;
        }

        public List<string> getAcceptEncodings()
        {
            // Returns an empty list when any value is blank or identity; otherwise it returns the
            // header's own list, not a copy.
            return HttpHeaderUtil.getAcceptEncodings(this.getHeaders());
        }

        /// <summary>
        /// Null or empty input, or the dictionary already held, is ignored and the current
        /// dictionary kept. Otherwise the old dictionary is cleared, which any caller still holding
        /// it will see, and the given one is adopted by reference.
        /// </summary>
        public void setRequestHeaders(Dictionary<string, List<string>> requestHeaders)
        {
            if (requestHeaders != null && requestHeaders.Count > 0 && requestHeaders != this.requestHeaders)
            {
                this.requestHeaders.Clear();
                this.requestHeaders = requestHeaders;
            }
        }
        public String getUrl()
        {
            return url;
        }
        public void setUrl(String url)
        {
            this.url = url;
        }
        /// <summary>
        /// Reading the method can change it. Any method other than exactly "POST" becomes "POST"
        /// and is stored as such when a request body or at least one form item exists. Example:
        /// "PUT" or "post" with a body reads back as "POST".
        /// </summary>
        public String getMethod()
        {
            var itemsValueSize = (getFormItems() == null ? -1 : getFormItems().Count);
            // This is case-sensitive string equality, so lower-case "post" is also overwritten.
            if ("POST" != this.method)
            {
                if (getRequestBody() != null || itemsValueSize >= 1)
                {
                    method = "POST";
                }
            }
            // A method set to null reads as "GET" when there is no body and no form items.
            if (method == null)
            {
                method = "GET";
            }
            return method;
        }
        public void setMethod(String method)
        {
            this.method = method;
        }
        public int getConnectTimeout()
        {
            return connectTimeout;
        }
        public void setConnectTimeout(int connectTimeout)
        {
            this.connectTimeout = connectTimeout;
        }
        public int getReadTimeout()
        {
            return readTimeout;
        }
        public void setReadTimeout(int readTimeout)
        {
            this.readTimeout = readTimeout;
        }
        public int getWriteTimeout()
        {
            return writeTimeout;
        }
        public void setWriteTimeout(int writeTimeout)
        {
            this.writeTimeout = writeTimeout;
        }
        public int getChunkedStreamingMode()
        {
            return chunkedStreamingMode;
        }
        public void setChunkedStreamingMode(int chunkedStreamingMode)
        {
            this.chunkedStreamingMode = chunkedStreamingMode;
        }
        public int getFixedLengthStreamingMode()
        {
            return fixedLengthStreamingMode;
        }
        public void setFixedLengthStreamingMode(int fixedLengthStreamingMode)
        {
            this.fixedLengthStreamingMode = fixedLengthStreamingMode;
        }
        public bool isRedirectsEnabled()
        {
            return redirectsEnabled;
        }
        public void setRedirectsEnabled(bool redirectsEnabled)
        {
            this.redirectsEnabled = redirectsEnabled;
        }
        public bool isCircularRedirectsAllowed()
        {
            return circularRedirectsAllowed;
        }
        public void setCircularRedirectsAllowed(bool circularRedirectsAllowed)
        {
            this.circularRedirectsAllowed = circularRedirectsAllowed;
        }
        public bool isDoInput()
        {
            return doInput;
        }
        public void setDoInput(bool doInput)
        {
            this.doInput = doInput;
        }
        public bool isDoOutput()
        {
            return doOutput;
        }
        public void setDoOutput(bool doOutput)
        {
            this.doOutput = doOutput;
        }
        public bool isUseCaches()
        {
            return useCaches;
        }
        public void setUseCaches(bool useCaches)
        {
            this.useCaches = useCaches;
        }
        public bool isAllowUserInteraction()
        {
            return allowUserInteraction;
        }
        public void setAllowUserInteraction(bool allowUserInteraction)
        {
            this.allowUserInteraction = allowUserInteraction;
        }
        /// <summary>
        /// The getter normalizes as well as reads: an unresolvable stored string is replaced with
        /// ORIGINAL's type string and kept.
        /// </summary>
        public String getHeaderNameType()
        {
            //请求头键名字符串 类型（三种类型：通用请求头 标准形式，小写字母形式,不转化）
            if (HttpHeaderNameTypeEnum.toHttpHeaderNameTypeEnum(headerNameType, null) == null)
            {
                headerNameType = HttpHeaderNameTypeEnum.ORIGINAL.getHeaderNameType();
            }
            return headerNameType;
        }
        public void setHeaderNameType(String headerNameType)
        {
            // ORIGINAL is passed as the fallback, so an unknown or null name is stored as
            // ORIGINAL's type string.
            HttpHeaderNameTypeEnum headerNameTypeEnum = HttpHeaderNameTypeEnum.toHttpHeaderNameTypeEnum(headerNameType, HttpHeaderNameTypeEnum.ORIGINAL);
            this.headerNameType = headerNameTypeEnum.getHeaderNameType();
        }
        //期望返回类型的字符串表达方式
        public String getExpectReturnType()
        {
            return expectReturnType;
        }
        public void setExpectReturnType(String expectReturnType)
        {
            this.expectReturnType = expectReturnType;
        }
        public String getReturnFilePath()
        {
            return returnFilePath;
        }
        public void setReturnFilePath(String returnFilePath)
        {
            this.returnFilePath = returnFilePath;
        }
        public Dictionary<string, List<string>> getHeaders()
        {
            return headers;
        }
        /// <summary>
        /// Replaces the headers by copying them into the existing dictionary. The caller's lists
        /// are not shared, and their values are deduplicated per key.
        /// </summary>
        public void setHeaders(Dictionary<string, List<string>> headers)
        {
            // The clear happens before the copy, so passing the dictionary that getHeaders returns
            // empties it and leaves no headers.
            this.headers.Clear();
            if (headers == null || headers.Count <= 0)
            {
                return;
            }
            //添加的情况下，重复添加就跳过
            foreach (KeyValuePair<string, List<string>> kvp in headers)
            {
                var key = kvp.Key;
                // Null or empty lists are skipped, so their keys do not appear at all.
                if (kvp.Value == null || kvp.Value.Count <= 0)
                {
                    continue;
                }
                List<string> values;
                if (!this.headers.TryGetValue(key, out values))
                {
                    values = new List<string>();
                    this.headers.Add(key, values);
                }
                // Contains also matches null, so at most one null per key is kept.
                foreach (var value in kvp.Value)
                {
                    if (!values.Contains(value))
                    {
                        values.Add(value);
                    }
                }
            }
        }
        public TypeNameValue getRequestBody()
        {
            return requestBody;
        }
        public void setRequestBody(TypeNameValue requestBody)
        {
            this.requestBody = requestBody;
        }
        public List<TypeNameValue> getFormItems()
        {
            return formItems;
        }
        /// <summary>
        /// Null or empty input, or the list already held, is ignored, so this setter cannot empty
        /// the list. Otherwise the old list is cleared and the caller's list is kept by reference.
        /// </summary>
        public void setFormItems(List<TypeNameValue> formItems)
        {
            if (formItems != null && formItems.Count > 0 && formItems != this.formItems)
            {
                this.formItems.Clear();
                this.formItems = formItems;
            }
        }

        public Dictionary<string, List<string>> getRequestHeaders()
        {
            return requestHeaders;
        }

        /// <summary>
        /// Calls getMethod first, which may turn the stored method into "POST". requestHeaders is
        /// not written. JToken.ToString gives indented JSON.
        /// </summary>
        public string toJsonString()
        {
            JObject valueObj = new JObject();
            //url
            valueObj["url"] = getUrl();
            valueObj["method"] = getMethod();
            valueObj["connectTimeout"] = getConnectTimeout();
            valueObj["readTimeout"] = getReadTimeout();
            valueObj["writeTimeout"] = getWriteTimeout();
            valueObj["chunkedStreamingMode"] = getChunkedStreamingMode();
            valueObj["fixedLengthStreamingMode"] = getFixedLengthStreamingMode();
            valueObj["redirectsEnabled"] = isRedirectsEnabled();
            valueObj["circularRedirectsAllowed"] = isCircularRedirectsAllowed();
            valueObj["doInput"] = isDoInput();
            valueObj["doOutput"] = isDoOutput();
            valueObj["useCaches"] = isUseCaches();
            valueObj["allowUserInteraction"] = isAllowUserInteraction();
            Dictionary<string, List<string>> headers = getHeaders();
            int headersSize = (headers == null ? -1 : headers.Count);
            // The "headers" property is left out entirely when there are no headers. A key whose
            // list is empty is left out of the object.
            if (headersSize >= 1)
            {
                JObject jObject = new JObject();
                foreach (KeyValuePair<string, List<string>> kvp in headers)
                {
                    var values = kvp.Value;
                    int valuesSize = values == null ? -1 : values.Count;
                    if (valuesSize > 0)
                    {
                        JArray arrValues = new JArray();
                        foreach (string value in values)
                        {
                            arrValues.Add(value);
                        }
                        jObject[kvp.Key] = arrValues;
                    }
                }
                valueObj["headers"] = jObject;
            }

            //requestbody:TypeNameValue类型
            TypeNameValue requestBody = getRequestBody();
            // A missing body, or one whose value is exactly "", is written as JSON null. A body
            // with a null value takes the else branch and writes the object with a null "value".
            if (requestBody == null || requestBody.getValue() == "")
            {
                valueObj["requestBody"] = null;
            }
            else
            {
                string itemTypeValue = requestBody.getType();
                string itemNameValue = requestBody.getName();
                string itemValue = requestBody.getValue();
                JObject obj = new JObject();
                obj["type"] = itemTypeValue;
                obj["name"] = itemNameValue;
                obj["value"] = itemValue;
                valueObj["requestBody"] = obj;
            }

            //formItems:List<TypeNameValue>类型
            var itemsValue = getFormItems();
            int itemsValueSize = (itemsValue == null ? -1 : itemsValue.Count);
            // "formItems" is left out when the list is empty. Items whose value is null are
            // skipped, so the array can be shorter than the list.
            if (itemsValueSize >= 1)
            {
                JArray jArray = new JArray();
                foreach (TypeNameValue item in itemsValue)
                {
                    string itemTypeValue = item.getType();
                    string itemNameValue = item.getName();
                    string itemValue = item.getValue();
                    if (itemValue != null)
                    {
                        JObject obj = new JObject();
                        obj["type"] = itemTypeValue;
                        obj["name"] = itemNameValue;
                        obj["value"] = itemValue;
                        jArray.Add(obj);
                    }
                }
                valueObj["formItems"] = jArray;
            }

            //expectReturnType:字符串类型
            valueObj["expectReturnType"] = getExpectReturnType();

            //returnFilePath:字符串类型
            valueObj["returnFilePath"] = getReturnFilePath();

            // The url, method, expectReturnType and returnFilePath properties are always present,
            // with JSON null where the value is null.
            return valueObj.ToString();
        }

    }
}
