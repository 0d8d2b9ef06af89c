/*
 * Converts a DosHttpRequest into an HttpRequest ready to send. The full overload first picks a
 * restful or traditional URL form and builds the URL through DosClientUrlConverter, passing the
 * sign key only when signing is on. It then fills headers, adding Authorization from the token and
 * a Content-Type for form posts, and copies the method, timeouts, return settings, body and form
 * items. The short overload passes restful=false and no credentials, so it always builds a
 * traditional URL with empty access id and sign key. getHttpHeaderNameTypeEnum reads the
 * header-name style from the request configs.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;

namespace 联网 {
    public class HttpRequestAndDosHttpRequestUtil {
        private HttpRequestAndDosHttpRequestUtil() {
        } //默认私有构造函数，该类是一个工具类

        /// <summary>
        /// Reads the "xdosHeaderNameType" config value; when configs are empty or the key is
        /// absent, null is passed with ORIGINAL as the default.
        /// </summary>
        public static HttpHeaderNameTypeEnum getHttpHeaderNameTypeEnum(Dictionary<string, string> configs) {
            String key = "xdosHeaderNameType";
            String value;
            if (configs.Count > 0) {
                configs.TryGetValue(key, out value);
                return HttpHeaderNameTypeEnum.toHttpHeaderNameTypeEnum(value, HttpHeaderNameTypeEnum.ORIGINAL);
            } else {
                return HttpHeaderNameTypeEnum.toHttpHeaderNameTypeEnum(null, HttpHeaderNameTypeEnum.ORIGINAL);
            }

        }

        /********************* dosHttpRequest转换为httpRequest ***********************/
        public static HttpRequest toHttpRequest(DosHttpRequest dosHttpRequest) {
            // With restful=false the traditional form is chosen, and with no
            // AccessIdAndSignKeyInfo the sign key and access id become "".
            AccessIdAndSignKeyInfo accessIdAndSignKeyInfo = null;
            bool restful = false;
            string protocolDomainPort = null;
            string vciSn = null;
            string apkCode = null;
            string apkVersion = null;

            return toHttpRequest(dosHttpRequest, restful, protocolDomainPort, vciSn, apkCode, apkVersion, accessIdAndSignKeyInfo);

        }

        /// <summary>
        /// Returns null for a null request; otherwise every field of the result is taken from
        /// dosHttpRequest or the given arguments.
        /// </summary>
        public static HttpRequest toHttpRequest(DosHttpRequest dosHttpRequest, bool restful, String protocolDomainPort, String vciSn, String apkCode, String apkVersion, AccessIdAndSignKeyInfo accessIdAndSignKeyInfo) {
            if (dosHttpRequest == null) {
                return null;
            }

            String needToSignUrl;
            dosHttpRequest.getConfigs().TryGetValue("xdosNeedToSignUrl", out needToSignUrl);

            // Signing stays on unless "xdosNeedToSignUrl" parses as false (Boolean.TryParse,
            // case-insensitive); a missing or unparsable value such as "no" keeps it on.
            if (!Boolean.TryParse(needToSignUrl, out bool useSignatureUrl)) {
                useSignatureUrl = true;
            }

            //封装 HttpRequest
            HttpRequest httpRequest = new HttpRequest();
            string dosHttpRequestUrlRelatviePath = dosHttpRequest.getUrlRelatviePath().Trim();
            //构造 REST URL http(s)://<ip or domain>:<port>/op-api/v1/<apiRootPath>/<biz code>/<version>/<service code>/<uri path>?其他参数及问好好后面参数
            string urlType = "restful";
            // The restful form needs both restful=true and a blank relative path. For example,
            // restful=true with path "" gives restful, while restful=true with path "a/b" gives
            // traditional.
            if (!String.IsNullOrWhiteSpace(dosHttpRequestUrlRelatviePath) || !restful) {
                urlType = "traditional";
            }

            string diagnosticOnlineUrlFeature = dosHttpRequest.getDiagnosticOnlineUrlFeature();
            string diagnosticSoftCodes = dosHttpRequest.getDiagnosticSoftCodes();
            string diagnosticSoftVersions = dosHttpRequest.getDiagnosticSoftVersions();
            string vin = dosHttpRequest.getVin();
            Dictionary<string, string> configs = dosHttpRequest.getConfigs();
            if (configs == null) {
                configs = new Dictionary<string, string>();
            }


            string reqid = null;
            if (reqid != null && configs.ContainsKey(reqid)) {
                reqid = configs[reqid];
            }

            // Defaults for soft codes, soft versions and VIN are filled in only for the restful
            // form; the traditional branch passes the values as given.
            if ("restful".Equals(urlType, StringComparison.OrdinalIgnoreCase)) {
                if (String.IsNullOrWhiteSpace(diagnosticSoftCodes)) {
                    diagnosticSoftCodes = DosClientUrlConverter.DIAGNOSTIC_SOFT_CODES_DEFAULT;
                }
                if (String.IsNullOrWhiteSpace(diagnosticSoftVersions)) {
                    diagnosticSoftVersions = DosClientUrlConverter.DIAGNOSTIC_SOFT_VERSIONS_DEFAULT;
                }
                if (String.IsNullOrWhiteSpace(vin)) {
                    vin = DosClientUrlConverter.VIN_DEFAULT;
                }
            }
            List<KeyValuePair<string, string>> urlParameters = dosHttpRequest.getUrlParameters();
            string url = "";
            // Without credentials both values are "". When signing is off, null is passed instead
            // of the sign key in both URL branches.
            string signKey = accessIdAndSignKeyInfo == null ? "" : accessIdAndSignKeyInfo.getSignKey();
            string accessId = accessIdAndSignKeyInfo == null ? "" : accessIdAndSignKeyInfo.getAccessId();

            //URL
            if ("restful".Equals(urlType, StringComparison.OrdinalIgnoreCase)) {
                // The timestamp string must parse as a long here and in the traditional branch below.
                long timestamp = Convert.ToInt64(dosHttpRequest.getTimestamp());

                url = DosClientUrlConverter.getRestfulUrl(useSignatureUrl ? signKey : null, protocolDomainPort, diagnosticOnlineUrlFeature, dosHttpRequest.getServiceCode(), dosHttpRequest.getBizCode(), dosHttpRequest.getServiceVersion(), vciSn, accessId, apkCode, apkVersion, diagnosticSoftCodes, diagnosticSoftVersions, vin, timestamp, urlParameters);
                // Writes the built restful URL to standard output.
                Console.WriteLine(url);
            } else {
                // An absolute URL is used exactly as given. No prefix, query parameters or sign
                // key are applied to it.
                if (dosHttpRequestUrlRelatviePath.IndexOf("://") > -1) {
                    //如果url有 http:// 或者 https://
                    url = dosHttpRequestUrlRelatviePath;
                } else {
                    //exe.exe/PageTraditionalRequest?requestQuery4=queryValue4 变为
                    //exe.exe/op-api/v1/docs/websitedemoky/v1/PageTraditionalRequest?requestQuery4=queryValue4


                    StringBuilder urlSub = new StringBuilder(100);
                    // The prefix is added only when service code, biz code and service version are
                    // all non-blank and the path does not start with "/". For example, "Page?q=1"
                    // with codes svc, biz and v1 becomes
                    // "<DIAGNOSTIC_ONLINE_URL_FEATURE>/svc/biz/v1/Page?q=1". An empty path still
                    // gets the prefix, because "" does not start with "/".
                    if (!String.IsNullOrWhiteSpace(dosHttpRequest.getServiceCode())
                            && !String.IsNullOrWhiteSpace(dosHttpRequest.getBizCode())
                            && !String.IsNullOrWhiteSpace(dosHttpRequest.getServiceVersion())
                            && dosHttpRequestUrlRelatviePath != null
                            && !dosHttpRequestUrlRelatviePath.StartsWith("/")) {
                        urlSub.Append(DosClientUrlConverter.DIAGNOSTIC_ONLINE_URL_FEATURE).Append("/")
                            .Append(dosHttpRequest.getServiceCode()).Append("/")
                            .Append(dosHttpRequest.getBizCode()).Append("/")
                            .Append(dosHttpRequest.getServiceVersion()).Append("/");
                    }
                    if (!String.IsNullOrWhiteSpace(dosHttpRequestUrlRelatviePath)) {
                        // Repeated leading slashes are cut to one, e.g. "//a/b" becomes "/a/b", so
                        // the path stays complete and gets no prefix below.
                        while (dosHttpRequestUrlRelatviePath.StartsWith("//")) {
                            dosHttpRequestUrlRelatviePath = dosHttpRequestUrlRelatviePath.Substring(1);
                        }
                    }
                    urlSub.Append(dosHttpRequestUrlRelatviePath);
                    // The joined prefix and path go through PathUtil.toWebPath before they are
                    // handed to getTraditionalUrl.
                    string urlRelatviePathAfter = PathUtil.toWebPath(urlSub.ToString());

                    url = DosClientUrlConverter.getTraditionalUrl(useSignatureUrl ? signKey : null, protocolDomainPort, dosHttpRequest.getServiceCode(), dosHttpRequest.getBizCode(), dosHttpRequest.getServiceVersion(), urlRelatviePathAfter, vciSn, accessId, apkCode, apkVersion, diagnosticSoftCodes, diagnosticSoftVersions, vin, Convert.ToInt64(dosHttpRequest.getTimestamp()), urlParameters, reqid);

                }
            }

            httpRequest.setUrl(url);
            // The header-name style chosen from the request configs is stored on the HttpRequest
            // as its header name type.
            HttpHeaderNameTypeEnum httpHeaderNameTypeEnum = getHttpHeaderNameTypeEnum(dosHttpRequest.getConfigs());

            httpRequest.setHeaderNameType(httpHeaderNameTypeEnum.getHeaderNameType());

            // The request's own header dictionary is used when it has entries; otherwise a new
            // empty one is used. The Authorization and Content-Type steps below write into
            // whichever dictionary is chosen.
            Dictionary<string, List<string>> headers = new Dictionary<string, List<string>>(20);
            if (dosHttpRequest.getHeaders() != null && dosHttpRequest.getHeaders().Count > 0) {
                headers = dosHttpRequest.getHeaders();
            }



            //当Header 中没有 key为 Authorization 时，调用   AccessIdAndSignKeyInfo#getToken()
            if (accessIdAndSignKeyInfo != null && !String.IsNullOrWhiteSpace(accessIdAndSignKeyInfo.getToken()) && !headers.ContainsKey(HttpHeaders.AUTHORIZATION)) {
                List<string> authorizationValues = new List<string>();
                string authorizationValuePrefix = accessIdAndSignKeyInfo.getAuthorizationValuePrefix();
                // A space is appended to the prefix if it lacks one. For example, prefix "Bearer"
                // and token "abc" give "Bearer abc". A null prefix concatenates as empty and gives
                // just "abc".
                if (authorizationValuePrefix != null && !authorizationValuePrefix.EndsWith(" ")) {
                    authorizationValuePrefix = authorizationValuePrefix + " ";
                }
                authorizationValues.Add(authorizationValuePrefix + accessIdAndSignKeyInfo.getToken());
                headers.Add(HttpHeaders.AUTHORIZATION, authorizationValues);
            }


            TypeNameValue requestBody = dosHttpRequest.getRequestBody();
            List<TypeNameValue> formItems = dosHttpRequest.getFormItems();
            object requestBodyVal = requestBody == null ? null : requestBody.getValue();


            // A form counts as an upload when any item has the FILE type and a non-blank value.
            // The type is compared case-insensitively.
            bool hasUploadFile = false;
            if (formItems != null && formItems.Count > 0) {

                foreach (TypeNameValue tnv in formItems) {
                    if (tnv != null
                        && HttpFormItemTypeEnum.FILE.getHttpFormItemType().Equals(tnv.getType(), StringComparison.OrdinalIgnoreCase)
                        && tnv.getValue() != null) {
                        if (tnv.getValue() != null && !String.IsNullOrWhiteSpace(tnv.getValue())) {
                            hasUploadFile = true;
                            break;
                        } else if (Path.IsPathRooted(tnv.getValue())) {
                            hasUploadFile = true;
                            break;
                        }
                    }
                }

                // The current Content-Type is read from dosHttpRequest's headers, and its MIME
                // part is compared below.
                List<string> contentType = HttpHeaderUtil.getHeader<List<string>>(dosHttpRequest.getHeaders(), HttpHeaders.CONTENT_TYPE);
                string contentTypeMime = HttpHeaderUtil.getContentTypeMime(contentType);
                if (hasUploadFile) {
                    // An upload forces the MULTIPART MIME type unless it is already set. The
                    // existing value list is cleared and reused, so any other values in it are
                    // dropped.
                    if (!HttpFormEnctypeEnum.MULTIPART.getMime().Equals(contentTypeMime, StringComparison.OrdinalIgnoreCase)) {
                        contentTypeMime = HttpFormEnctypeEnum.MULTIPART.getMime();
                        if (contentType == null) { contentType = new List<string>(); } else { contentType.Clear(); }
                        contentType.Add(contentTypeMime);
                        headers[HttpHeaders.CONTENT_TYPE] = contentType;
                    }
                } else {
                    // Without a file upload, a Content-Type the caller already set is kept. Only a
                    // blank one is replaced with the APPLICATION MIME type. Content-Type is
                    // touched only when form items exist.
                    if (String.IsNullOrWhiteSpace(contentTypeMime)) {
                        contentTypeMime = HttpFormEnctypeEnum.APPLICATION.getMime();
                        if (contentType == null) { contentType = new List<string>(); } else { contentType.Clear(); }
                        contentType.Add(contentTypeMime);
                        headers[HttpHeaders.CONTENT_TYPE] = contentType;
                    }
                }
            }

            string method = dosHttpRequest.getMethod();
            httpRequest.setHeaders(headers);
            httpRequest.setMethod(method);
            httpRequest.setConnectTimeout(dosHttpRequest.getConnectTimeout());
            httpRequest.setReadTimeout(dosHttpRequest.getReadTimeout());
            httpRequest.setDoInput(true);
            // GET never writes a body. Other methods write one only when there is a body value or
            // form items; otherwise doOutput is not set here.
            if (HttpMethodEnum.GET.getName().Equals(method, StringComparison.OrdinalIgnoreCase)) {
                httpRequest.setDoOutput(false);
            } else if (requestBodyVal != null) {
                httpRequest.setDoOutput(true);
            } else if (dosHttpRequest.getFormItems() != null && formItems.Count > 0) {
                httpRequest.setDoOutput(true);
            }
            httpRequest.setExpectReturnType(dosHttpRequest.getExpectReturnType());
            httpRequest.setReturnFilePath(dosHttpRequest.getReturnFilePath());
            // The whole body TypeNameValue is passed on, not only the value extracted above.
            httpRequest.setRequestBody(dosHttpRequest.getRequestBody());
            httpRequest.setFormItems(formItems);
            return httpRequest;
        }
    }
}
