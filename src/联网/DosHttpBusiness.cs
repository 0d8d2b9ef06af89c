using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace 联网
{
    public class DosHttpBusiness
    {

        private static readonly char ITEM_SPLIT = '^';
        private static readonly char ITEM_INNER_SPLIT = ':';
        /// <summary>
        /// Decodes the bytes, then parses the text. A null or empty array becomes an empty string
        /// first. Any exception is rethrown as a new plain Exception carrying only the message, so
        /// callers lose the original exception type and stack trace.
        /// </summary>
        public static List<DosHttpRequest> ToDosHttpRequest(byte[] dosHttpRequestBufferByteArr)
        {
            try
            {
                return ToDosHttpRequest(ToDosHttpRequestBufferStr(dosHttpRequestBufferByteArr));
            }catch(Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Accepts three shapes: one object, a bracketed array of objects, or bracketed
        /// comma-separated items. For example, [{"method":"GET"},{"method":"POST"}] loses its outer
        /// brackets and leaves text that starts with { and ends with }, so the whole input is read
        /// as an array and gives two requests. Pieces that parse to null are left out, so the list
        /// can be empty but is never null.
        /// </summary>
        public static List<DosHttpRequest> ToDosHttpRequest(string dosHttpRequestBufferStr)
        {
            List<DosHttpRequest> dosHttpRequestList = new List<DosHttpRequest>();
            String jsonTxt = StrUtil.trim(dosHttpRequestBufferStr);

            // Only the first and last characters are checked here, so text such as {...} {...}
            // would also take this branch and reach the JSON parser as one string.
            if (jsonTxt.StartsWith("{") && jsonTxt.EndsWith("}"))
            {//json对象在这里 。
                DosHttpRequest dosHttpRequest = ToDosHttpRequestCore(jsonTxt);
                if (dosHttpRequest != null)
                {
                    dosHttpRequestList.Add(dosHttpRequest);
                }
            }
            else if (jsonTxt.StartsWith("[") && jsonTxt.EndsWith("]"))
            {
                // Removes only the outermost bracket pair, then trims with String.Trim. The check
                // below looks only at the first and last characters of what is left.
                jsonTxt = 
                    jsonTxt.Substring(1,jsonTxt.Length-2).Trim();

                if (jsonTxt.StartsWith("{") && jsonTxt.EndsWith("}"))
                {//json对象在这里 。
                    // This parses the whole untrimmed input string as JSON, not the
                    // bracket-stripped text held in jsonTxt.
                    dynamic jsonArr = JsonConvert.DeserializeObject(dosHttpRequestBufferStr);
                    // Each array element is turned back into JSON text and parsed again, so
                    // elements follow exactly the same key mapping as a single object.
                    foreach (dynamic itemJob in jsonArr.Children())
                    {
                        // Null elements are skipped rather than stopping the loop.
                        if (itemJob != null)
                        {
                            DosHttpRequest dosHttpRequest = ToDosHttpRequestCore(itemJob.ToString());
                            if (dosHttpRequest != null)
                            {
                                dosHttpRequestList.Add(dosHttpRequest);
                            }
                        }
                    }
                }
                else
                {
                    String[] jsonHttpRequestArr = jsonTxt.Split(',');
                    int jsonHttpRequestArrLen = jsonHttpRequestArr.Length;
                    for (int i = 0; i < jsonHttpRequestArrLen; i++)
                    {
                        DosHttpRequest dosHttpRequest = ToDosHttpRequestCore(jsonHttpRequestArr[i]);
                        if (dosHttpRequest != null)
                        {
                            dosHttpRequestList.Add(dosHttpRequest);
                        }
                    }
                }
            }
            else
            {
                // Text that is neither braced nor bracketed goes straight to the core parser. An
                // empty string returns null there, so nothing is added.
                DosHttpRequest dosHttpRequest = ToDosHttpRequestCore(jsonTxt);
                if (dosHttpRequest != null)
                {
                    dosHttpRequestList.Add(dosHttpRequest);
                }
            }

            return dosHttpRequestList;
        }

        /// <summary>
        /// Returns null only for null or empty text. For any other input a new DosHttpRequest is
        /// returned, and keys that are absent keep whatever defaults DosHttpRequest has. Unknown
        /// keys are ignored. If a key appears twice, scalar setters keep the last value, while URL
        /// parameters, headers and form items build up across occurrences.
        /// </summary>
        private static DosHttpRequest ToDosHttpRequestCore(String dosHttpRequestBufferStr)
        {
            if (dosHttpRequestBufferStr == null || dosHttpRequestBufferStr.Length <= 0)
            {
                return null;
            }
            DosHttpRequest dosHttpRequest = new DosHttpRequest();

            dynamic jsonObject = JsonConvert.DeserializeObject(dosHttpRequestBufferStr);
            if (jsonObject != null)
            {
                // Walks the properties of the parsed object in document order. Each property has a
                // Name and a Value.
                foreach (dynamic item in jsonObject.Children())
                {
                    string name = item.Name.ToString();

                    if (item.Value == null)
                    {
                        continue;
                    }

                    if ("method".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        // The dynamic assignment converts the JSON token to a string.
                        string method = item.Value;
                        dosHttpRequest.setMethod(method);
                    }
                    else if ("serviceCode".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        //字符串 ，配置项。非空
                        dosHttpRequest.setServiceCode((string)item.Value);
                    }
                    else if ("bizCode".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        //字符串 ，配置项。默认空
                        dosHttpRequest.setBizCode((string)item.Value);
                    }
                    else if ("serviceVersion".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        //字符串 ，配置项。默认空
                        dosHttpRequest.setServiceVersion((string)item.Value);
                    }
                    else if ("urlRelatviePath".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        //字符串 ，配置项。非空
                        dosHttpRequest.setUrlRelatviePath((string)item.Value);
                    }
                    else if ("diagnosticSoftCodes".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        //字符串 ，配置项。默认空
                        dosHttpRequest.setDiagnosticSoftCodes((string)item.Value);
                    }
                    else if ("diagnosticSoftVersions".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        //字符串 ，配置项。默认空
                        dosHttpRequest.setDiagnosticSoftVersions((string)item.Value);
                    }
                    else if ("vin".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        //字符串 ，配置项。默认空
                        dosHttpRequest.setVin((string)item.Value);
                    }
                    else if ("timestamp".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        //字符串 ，配置项。默认空
                        dosHttpRequest.setTimestamp((string)item.Value);
                    }
                    else if ("config".Equals(name, StringComparison.OrdinalIgnoreCase) || "c".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                    }
                    else if ("urlParameter".Equals(name, StringComparison.OrdinalIgnoreCase) || "u".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        //2个东西 ，配置项。
                        foreach (dynamic urlParameter in item.Value) //key value 
                        dosHttpRequest.getUrlParameters().Add(new KeyValuePair<string,string>(StrUtil.urlDecoder((string)urlParameter.Name), StrUtil.urlDecoder((string)urlParameter.Value)));
                    }
                    else if ("header".Equals(name, StringComparison.OrdinalIgnoreCase) || "h".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        //2个东西 ，配置项。
                        foreach (dynamic header in item.Value) //key values
                        foreach (string value in header.Value)
                        {
                            // A header entry maps a name to an array of strings. Both the name and
                            // each value are URL-decoded before storing. Example:
                            // {"h":{"Accept":["x","x","y"]}} stores Accept with [x, y], because a
                            // value already present for that name is not added again.
                            Dictionary<string, List<string>> headers = dosHttpRequest.getHeaders();
                            List<string> valueList;
                            // On a miss, TryGetValue leaves valueList null, which triggers
                            // creating the list and adding it under the decoded name.
                            headers.TryGetValue(StrUtil.urlDecoder((string)header.Name), out valueList);
                            if (valueList == null)
                            {
                                valueList = new List<string>();
                                headers.Add(StrUtil.urlDecoder((string)header.Name), valueList);
                            }

                            String headerValue = StrUtil.urlDecoder(value);
                            if (!valueList.Contains(headerValue))
                            {
                                valueList.Add(headerValue);
                            }
                        }
                    }
                    else if ("connectTimeout".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        //数字 ，配置项。
                        dosHttpRequest.setConnectTimeout(Convert.ToInt32((string)item.Value, 10));
                    }
                    else if ("readTimeout".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        //数字 ，配置项。
                        dosHttpRequest.setReadTimeout(Convert.ToInt32((string)item.Value, 10));
                    }
                    else if ("requestType".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        //字符串 ，配置项。默认空
                        dosHttpRequest.setRequestType(StrUtil.trim((string)item.Value));
                    }
                    else if ("form".Equals(name, StringComparison.OrdinalIgnoreCase) || "f".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        //4个东西
                        foreach (dynamic formItem in item.Value)
                        {
                            // Each form element is an object with type, name and value fields. The
                            // value is stored as given, with no URL decoding. Elements whose type
                            // matches neither the text nor the file codes are dropped without
                            // notice.
                            String type = formItem.type;
                            String fname = formItem.name;
                            String value = formItem.value;

                            // Text items accept the TEXT enum string, "String" or "t" in any case.
                            // The item is stored with the canonical TEXT type, not the alias it
                            // arrived with.
                            if (HttpFormItemTypeEnum.TEXT.getHttpFormItemType().Equals(type, StringComparison.OrdinalIgnoreCase)
                                || "String".Equals(type, StringComparison.OrdinalIgnoreCase)
                                || "t".Equals(type, StringComparison.OrdinalIgnoreCase))
                            {
                                TypeNameValue formTypeNameValue = new TypeNameValue(
                                        HttpFormItemTypeEnum.TEXT.getHttpFormItemType(),
                                        fname,
                                        value);

                                // Text items go straight into the list returned by getFormItems,
                                // while file items below go through addFormItem.
                                dosHttpRequest.getFormItems().Add(formTypeNameValue);
                            }
                            else if (HttpFormItemTypeEnum.FILE.getHttpFormItemType().Equals(type, StringComparison.OrdinalIgnoreCase)
                                || "f".Equals(type, StringComparison.OrdinalIgnoreCase))
                            {
                                TypeNameValue formTypeNameValue = new TypeNameValue(
                                        HttpFormItemTypeEnum.FILE.getHttpFormItemType(),
                                        fname,
                                        value);
                                dosHttpRequest.addFormItem(formTypeNameValue);
                            }
                        }
                    }
                    else if ("body".Equals(name, StringComparison.OrdinalIgnoreCase) || "requestBody".Equals(name, StringComparison.OrdinalIgnoreCase) || "b".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        //4个东西
                        foreach (dynamic requestBody in item.Value)
                        {
                            // Each matching element calls setRequestBody, so when the array has
                            // several matching elements, the last one wins. The element's name
                            // field never becomes the body's name. Every branch stores the fixed
                            // name "requestBody", which the writer later uses as the JSON key.
                            String type = requestBody.type;
                            String fname = requestBody.name;
                            String value = requestBody.value;

                            if (HttpFormItemTypeEnum.TEXT.getHttpFormItemType().Equals(type, StringComparison.OrdinalIgnoreCase)
                                || "String".Equals(type, StringComparison.OrdinalIgnoreCase)
                                || "t".Equals(type, StringComparison.OrdinalIgnoreCase))
                            {
                                // Only the text branch URL-decodes the value. The file and byte
                                // branches keep it as given.
                                TypeNameValue formTypeNameValue = new TypeNameValue(
                                        HttpFormItemTypeEnum.TEXT.getHttpFormItemType(),
                                        "requestBody",
                                        StrUtil.urlDecoder(value));
                                dosHttpRequest.setRequestBody(formTypeNameValue);
                            }
                            else if (HttpFormItemTypeEnum.FILE.getHttpFormItemType().Equals(type, StringComparison.OrdinalIgnoreCase)
                                || "f".Equals(type, StringComparison.OrdinalIgnoreCase))
                            {
                                // A file-typed body is recorded with the TEXT type and its value
                                // unchanged.
                                TypeNameValue formTypeNameValue = new TypeNameValue(
                                        HttpFormItemTypeEnum.TEXT.getHttpFormItemType(),
                                        "requestBody",
                                        value);
                                dosHttpRequest.setRequestBody(formTypeNameValue);
                            }
                            else if ((fname != null && "base64Url".Equals(type, StringComparison.OrdinalIgnoreCase))
                                    || HttpReturnTypeEnum.BYTE_ARR.getHttpReturnType().Equals(type, StringComparison.OrdinalIgnoreCase)
                                    || "b".Equals(type, StringComparison.OrdinalIgnoreCase))
                            {
                                TypeNameValue formTypeNameValue = new TypeNameValue(
                                        HttpReturnTypeEnum.BYTE_ARR.getHttpReturnType(),
                                        "requestBody",
                                        value);
                                dosHttpRequest.setRequestBody(formTypeNameValue);
                            }
                        }
                    }
                    else if ("expectReturnType".Equals(name, StringComparison.OrdinalIgnoreCase) || "r".Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        //4个东西
                        //字符串 ，配置项。
                        dosHttpRequest.setExpectReturnType((string)item.Value);
                        if (HttpReturnTypeEnum.FILE.getHttpReturnType().Equals(dosHttpRequest.getExpectReturnType(), StringComparison.OrdinalIgnoreCase))
                        {
                            dosHttpRequest.setReturnFilePath((string)item.Value);
                        }
                    }
                }
            }

            return dosHttpRequest;
        }

        /// <summary>
        /// Returns an empty string, not null, for a null or empty array. The encoding is looked up
        /// by name on each call, and a failed lookup or decode is rethrown as a plain Exception
        /// holding only the message.
        /// </summary>
        public static String ToDosHttpRequestBufferStr(byte[] dosHttpRequestBufferByteArr)
        {
            try
            {
                if(dosHttpRequestBufferByteArr == null || dosHttpRequestBufferByteArr.Length <= 0)
                {
                    return "";
                }
                return Encoding.GetEncoding(StrUtil.CHAR_SET_NAME).GetString(dosHttpRequestBufferByteArr);
            }catch(Exception e)
            {
                throw new Exception(e.Message);
            }
        }


        public static string ToDosHttpRequestBufferStr(DosHttpRequest dosHttpRequest)
        {
            if (dosHttpRequest == null)
            {
                return null;
            }
            JObject jsonObj = new JObject();
            jsonObj["serviceCode"] = dosHttpRequest.getServiceCode();
            jsonObj["bizCode"] = dosHttpRequest.getBizCode();
            jsonObj["serviceVersion"] = dosHttpRequest.getServiceVersion();
            jsonObj["urlRelatviePath"] = dosHttpRequest.getUrlRelatviePath();
            jsonObj["diagnosticSoftCodes"] = dosHttpRequest.getDiagnosticSoftCodes();
            jsonObj["diagnosticSoftVersions"] = dosHttpRequest.getDiagnosticSoftVersions();
            jsonObj["vin"] = dosHttpRequest.getVin();
            jsonObj["timestamp"] = dosHttpRequest.getTimestamp();

            Dictionary<string, string> configs = dosHttpRequest.getConfigs();
            // With a null dictionary, configs?.Count is null, and null >= 1 is false. So both a
            // null and an empty dictionary leave the "config" key out.
            if (configs?.Count >= 1)
            {
                JObject configJsonObj = new JObject();
                foreach (KeyValuePair<string, string> entry in configs)
                {
                    configJsonObj[entry.Key] = entry.Value;
                }
                jsonObj["config"] = configJsonObj;
            }

            List<KeyValuePair<string, string>> urlParameters = dosHttpRequest.getUrlParameters();
            // Because the JObject indexer overwrites existing keys, a repeated parameter name
            // keeps only its last value. For example, [("a","1"),("a","2")] is written as
            // {"a":"2"}. Names and values are written as stored, with no URL encoding applied
            // here.
            int urlParametersLen = urlParameters?.Count ?? 0;
            if (urlParametersLen >= 1)
            {
                JObject urlParametersJsonObj = new JObject();
                for (int i = 0; i < urlParametersLen; i++)
                {
                    urlParametersJsonObj[urlParameters[i].Key] = urlParameters[i].Value;
                }
                jsonObj["urlParameter"] = urlParametersJsonObj;
            }

            Dictionary<string, List<string>> headers = dosHttpRequest.getHeaders();
            if (headers?.Count >= 1)
            {
                JObject headersJsonObj = new JObject();
                foreach (KeyValuePair<string, List<string>> entry in headers)
                {
                    // Each header's values become a JSON array, the shape the header branch of the
                    // parser iterates over.
                    JArray entryValJsonArr = new JArray();
                    foreach (string value in entry.Value)
                    {
                        entryValJsonArr.Add(value);
                    }
                    headersJsonObj[entry.Key] = entryValJsonArr;

                }

                jsonObj["header"] = headersJsonObj;
            }


            // The timeouts are written as JSON numbers. The parser reads them back by converting
            // the token to a string and parsing it in base 10.
            jsonObj["connectTimeout"] = dosHttpRequest.getConnectTimeout();
            jsonObj["readTimeout"] = dosHttpRequest.getReadTimeout();
            jsonObj["requestType"] = dosHttpRequest.getRequestType();

            TypeNameValue requestBody = dosHttpRequest.getRequestBody();
            // The body is written only when both the body and its value are non-null. Otherwise
            // there is no body key at all.
            if (requestBody != null)
            {
                if (requestBody.getValue() != null)
                {
                    string type = requestBody.getType();
                    string name = requestBody.getName();
                    Object value = requestBody.getValue();

                    // A string value is used as is, and a byte array is decoded as UTF-8 text. A
                    // value of any other type reaches the (string) cast below and throws
                    // InvalidCastException.
                    if (!(value is string))
                    {
                        if (value is byte[])
                        {
                            value = Encoding.UTF8.GetString(value as byte[]);
                        }
                    }

                    JObject requestBodyJsonObj = new JObject();
                    // Only type and value go into the object. The body's name is used as the outer
                    // key, not as a field.
                    requestBodyJsonObj["type"] = type;
                    requestBodyJsonObj["value"] = (string)value;
                    // The body object, in a one-element array as the parser reads it, is stored
                    // under the body's own name, which the parser sets to "requestBody".
                    jsonObj[name] = new JArray(requestBodyJsonObj);
                }
            }

            jsonObj["expectReturnType"] = dosHttpRequest.getExpectReturnType();

            return jsonObj.ToString();
        }

        /// <summary>
        /// Serializes the request, then encodes the text as UTF-8. The result is null only for a
        /// null request, because JObject.ToString always gives at least "{}". The byte decoder
        /// above uses StrUtil.CHAR_SET_NAME instead of UTF-8, so bytes round-trip unchanged only
        /// when that name selects a compatible encoding.
        /// </summary>
        public static byte[] DosHttpRequestToBufferByteArr(DosHttpRequest dosHttpRequest)
        {
            String dosHttpRequestBufferStr = ToDosHttpRequestBufferStr(dosHttpRequest);
            if (dosHttpRequestBufferStr == null || dosHttpRequestBufferStr.Length <= 0)
            {
                return null;
            }

            byte[] dosHttpRequestBufferByteArr = null;
            try
            {
                dosHttpRequestBufferByteArr = Encoding.UTF8.GetBytes(dosHttpRequestBufferStr);
            }catch(Exception e)
            {
                throw new Exception(e.Message);
            }
            return dosHttpRequestBufferByteArr;
        }

        /// <summary>
        /// Returns null for null or empty text, or for text that is not wrapped in braces after
        /// trimming. JSON that is invalid between the braces makes DeserializeObject throw, and
        /// that is not caught. Missing keys take these defaults: timeouts -1, streaming modes 0,
        /// redirect flags and doInput true, and doOutput, useCaches and allowUserInteraction false.
        /// Example: {"connectTimeout":"5000","doOutput":1} gives connectTimeout 5000, readTimeout
        /// -1 and doOutput true.
        /// </summary>
        public static HttpRequest ToHttpRequest(String httpRequestJsonStr)
        {
            if (httpRequestJsonStr == null || httpRequestJsonStr.Length <= 0)
            {
                return null;
            }
            String jsonStr = httpRequestJsonStr.Trim();
            if (!(jsonStr.StartsWith("{") && jsonStr.EndsWith("}")))
            {
                return null;
            }

            HttpRequest httpRequest = new HttpRequest();


            JObject jsonObject =
                    (JObject)JsonConvert.DeserializeObject(httpRequestJsonStr);
            httpRequest.setUrl(GetStringValue(jsonObject, "url", null));

            httpRequest.setMethod(GetStringValue(jsonObject, "method", null));

            httpRequest.setConnectTimeout(GetIntValue(jsonObject, "connectTimeout", -1));
            httpRequest.setReadTimeout(GetIntValue(jsonObject, "readTimeout", -1));
            httpRequest.setWriteTimeout(GetIntValue(jsonObject, "writeTimeout", -1));
            httpRequest.setChunkedStreamingMode(GetIntValue(jsonObject, "chunkedStreamingMode", 0));
            httpRequest.setFixedLengthStreamingMode(GetIntValue(jsonObject, "fixedLengthStreamingMode", 0));

            httpRequest.setRedirectsEnabled(GetBooleanValue(jsonObject, "redirectsEnabled", true));
            httpRequest.setCircularRedirectsAllowed(GetBooleanValue(jsonObject, "circularRedirectsAllowed", true));

            httpRequest.setDoInput(GetBooleanValue(jsonObject, "doInput", true));
            httpRequest.setDoOutput(GetBooleanValue(jsonObject, "doOutput", false));
            httpRequest.setUseCaches(GetBooleanValue(jsonObject, "useCaches", false));

            httpRequest.setAllowUserInteraction(GetBooleanValue(jsonObject, "allowUserInteraction", false));

            return httpRequest;
        }

        /// <summary>
        /// A missing key makes the indexer return null, and casting null gives null, so the result
        /// is null rather than defaultValue. The default survives only when an exception is thrown
        /// and swallowed, for example with a null jsonObject or a value that is an object or array
        /// and cannot be cast to string.
        /// </summary>
        public static String GetStringValue(JObject jsonObject, string name, String defaultValue)
        {
            String result = defaultValue;
            try
            {
                result = (string)jsonObject[name];
            }
            catch (Exception e)
            {
            }

            return result;
        }

        /// <summary>
        /// Returns the JToken itself, not its raw value. A missing key gives null. The default is
        /// returned only when the lookup throws, such as with a null jsonObject.
        /// </summary>
        public static Object GetObjectValue(JObject jsonObject, string name, Object defaultValue)
        {
            Object result = defaultValue;
            try
            {
                result = jsonObject[name];
            }
            catch (Exception e)
            {
            }

            return result;
        }

        /// <summary>
        /// An index outside 0 to Count-1 returns the default. So does a null array, because the
        /// NullReferenceException is caught.
        /// </summary>
        public static Object GetObjectValue(JArray jsonArray, int i, Object defaultValue)
        {
            Object result = defaultValue;
            try
            {
                if (i >= 0 && i < jsonArray.Count)
                {
                    result = jsonArray[i];
                }
            }
            catch (Exception e)
            {
            }

            return result;
        }

        /// <summary>
        /// Newtonsoft usually stores JSON integers as long, so the long branch is the common path.
        /// In an unchecked context, the narrowing cast keeps only the low 32 bits: for example,
        /// 4294967297 becomes 1. Floating-point numbers, booleans, JSON null and missing keys leave
        /// the default. A string that Convert.ToInt32 rejects also leaves the default, because its
        /// exception is caught.
        /// </summary>
        public static int GetIntValue(JObject jsonObject, string name, int defaultValue)
        {
            int result = defaultValue;
            try
            {
                Object valObj = jsonObject[name];
                if (valObj is JValue)
                {
                    valObj = ((JValue)valObj).Value;
                }
                if (valObj != null)
                {
                    if (valObj is int)
                    {
                        result = (int)valObj;
                    }
                    else if (valObj is long)
                    {
                        result = (int)(long)valObj;
                    }
                    else if (valObj is string)
                    {
                        try
                        {
                            result = Convert.ToInt32((string)valObj);
                        }
                        catch
                        {
                        }
                    }
                }

            }
            catch (Exception e)
            {
            }

            return result;
        }

        /// <summary>
        /// Accepts a JSON integer or a numeric string, read in full as a long.
        /// </summary>
        public static long GetLongValue(JObject jsonObject, string name, long defaultValue)
        {
            // Floating-point numbers, booleans, JSON null and missing keys leave the default, as
            // does any string that Convert.ToInt64 rejects.
            long result = defaultValue;
            try
            {
                Object valObj = jsonObject[name];
                if (valObj is JValue)
                {
                    valObj = ((JValue)valObj).Value;
                }
                if (valObj != null)
                {
                    if (valObj is int)
                    {
                        result = (int)valObj;
                    }
                    else if (valObj is long)
                    {
                        result = (long)valObj;
                    }
                    else if (valObj is string)
                    {
                        try
                        {
                            result = Convert.ToInt64((string)valObj);
                        }
                        catch
                        {
                        }
                    }
                }

            }
            catch (Exception e)
            {
            }

            return result;
        }

        /// <summary>
        /// Numbers count as true only when they are 1 or more, so 0 and negative numbers give
        /// false. Strings go to StrUtil.toBool with the same default.
        /// </summary>
        public static bool GetBooleanValue(JObject jsonObject, string name, bool defaultValue)
        {
            // A missing key or JSON null leaves the default. Floating-point numbers match no
            // branch, so 1.5 also returns the default rather than true.
            bool result = defaultValue;
            try
            {
                Object valObj = jsonObject[name];
                if (valObj is JValue)
                {
                    valObj = ((JValue)valObj).Value;
                }
                if (valObj != null)
                {
                    if (valObj is int)
                    {
                        result = ((int)valObj >= 1);
                    }
                    else if (valObj is long)
                    {
                        result = ((long)valObj >= 1);
                    }
                    else if (valObj is string)
                    {
                        result = StrUtil.toBool(((string)valObj), defaultValue);
                    }
                    else if (valObj is bool)
                    {
                        result = (bool)valObj;
                    }
                }

            }
            catch (Exception e)
            {
            }

            return result;
        }

        /// <summary>
        /// Returns false for a null or empty list. Otherwise it returns true only if every entry's
        /// request type equals the URL_ONLY string, ignoring case. A null request type counts as a
        /// mismatch. A null entry in the list throws NullReferenceException.
        /// </summary>
        public static bool IsAllUrlOnly(List<DosHttpRequest> dosHttpRequestList)
        {
            if (dosHttpRequestList == null || dosHttpRequestList.Count == 0)
            {
                return false;
            }
            foreach (DosHttpRequest httpRequest in dosHttpRequestList)
            {
                if (!DosRequestTypeEnum.URL_ONLY.getRequestType().Equals(httpRequest.getRequestType(),StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the same rules as IsAllUrlOnly, but compares each entry's type with the
        /// URL_WEB_VIEW string.
        /// </summary>
        public static bool IsAllUrlWebView(List<DosHttpRequest> dosHttpRequestList)
        {
            if (dosHttpRequestList == null || dosHttpRequestList.Count == 0)
            {
                return false;
            }
            foreach (DosHttpRequest httpRequest in dosHttpRequestList)
            {
                if (!DosRequestTypeEnum.URL_WEB_VIEW.getRequestType().Equals(httpRequest.getRequestType(),
                        StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The result is decided entirely by StrUtil.isBlank. The path is not checked against the
        /// file system.
        /// </summary>
        public static bool IsReturnFilePathOk(String returnFilePath)
        {
            bool ret = false;
            if (!StrUtil.isBlank(returnFilePath))
            {
                ret = true;
            }
            return ret;
        }
    }
}
