/*
 * Collects the settings of one backend request and turns them into JSON with toJsonString. These
 * settings are service and business codes, diagnostic metadata, timeouts, configs, URL parameters,
 * multi-valued headers, and either a body or form items. Callers fill an instance through setters
 * and the add methods, then serialize it. getRequestType and getMethod work out and store the
 * request type and method from whether a body or form items exist, so reading them changes the
 * instance. setConfigs, setUrlParameters and setFormItems take over the caller's collection, while
 * setHeaders copies values. The timestamp is taken once, when the instance is built.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace 联网
{
    public class DosHttpRequest
    {

        /// <summary>
        /// No setter exists, so this keeps the DosClientUrlConverter value read when the instance
        /// was created.
        /// </summary>
        String diagnosticOnlineUrlFeature = DosClientUrlConverter.DIAGNOSTIC_ONLINE_URL_FEATURE;
        String method = "GET";        //GET, POST（所有请求都是用POST,这是后台maas的统一要求）
        /// <summary>
        /// Both timeouts stay -1 until set and are written to the JSON unchanged; nothing in this
        /// class reads them.
        /// </summary>
        int connectTimeout = -1;
        int readTimeout = -1;
        String serviceCode;
        String bizCode;
        String serviceVersion;
        String urlRelatviePath = "";
        String diagnosticSoftCodes = DosClientUrlConverter.DIAGNOSTIC_SOFT_CODES_DEFAULT;
        String diagnosticSoftVersions = DosClientUrlConverter.DIAGNOSTIC_SOFT_VERSIONS_DEFAULT;
        String vin = DosClientUrlConverter.VIN_DEFAULT;
        /// <summary>
        /// Taken once per instance at construction, so two requests built in the same millisecond
        /// get the same value unless setTimestamp is called.
        /// </summary>
        String timestamp = getTimeStamp();

        Dictionary<String, String> configs = new Dictionary<String, String>();

        /// <summary>
        /// A list rather than a dictionary, so one name can appear several times and insertion
        /// order is kept for serialization.
        /// </summary>
        List<KeyValuePair<String, String>> urlParameters = new List<KeyValuePair<String, String>>();

        /// <summary>
        /// Each header name maps to its values in insertion order; addHeader, addHeaders and
        /// setHeaders skip a value already in that name's list.
        /// </summary>
        Dictionary<String, List<String>> headers = new Dictionary<String, List<String>>();

        /// <summary>
        /// getRequestType overwrites this whenever a body with a value or any form item exists, so
        /// setRequestType only decides the type of requests that have neither.
        /// </summary>
        String requestType = TypeNameValue.getRequestType(DosHttpRequestTypeEnum.DosUrlWebView);//动态改变
        TypeNameValue requestBody;//最高优先级.

        List<TypeNameValue> formItems = new List<TypeNameValue>();//次高优先级

        String expectReturnType = HttpReturnTypeEnum.TEXT.getHttpReturnType();

        String returnFilePath;

        //文件下载的文件存放路径正则表达式
        public static String RETURN_FILE_PATH_REGEX = @"[A-Za-z0-9\.\-\_\/\~@#\$%\^\&\(\)\+\{\}\<\>\`\=\[\]\;\']+";

        /// <summary>
        /// Every instance starts with Accept-Encoding: gzip; setHeaders removes it, because it
        /// clears the map before copying.
        /// </summary>
        public DosHttpRequest()
        {
            List<String> acceptEncodingValues = new List<String>();
            acceptEncodingValues.Add("gzip");
            headers.Add("Accept-Encoding", acceptEncodingValues);
        }

        /// <summary>
        /// Chains to the parameterless constructor so the gzip header is present here too.
        /// </summary>
        public DosHttpRequest(String serviceCode, String bizCode, String serviceVersion)
            : this()
        {

            this.serviceCode = serviceCode;
            this.bizCode = bizCode;
            this.serviceVersion = serviceVersion;
        }

        public String getDiagnosticOnlineUrlFeature()
        {
            return diagnosticOnlineUrlFeature;
        }

        public String getMethod()
        {


            int formItemsSize = getFormItems() == null ? -1 : getFormItems().Count;
            if (!"POST".Equals(method))
            {
                // For any requestType string at least one of the two inequality tests holds, so
                // this branch runs whenever method is not "POST"; after setMethod("GET") the first
                // call stores and returns "POST". Calling getRequestType here also rewrites the
                // stored request type.
                if ((getRequestBody() != null || formItemsSize >= 1) || !"FormPost".Equals(getRequestType()) || !"BodyPost".Equals(getRequestType()))
                {
                    //服务器端只接收post请求，所以强制为post方式
                    method = "POST";
                }
            }
            if (null == method)
            {
                method = "GET";
            }
            return method;
        }
        /// <summary>
        /// The value is only a starting point: getMethod replaces anything other than "POST".
        /// </summary>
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

        public String getServiceCode()
        {
            return serviceCode;
        }

        public void setServiceCode(String serviceCode)
        {
            this.serviceCode = serviceCode;
        }

        public String getBizCode()
        {
            return bizCode;
        }

        public void setBizCode(String bizCode)
        {
            this.bizCode = bizCode;
        }

        public String getServiceVersion()
        {
            return serviceVersion;
        }

        public void setServiceVersion(String serviceVersion)
        {
            this.serviceVersion = serviceVersion;
        }

        public String getUrlRelatviePath()
        {
            return urlRelatviePath;
        }

        public void setUrlRelatviePath(String urlRelatviePath)
        {
            this.urlRelatviePath = urlRelatviePath;
        }

        public String getDiagnosticSoftCodes()
        {
            return diagnosticSoftCodes;
        }

        public void setDiagnosticSoftCodes(String diagnosticSoftCodes)
        {
            this.diagnosticSoftCodes = diagnosticSoftCodes;
        }

        public String getDiagnosticSoftVersions()
        {
            return diagnosticSoftVersions;
        }

        public void setDiagnosticSoftVersions(String diagnosticSoftVersions)
        {
            this.diagnosticSoftVersions = diagnosticSoftVersions;
        }

        public String getVin()
        {
            return vin;
        }

        public void setVin(String vin)
        {
            this.vin = vin;
        }

        public String getTimestamp()
        {
            return timestamp;
        }

        public void setTimestamp(String timestamp)
        {
            this.timestamp = timestamp;
        }

        /// <summary>
        /// Picks the type by priority and stores it. A body with a non-null value gives "BodyPost",
        /// otherwise one or more form items give "FormPost", otherwise an empty stored type becomes
        /// "urlJava". Any other stored value, null included, is returned unchanged.
        /// </summary>
        public String getRequestType()
        {
            if (requestBody != null && requestBody.getValue() != null)
            {
                // Because the result is written back, removing the body later does not undo
                // "BodyPost"; the stored type stays until setRequestType is called or form items
                // make it "FormPost".
                requestType = "BodyPost";
            }
            else if (formItems != null && formItems.Count >= 1)
            {
                requestType = "FormPost";
            }
            else if (requestType == "")
            {
                requestType = "urlJava";
            }
            return requestType;
        }
        /**
         * 
         * @param requestType DosRequestTypeEnum.requestType
         */
        public void setRequestType(String requestType)
        {
            this.requestType = requestType;
        }

        public TypeNameValue getRequestBody()
        {
            return requestBody;
        }

        public void setRequestBody(TypeNameValue requestBody)
        {
            this.requestBody = requestBody;
        }

        public void setRequestBody(String type, String value)
        {
            // The name is always "requestBody"; with a null value, getRequestType and toJsonString
            // treat the request as having no body.
            this.requestBody = new TypeNameValue(type, "requestBody", value);
        }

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

        public Dictionary<String, String> getConfigs()
        {
            return configs;
        }

        /// <summary>
        /// A null or empty map, or the map already held, is ignored and keeps the current configs.
        /// Otherwise the caller's dictionary becomes the live instance, so later changes on either
        /// side are shared.
        /// </summary>
        public void setConfigs(Dictionary<String, String> configs)
        {
            if (configs != null && configs.Count > 0 && configs != this.configs)
            {
                // Emptying the old dictionary first means any reference obtained earlier from
                // getConfigs now sees it cleared.
                this.configs.Clear();
                this.configs = configs;
            }
        }

        public void addConfig(String name, String value)
        {
            // Dictionary.Add throws on a duplicate or null name, so changing an existing config
            // needs getConfigs()[name] = value.
            configs.Add(name, value);
        }


        public List<KeyValuePair<String, String>> getUrlParameters()
        {
            return urlParameters;
        }

        /// <summary>
        /// The rules match setConfigs. An empty list, or the list already held, leaves the existing
        /// parameters, and any other non-empty list is adopted by reference rather than copied.
        /// </summary>
        public void setUrlParameters(List<KeyValuePair<String, String>> urlParameters)
        {
            if (urlParameters != null && urlParameters.Count > 0 && urlParameters != this.urlParameters)
            {
                // As in setConfigs, the previous list is emptied before it is dropped, which also
                // empties any list obtained earlier from getUrlParameters.
                this.urlParameters.Clear();
                this.urlParameters = urlParameters;
            }
        }

        /**
     * 增加url地址上的参数.<p/>
     * 实质是在url地址上拼接后面的参数: ?name=value
     * 
     * @param name
     * @param value
     */
        public void addUrlParameter(String name, String value)
        {
            // Duplicates are kept, so adding the same name twice yields two entries in the
            // serialized urlParameters array.
            urlParameters.Add(new KeyValuePair<String, String>(name, value));
        }

        public Dictionary<String, List<String>> getHeaders()
        {
            return headers;
        }

        /// <summary>
        /// Unlike setConfigs, this copies. The map is cleared first, even for null or empty input,
        /// and then each name with a non-empty value list gets a new list with repeats dropped;
        /// {"A": ["x","x","y"]} ends up as A holding [x, y].
        /// </summary>
        public void setHeaders(Dictionary<String, List<String>> headers)
        {
            this.headers.Clear();

            if (headers == null || headers.Count <= 0)
            {
                return;
            }
            foreach (KeyValuePair<string, List<string>> header in headers)
            {
                String name = header.Key;
                List<String> values = header.Value;
                if (values != null && values.Count > 0)
                {
                    List<String> list;
                    if (!this.headers.TryGetValue(name, out list))
                    {
                        list = new List<string>();
                        this.headers.Add(name, list);
                    }
                    foreach (String value in values)
                    {
                        if (!list.Contains(value))
                        {
                            list.Add(value);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Merges single values into the current map without clearing it. A null or empty value is
        /// skipped, a new name gets a new list, and a value already held under that name is not
        /// added again.
        /// </summary>
        public void addHeaders(Dictionary<String, String> headers)
        {

            if (headers == null || headers.Count <= 0)
            {
                return;
            }
            foreach (KeyValuePair<String, String> header in headers)
            {
                String name = header.Key;
                if (header.Value != null && header.Value != "")
                {
                    List<String> list;
                    if (!this.headers.TryGetValue(name, out list))
                    {
                        list = new List<String>();
                        this.headers.Add(name, list);
                    }
                    if (!list.Contains(header.Value))
                    {
                        list.Add(header.Value);
                    }
                }

            }
        }

        /**
         * 增加header头.<p/>
         * 拼接到http请求头上.
         * 
         * @param name
         * @param value
         */
        public void addHeader(String name, String value)
        {
            // Unlike addHeaders there is no empty or null check on the value: a null value is
            // stored once like any other, and a null name makes the dictionary throw.
            List<String> values;
            if (!headers.TryGetValue(name, out values))
            {
                values = new List<String>();
                headers.Add(name, values);
            }

            if (!values.Contains(value))
            {
                values.Add(value);
            }
        }

        /**
        * 增加header头.<p/>
        * 如果name已经存在,则不会添加值.<p/>
        * 适用于某些系统参数.不允许用户定制.
        * @param name
        * @param value
        */
        public bool addHeaderIfAbsent(String name, String value)
        {
            // A missing name is first given an empty list, so this one Count test covers both new
            // names and names whose list is empty. Only then is the value stored and true
            // returned; a name that already has any value keeps it and the call returns false.
            List<String> values;
            if (!headers.TryGetValue(name, out values))
            {
                values = new List<String>();
                headers.Add(name, values);
            }
            if (values.Count <= 0)
            {
                values.Add(value);
                return true;
            }
            return false;
        }

        /**
         * 增加或替换header.<p/>
         * 1: 如果name已经存在,则替换头,并设置值.<p/>
         * 2: 如果name不存在,则添加头,并设置值.<p/>
         * @param name
         * @param value
         */
        public void replaceHeader(String name, String value)
        {
            List<String> values;
            if (!headers.TryGetValue(name, out values))
            {
                values = new List<String>();
                headers.Add(name, values);
            }
            else
            {
                // Clearing in place keeps the same list object, so a list obtained earlier from
                // getHeaders sees only the new value afterwards.
                values.Clear();
            }
            values.Add(value);
        }

        public List<TypeNameValue> getFormItems()
        {
            return formItems;
        }

        /// <summary>
        /// An empty or null list, or the list already held, leaves the current items unchanged.
        /// Clearing the form therefore needs getFormItems().Clear().
        /// </summary>
        public void setFormItems(List<TypeNameValue> formItems)
        {
            if (formItems != null && formItems.Count > 0 && formItems != this.formItems)
            {
                // As in setConfigs, the earlier list is emptied before being replaced by the
                // caller's list, which is then shared rather than copied.
                this.formItems.Clear();
                this.formItems = formItems;
            }
        }

        public void addFormItem(TypeNameValue formItem)
        {
            // Items keep insertion order; the first one makes getRequestType return "FormPost"
            // unless a body with a non-null value is set.
            formItems.Add(formItem);
        }

        public void addFormItem(String formItemType, String formItemName, String formItemValue)
        {
            formItems.Add(new TypeNameValue(formItemType, formItemName, formItemValue));
        }

        /// <summary>
        /// The getters run in this order, so the "method" written here is the value getMethod
        /// returns. Empty configs, URL parameter and header collections are left out of the JSON
        /// entirely. A null body is written as an explicit null, any other as a one-element array,
        /// as parseDosRequestJson reads it.
        /// </summary>
        public String toJsonString()
        {

            JObject json = new JObject();
            json["diagnosticOnlineUrlFeature"] = getDiagnosticOnlineUrlFeature();
            json["method"] = getMethod();
            json["connectTimeout"] = getConnectTimeout();
            json["readTimeout"] = getReadTimeout();
            json["serviceCode"] = getServiceCode();
            json["bizCode"] = getBizCode();
            json["serviceVersion"] = getServiceVersion();
            json["urlRelatviePath"] = getUrlRelatviePath();
            json["diagnosticSoftCodes"] = getDiagnosticSoftCodes();
            json["diagnosticSoftVersions"] = getDiagnosticSoftVersions();
            json["vin"] = getVin();
            json["timestamp"] = getTimestamp();

            Dictionary<String, String> configs = getConfigs();
            if (configs != null && configs.Count >= 1)
            {
                JObject configsObject = new JObject();
                foreach (KeyValuePair<String, String> item in configs)
                {
                    configsObject[item.Key] = item.Value;
                }
                json["configs"] = configsObject;
            }

            List<KeyValuePair<String, String>> urlParameters = getUrlParameters();
            if (urlParameters != null && urlParameters.Count >= 1)
            {
                JArray urlParametersObject = new JArray();
                foreach (KeyValuePair<String, String> item in urlParameters)
                {
                    JObject node = new JObject();
                    node["key"] = item.Key;
                    node["value"] = item.Value;
                    urlParametersObject.Add(node);
                }
                json["urlParameters"] = urlParametersObject;
            }


            Dictionary<String, List<String>> headers = getHeaders();
            if (headers != null && headers.Count >= 1)
            {
                JObject headersObject = new JObject();
                foreach (KeyValuePair<String, List<String>> item in headers)
                {
                    List<String> valueList = item.Value;
                    // Names whose value list is empty are left out, but the headers object is
                    // still written, so it appears as {} when every list is empty.
                    if (valueList != null && valueList.Count > 0)
                    {
                        JArray valueArray = new JArray();

                        foreach (String value in valueList)
                        {
                            valueArray.Add(value);
                        }

                        headersObject[item.Key] = valueArray;
                    }
                }
                json["headers"] = headersObject;
            }



            // getRequestType rewrites the stored type, so this reflects the current body and form
            // items rather than the value last passed to setRequestType.
            json["requestType"] = getRequestType();


            TypeNameValue requestBody = getRequestBody();
            if (requestBody == null || requestBody.getValue() == null)
            {
                json["requestBody"] = null;
            }
            else
            {
                String requestBodyType = requestBody.getType();
                String requestBodyName = requestBody.getName();
                String requestBodyValue = requestBody.getValue();

                JObject requestBodyObject = new JObject();
                requestBodyObject["type"] = requestBodyType;
                requestBodyObject["name"] = requestBodyName;
                requestBodyObject["value"] = requestBodyValue;
               
                json["requestBody"] = new JArray(requestBodyObject);
            }


            List<TypeNameValue> formItems = getFormItems();
            if (formItems != null && formItems.Count >= 1)
            {
                JArray formItemsObject = new JArray();
                foreach (TypeNameValue typeNameValue in formItems)
                {

                    String formItemType = typeNameValue.getType();
                    String formItemName = typeNameValue.getName();
                    String formItemValue = typeNameValue.getValue();
                    // Items with a null value are dropped, yet formItems is still written whenever
                    // the list is non-empty, so it can end up as an empty array.
                    if (formItemValue != null)
                    {
                        JObject node = new JObject();
                        node["type"] = formItemType;
                        node["name"] = formItemName;
                        node["value"] = formItemValue;
                        formItemsObject.Add(node);
                       
                    }

                }

                json["formItems"] = formItemsObject;
            }


            json["expectReturnType"] =getExpectReturnType();
            json["returnFilePath"] = getReturnFilePath();
            // JToken.ToString indents by default, so the result is multi-line JSON.
            return json.ToString();
        }

        public static String getTimeStamp()
        {
            DateTime currTime = DateTime.Now;

            // Milliseconds since the Unix epoch in UTC, with the fraction cut off by the cast; a
            // moment 1.5 seconds after the epoch gives "1500".
            long time = (long)currTime.ToUniversalTime().Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
            
            return time.ToString();
        }

    }
}
