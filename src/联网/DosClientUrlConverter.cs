/*
 * Builds and parses signed diagnostic-online request URLs in two layouts: a RESTful one where
 * every field is a fixed path segment and the signature is the last segment, and a traditional one
 * with a short path and the fields as query parameters. Both builders assemble the URL, run it
 * back through parseUrlToMap on the shared singleton, pass the map and the signing key to
 * getNameValuesSign, then append the signature. parseUrlToMap tries the RESTful layout first and
 * falls back to path-plus-query parsing. The isTraditionalUrlIgnoreItem overloads decide, from a
 * comma-separated name list, which traditional fields to leave out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using com.smartdevices.dos.http.bean;


namespace 联网
{
    /// <summary>
    /// Only one instance exists: it is created eagerly in INSTANCE and returned by getInstance, and
    /// the static URL builders call parseUrlToMap and getNameValuesSign on it.
    /// </summary>
    public class DosClientUrlConverter : DosBaseUrlConverter
    {
        public static string DIAGNOSTIC_ONLINE_URL_FEATURE = "DiagnosticOnline";
        /// <summary>
        /// Both patterns are concatenated once when the type initializes, so assigning
        /// DIAGNOSTIC_ONLINE_URL_FEATURE later does not change them. The RESTful pattern needs the
        /// feature name, two code segments, 'V' plus four digits, at least one more segment, and a
        /// final segment that is either 32 to 64 hex digits or the literal 'sign', closed by '/'.
        /// </summary>
        private static string RESTFUL_URL_REGEX = "^/" + DIAGNOSTIC_ONLINE_URL_FEATURE + "/[0-9a-zA-Z\\-_]+/[0-9a-zA-Z\\-_]+/V[0-9]{4}/.+/([0-9a-fA-F]{32,64}|sign)/$";
        private static string TRADITIONAL_URL_REGEX = "^/" + DIAGNOSTIC_ONLINE_URL_FEATURE + "/.*$";

        /// <summary>
        /// These placeholders work in two directions. getRestfulUrl writes them into the path when
        /// a field is blank, and getTraditionalUrl omits a query field whose value equals its
        /// placeholder, ignoring case. parseUrlToMap accepts VCI_SN_DEFAULT in place of a 12-digit
        /// serial.
        /// </summary>
        public static string VCI_SN_DEFAULT = "vciSn";
        public static string LANGUAGE_CODE_DEFAULT = "en-US";
        public static string APK_CODE_DEFAULT = "pc10.2";
        public static string APK_VERSION_DEFAULT = "V0.00.000";
        public static string DIAGNOSTIC_SOFT_CODES_DEFAULT = "diagnosticSoftCodes";
        public static string DIAGNOSTIC_SOFT_VERSIONS_DEFAULT = "V00.00";
        public static string VIN_DEFAULT = "vin";
        public static string DEVICE_ID_DEFAULT = "deviceId";

        public static string SIGN_KEY_TYPE_CC_TOKEN = "ccToken";
        public static string SIGN_KEY_TYPE_OIDC_ACCESS_TOKEN_JWI = "oidcAccessTokenJwi";
        public static string SIGN_KEY_TYPE_DPU_HARDWARE_ID_MD5 = "dpuHardwareIdMd5";
        public static string SIGN_KEY_TYPE_CONFIG = "config";

        private static volatile DosClientUrlConverter INSTANCE = new DosClientUrlConverter();

        private DosClientUrlConverter(){
        }
        
        public static DosClientUrlConverter getInstance(){
            return INSTANCE;
        }
        
        /**
         * 是否传统URL的非API相关可忽略项（不支持传统Url情况下，是否可忽略非某些配置项的参数支持）
         * @param itemName
         * @param dosHttpRequest
         * @return
         */
        public static bool isTraditionalUrlIgnoreItem(String itemName, DosHttpRequest dosHttpRequest){
            // A null request gives a null config map, which the next overload resolves to false.
            Dictionary<String, String> xdosHttpConfigs = dosHttpRequest == null ? null : dosHttpRequest.getConfigs();
            return isTraditionalUrlIgnoreItem(itemName, xdosHttpConfigs);
        }
        
        /**
         * 是否传统URL的非API相关可忽略项（不支持传统Url情况下，是否可忽略非某些配置项的参数支持）
         * @param itemName
         * @param xdosHttpConfigs
         * @return
         */
        public static bool isTraditionalUrlIgnoreItem(String itemName, Dictionary<String, String> xdosHttpConfigs){
            // The config value stored under the key itemName itself is taken as the
            // comma-separated ignore list. A missing key leaves the list null, so the answer is
            // false.
            String xdosHttpTraditionalUrlIgnoreItems = null;
            if(xdosHttpConfigs != null && xdosHttpConfigs.ContainsKey(itemName)){
                xdosHttpTraditionalUrlIgnoreItems = xdosHttpConfigs[itemName].Trim();
            }
            return isTraditionalUrlIgnoreItem(itemName, xdosHttpTraditionalUrlIgnoreItems);
        }
        
        /**
         * 是否传统URL的非API相关可忽略项（不支持传统Url情况下，是否可忽略非某些配置项的参数支持）
         * @param itemName
         * @param xdosHttpTraditionalUrlIgnoreItems
         * @return
         */
        public static bool isTraditionalUrlIgnoreItem(String itemName, String xdosHttpTraditionalUrlIgnoreItems){
            // A blank list ignores nothing, even for an empty itemName; once the list is
            // non-blank, a null or empty itemName counts as ignored.
            if(StrUtil.isBlank(xdosHttpTraditionalUrlIgnoreItems)){
                return false;
            }
            if(itemName == null || "".Equals(itemName)){
                return true;
            }
            //去掉所有的空格
            xdosHttpTraditionalUrlIgnoreItems = "," + Regex.Replace(xdosHttpTraditionalUrlIgnoreItems, "\\s+", "") + ",";
            return xdosHttpTraditionalUrlIgnoreItems.IndexOf("," + itemName + ",") >= 0;
        }

        public Dictionary<String, Object> parseUrlToMap(string url)
        {
            return parseUrlToMap(url, DIAGNOSTIC_ONLINE_URL_FEATURE);
        }
        /// <summary>
        /// Left-pads a number with spaces to width 3 and never truncates: 7 gives '  7', 42 gives '
        /// 42', and 1234 stays '1234'.
        /// </summary>
        public string strFormat(int number, int count)
        {
            string spaces = "          ";
            string text = number.ToString();
            if (text.Length < 3)
            {
                text = spaces.Substring(0, 3 - text.Length) + text;
            }

            return text;
        }


        /// <summary>
        /// A non-null result always holds the protocol, host, port, path and query entries plus the
        /// diagnosticOnlineRestfulUrl flag. Values are strings, except that a query key seen more
        /// than once maps to a List&lt;string&gt;.
        /// </summary>
        public Dictionary<String, Object> parseUrlToMap(string url, String diagnosticOnlineUrlFeature)
        {
            // Only http and https URLs, matched case-insensitively, are parsed; anything else,
            // including null, returns null, and the static builders pass that null on to
            // getNameValuesSign.
            if (url == null || (!url.ToLower().StartsWith("http://") && !url.ToLower().StartsWith("https://")))
            {
                return null;
            }
            if (string.IsNullOrWhiteSpace(diagnosticOnlineUrlFeature))
            {
                diagnosticOnlineUrlFeature = DIAGNOSTIC_ONLINE_URL_FEATURE;
            }

            BaseUrlInfo baseUrlInfo = new BaseUrlInfo(url);
            string path = baseUrlInfo.getUrlPath();
            string query = baseUrlInfo.getUrlQuery();

            Dictionary<String, Object> retUrlInfoMap = new Dictionary<string, object>();
            retUrlInfoMap.Add("diagnosticOnlineUrlProtocol", baseUrlInfo.getUrlProtocol());
            retUrlInfoMap.Add("diagnosticOnlineUrlHost", baseUrlInfo.getUrlHost());
            retUrlInfoMap.Add("diagnosticOnlineUrlPort", baseUrlInfo.getUrlPort().ToString());
            retUrlInfoMap.Add("diagnosticOnlineUrlPath", baseUrlInfo.getUrlPath());
            retUrlInfoMap.Add("diagnosticOnlineUrlQuery", baseUrlInfo.getUrlQuery());

            // The RESTful layout is tried only when the path starts with '/feature/', ends with
            // '/' and holds no '?'; these checks are case-sensitive.
            bool isRestfulUrl = false;
            //路径以/diagnosticOnline/开始的，尝试通过Restful url解析
            if (path.StartsWith("/" + diagnosticOnlineUrlFeature + "/")
                 && path.EndsWith("/")
                 && path.IndexOf("?") <= -1
            )
            {
                //启用Restful url
                string[] paths = path == null ? null : path.TrimEnd('/').Split('/');
                int pathsLength = paths == null ? -1 : paths.Length;
                // 14 is the part count with no optional parameters; shorter paths fall through to
                // traditional parsing.
                int minCompareLen = 14;
                if (pathsLength >= minCompareLen)
                {
                    // Only these segments are validated. The vciSn must be the placeholder in any
                    // case or exactly 12 digits, and the timestamp must be all digits. accessId,
                    // apkCode, apkVersion, the soft codes and versions, and vin are stored
                    // unchecked.
                    String serviceCode = paths[2].Trim();
                    String bizCode = paths[3].Trim();
                    String serviceVersion = paths[4].Trim();
                    String vciSn = paths[5].Trim();
                    String vin = paths[11].Trim();
                    String timestampStr = paths[12].Trim();
                    //service_code 业务应用唯一代码
                    //biz_code 业务功能代码
                    //service_version 对应服务接口版本
                    if (Regex.IsMatch(serviceCode, "^[0-9A-Za-z-_]+$")
                        && Regex.IsMatch(bizCode, "^[0-9A-Za-z-_]+$")
                        && Regex.IsMatch(serviceVersion, "^V[0-9]{4}$")
                        && (VCI_SN_DEFAULT.Equals(vciSn, StringComparison.OrdinalIgnoreCase) || Regex.IsMatch(vciSn, "^[0-9]{12}$"))
                        && Regex.IsMatch(timestampStr, "^[0-9]+$")
                    )
                    {
                        isRestfulUrl = true;
                        retUrlInfoMap.Add("diagnosticOnlineUrlFeature", paths[1]);
                        retUrlInfoMap.Add("serviceCode", serviceCode);
                        retUrlInfoMap.Add("bizCode", bizCode);
                        retUrlInfoMap.Add("serviceVersion", serviceVersion);
                        retUrlInfoMap.Add("vciSn", vciSn);
                        retUrlInfoMap.Add("accessId", paths[6].Trim());
                        retUrlInfoMap.Add("apkCode", paths[7].Trim());
                        retUrlInfoMap.Add("apkVersion", paths[8].Trim());
                        retUrlInfoMap.Add("diagnosticSoftCodes", paths[9].Trim());
                        retUrlInfoMap.Add("diagnosticSoftVersions", paths[10].Trim());
                        retUrlInfoMap.Add("vin", vin);
                        retUrlInfoMap.Add("timestamp", timestampStr);
                        // Segments between the timestamp and the sign become p000, p001 and so on.
                        // With 16 parts, indexes 13 and 14 become p000 and p001, index 15 is the
                        // sign, and the size entry is 16 - 14 = 2. These values are stored
                        // untrimmed.
                        for (int i = minCompareLen - 1; i < pathsLength - 1; i++)
                        {
                            String pi = "p" + String.Format("{0:D3}", i - (minCompareLen - 1));
                            retUrlInfoMap.Add(pi, paths[i]);
                        }
                        retUrlInfoMap.Add("diagnosticOnlineUrlOptionParametersSize", (pathsLength - minCompareLen).ToString());
                        retUrlInfoMap.Add("sign", paths[pathsLength - 1].Trim());
                    }
                }
            }
            // A path that failed any RESTful check is reparsed here. A RESTful-looking URL with
            // one bad segment therefore still yields serviceCode, bizCode and serviceVersion when
            // those three pass, plus any query fields.
            if (!isRestfulUrl)
            {
                if (path.StartsWith("/" + diagnosticOnlineUrlFeature + "/"))
                {
                    // Without trimming the trailing '/', '/DiagnosticOnline/svc/biz/V0001' splits
                    // into 5 parts with the codes at 2, 3 and 4. The feature entry is added only
                    // when all three codes pass.
                    string[] paths = path == null ? null : path.Split('/');
                    int pathsLength = paths == null ? -1 : paths.Length;
                    if (pathsLength >= 5)
                    {
                        String serviceCode = paths[2].Trim();
                        String bizCode = paths[3].Trim();
                        String serviceVersion = paths[4].Trim();
                        //service_code 业务应用唯一代码
                        //biz_code 业务功能代码
                        //service_version 对应服务接口版本
                        if (Regex.IsMatch(serviceCode, "^[0-9A-Za-z-_]+$")
                            && Regex.IsMatch(bizCode, "^[0-9A-Za-z-_]+$")
                            && Regex.IsMatch(serviceVersion, "^V[0-9]{4}$")
                        )
                        {
                            retUrlInfoMap.Add("diagnosticOnlineUrlFeature", paths[1]);
                            retUrlInfoMap.Add("serviceCode", serviceCode);
                            retUrlInfoMap.Add("bizCode", bizCode);
                            retUrlInfoMap.Add("serviceVersion", serviceVersion);
                        }
                    }
                }

                //解析查询参数
                string[] kvs = query == null ? null : query.Split('&');
                int kvsLength = kvs == null ? -1 : kvs.Length;
                for (int i = 0; i < kvsLength; i++)
                {
                    string[] kv = kvs[i].Split('=');
                    int kvLen = kv.Length;
                    string k = kv[0];
                    string v = kvLen >= 2 ? kv[1].Trim() : "";
                    // Codes already taken from the path win over the same names in the query.
                    if ("diagnosticOnlineUrlFeature".Equals(k) && retUrlInfoMap.ContainsKey("diagnosticOnlineUrlFeature"))
                    {
                        continue;
                    }
                    if ("serviceCode".Equals(k) && retUrlInfoMap.ContainsKey("serviceCode"))
                    {
                        continue;
                    }
                    if ("bizCode".Equals(k) && retUrlInfoMap.ContainsKey("bizCode"))
                    {
                        continue;
                    }
                    if ("serviceVersion".Equals(k) && retUrlInfoMap.ContainsKey("serviceVersion"))
                    {
                        continue;
                    }
                    // A repeated key turns its entry into a List<string> in arrival order, so
                    // 'a=1&a=2' stores a as ['1','2']. This also happens when a query key equals
                    // an entry added above, such as diagnosticOnlineUrlHost.
                    if (retUrlInfoMap.ContainsKey(k))
                    {
                        Object valObject = retUrlInfoMap[k];
                        List<String> valueList = null;
                        if (valObject is string)
                        {
                            valueList = new List<string>();
                            valueList.Add((string)valObject);
                            valueList.Add(v);
                            retUrlInfoMap[k] = valueList;
                        }
                        else
                        {
                            valueList = valObject as List<String>;
                            valueList.Add(v);
                        }
                    }
                    else
                    {
                        retUrlInfoMap.Add(k, v);
                    }
                }
            }

            // The flag is added last, after all path and query entries, as 'True' or 'False'.
            retUrlInfoMap.Add("diagnosticOnlineRestfulUrl", isRestfulUrl.ToString());
            return retUrlInfoMap;
        }

        /// <summary>
        /// Builds
        /// '&lt;base&gt;/&lt;feature&gt;/&lt;serviceCode&gt;/&lt;bizCode&gt;/&lt;serviceVersion&gt;/&lt;vciSn&gt;/&lt;accessId&gt;/&lt;apkCode&gt;/&lt;apkVersion&gt;/&lt;softCodes&gt;/&lt;softVersions&gt;/&lt;vin&gt;/&lt;timestamp&gt;/&lt;param
        /// values&gt;/&lt;sign&gt;/'. This is the segment order parseUrlToMap expects, with a
        /// placeholder substituted for each blank field.
        /// </summary>
        public static string getRestfulUrl(string signKey
                        , string protocolDomainPort
                        , string diagnosticOnlineUrlFeature
                        , string serviceCode
                        , string bizCode
                        , string serviceVersion
                        , string vciSn
                        , string accessId
                        , string apkCode
                        , string apkVersion
                        , string diagnosticSoftCodes
                        , string diagnosticSoftVersions
                        , string vin
                        , long timestamp
                        , List<KeyValuePair<string, string>> urlParameters
        )
        {
            //获取url path
            StringBuilder sb = new StringBuilder(200);
            if (!string.IsNullOrWhiteSpace(protocolDomainPort))
            {
                // Trailing slashes are trimmed so exactly one '/' separates base and feature. A
                // blank base leaves the string starting with the feature name, which parseUrlToMap
                // then rejects.
                sb.Append(protocolDomainPort.TrimEnd('/')).Append('/');
            }
            if (string.IsNullOrWhiteSpace(diagnosticOnlineUrlFeature))
            {
                sb.Append(DIAGNOSTIC_ONLINE_URL_FEATURE).Append('/');
            }
            else
            {
                sb.Append(diagnosticOnlineUrlFeature).Append('/');
            }
            if (string.IsNullOrWhiteSpace(serviceCode))
            {
                sb.Append(DosUrlUtil.SERVICE_CODE_DEFAULT).Append('/');
            }
            else
            {
                sb.Append(serviceCode).Append('/');
            }
            if (string.IsNullOrWhiteSpace(bizCode))
            {
                sb.Append(DosUrlUtil.BIZ_CODE_DEFAULT).Append('/');
            }
            else
            {
                sb.Append(bizCode).Append('/');
            }
            if (string.IsNullOrWhiteSpace(serviceVersion))
            {
                sb.Append(DosUrlUtil.SERVICE_VERSION_DEFAULT).Append('/');
            }
            else
            {
                sb.Append(serviceVersion).Append('/');
            }
            if (string.IsNullOrWhiteSpace(vciSn))
            {
                sb.Append(VCI_SN_DEFAULT).Append('/');
            }
            else
            {
                // Fields from vciSn onward pass through DosUrlUtil.encodeToUrlDirectoryCharacters,
                // while the feature, service code, biz code and version are appended as given.
                vciSn = DosUrlUtil.encodeToUrlDirectoryCharacters(vciSn);
                sb.Append(vciSn).Append('/');
            }
            if (string.IsNullOrWhiteSpace(accessId))
            {
                sb.Append(DosUrlUtil.ACCESS_ID_DEFAULT).Append('/');
            }
            else
            {
                accessId = DosUrlUtil.encodeToUrlDirectoryCharacters(accessId);
                sb.Append(accessId).Append('/');
            }
            if (string.IsNullOrWhiteSpace(apkCode))
            {
                sb.Append(APK_CODE_DEFAULT).Append('/');
            }
            else
            {
                apkCode = DosUrlUtil.encodeToUrlDirectoryCharacters(apkCode);
                sb.Append(apkCode).Append('/');
            }
            if (string.IsNullOrWhiteSpace(apkVersion))
            {
                sb.Append(APK_VERSION_DEFAULT).Append('/');
            }
            else
            {
                apkVersion = DosUrlUtil.encodeToUrlDirectoryCharacters(apkVersion);
                sb.Append(apkVersion).Append('/');
            }
            if (string.IsNullOrWhiteSpace(diagnosticSoftCodes))
            {
                sb.Append(DIAGNOSTIC_SOFT_CODES_DEFAULT).Append('/');
            }
            else
            {
                diagnosticSoftCodes = DosUrlUtil.encodeToUrlDirectoryCharacters(diagnosticSoftCodes);
                sb.Append(diagnosticSoftCodes).Append('/');
            }
            if (string.IsNullOrWhiteSpace(diagnosticSoftVersions))
            {
                sb.Append(DIAGNOSTIC_SOFT_VERSIONS_DEFAULT).Append('/');
            }
            else
            {
                diagnosticSoftVersions = DosUrlUtil.encodeToUrlDirectoryCharacters(diagnosticSoftVersions);
                sb.Append(diagnosticSoftVersions).Append('/');
            }
            if (string.IsNullOrWhiteSpace(vin))
            {
                sb.Append(VIN_DEFAULT).Append('/');
            }
            else
            {
                vin = DosUrlUtil.encodeToUrlDirectoryCharacters(vin);
                sb.Append(vin).Append('/');
            }
            // The timestamp is written in decimal even when zero or negative; parseUrlToMap
            // recognises the RESTful layout only when this segment is all digits, so -5 fails.
            sb.Append(timestamp).Append('/');
            int urlParametersSize = urlParameters == null ? -1 : urlParameters.Count;
            // Only parameter values become segments, in list order. Keys are dropped, so the
            // parsed map names them p000, p001 and so on by position.
            if (urlParametersSize > 0)
            {
                for (int i = 0; i < urlParametersSize; i++)
                {
                    KeyValuePair<string, string> pi = urlParameters[i];
                    string pvi = DosUrlUtil.encodeToUrlDirectoryCharacters(pi.Value);
                    sb.Append(pvi).Append('/');
                }
            }
            // The URL is parsed with a placeholder sign segment so the map handed to
            // getNameValuesSign has the same shape as one parsed from the final URL. sb itself
            // still lacks the sign until the next step.
            string url = sb.ToString() + DosUrlUtil.SIGN_DEFAULT + '/';
            Dictionary<string, object> retUrlInfoMap = DosClientUrlConverter.getInstance().parseUrlToMap(url);
            string sign = DosClientUrlConverter.getInstance().getNameValuesSign(signKey, retUrlInfoMap);
            // A blank signature leaves the placeholder as the last segment.
            sb.Append(string.IsNullOrWhiteSpace(sign) ? DosUrlUtil.SIGN_DEFAULT : sign).Append('/');
            url = sb.ToString();
            return url;
        }

        /// <summary>
        /// Passes a null ignore list, so no field is left out for being ignored; fields can still
        /// be omitted for being blank or equal to their placeholder.
        /// </summary>
        public static string getTraditionalUrl(string signKey
                        , string protocolDomainPort
                        , string serviceCode
                        , string bizCode
                        , string serviceVersion
                        , string diagnosticOnlineUrlPath
                        , string vciSn
                        , string accessId
                        , string apkCode
                        , string apkVersion
                        , string diagnosticSoftCodes
                        , string diagnosticSoftVersions
                        , string vin
                        , long timestamp
                        , List<KeyValuePair<string, string>> urlParameters
        )
        {
            return getTraditionalUrl(signKey
                    , protocolDomainPort
                    , serviceCode
                    , bizCode
                    , serviceVersion
                    , diagnosticOnlineUrlPath
                    , vciSn
                    , accessId
                    , apkCode
                    , apkVersion
                    , diagnosticSoftCodes
                    , diagnosticSoftVersions
                    , vin
                    , timestamp
                    , urlParameters
                    , null
                );
        }
        /// <summary>
        /// Builds '&lt;base&gt;&lt;path&gt;?&lt;path query&gt;&amp;&lt;fixed
        /// fields&gt;&amp;&lt;urlParameters&gt;&amp;sign=&lt;sign&gt;'. diagnosticOnlineUrlPath
        /// must not be null, since it is trimmed unconditionally.
        /// </summary>
        public static string getTraditionalUrl(string signKey
                        , string protocolDomainPort
                        , string serviceCode
                        , string bizCode
                        , string serviceVersion
                        , string diagnosticOnlineUrlPath
                        , string vciSn
                        , string accessId
                        , string apkCode
                        , string apkVersion
                        , string diagnosticSoftCodes
                        , string diagnosticSoftVersions
                        , string vin
                        , long timestamp
                        , List<KeyValuePair<string, string>> urlParameters
                        , /*@Nullable */string xdosHttpTraditionalUrlIgnoreItems
        )
        {
            StringBuilder urlSB = new StringBuilder(200);
            // A path containing '://' is taken as a complete URL, so the base address is not
            // prepended and no service prefix is added.
            bool isFullUrl = diagnosticOnlineUrlPath != null && diagnosticOnlineUrlPath.IndexOf("://") >= 0;
            if (!isFullUrl && !string.IsNullOrWhiteSpace(protocolDomainPort))
            {
                while (protocolDomainPort.EndsWith("/"))
                {
                    protocolDomainPort = protocolDomainPort.Substring(0, protocolDomainPort.Length - 1);
                }
                urlSB.Append(protocolDomainPort);
            }
            diagnosticOnlineUrlPath = diagnosticOnlineUrlPath.Trim();
            // A query already on the path is split off. Its pairs are emitted first in the final
            // query with values passed through StrUtil.urlEncoder, and blank pairs are dropped.
            int spi = diagnosticOnlineUrlPath.IndexOf('?');
            List<KeyValuePair<string, string>> pathParameters = new List<KeyValuePair<string, string>>(50);
            if (spi >= 0)
            {
                string[] kvs = diagnosticOnlineUrlPath.Substring(spi + 1).Split('&');
                diagnosticOnlineUrlPath = diagnosticOnlineUrlPath.Substring(0, spi);
                foreach (var kvi in kvs)
                {
                    if (string.IsNullOrWhiteSpace(kvi))
                    {
                        continue;
                    }
                    string[] kv = kvi.Split('=');
                    string v = kv.Length <= 1 ? "" : kv[1].Trim();
                    pathParameters.Add(new KeyValuePair<string, string>(kv[0], v));
                }
            }
            string prefix = "";
            string path = diagnosticOnlineUrlPath;
            // With all three codes present and a path not starting with '/', the prefix built from
            // DIAGNOSTIC_ONLINE_URL_FEATURE and the three codes is joined in front through
            // PathUtil.toWebPath unless the path already starts with it. A path starting with '/'
            // is kept as given.
            if (!isFullUrl && !StrUtil.isBlankOrNullStr(serviceCode) && !StrUtil.isBlankOrNullStr(bizCode) && !StrUtil.isBlankOrNullStr(serviceVersion) && !diagnosticOnlineUrlPath.StartsWith("/"))
            {
                prefix = PathUtil.toWebPath("/" + DIAGNOSTIC_ONLINE_URL_FEATURE + "/" + serviceCode + "/" + bizCode + "/" + serviceVersion);
                path = PathUtil.toWebPath("/" + path);
                if (!path.StartsWith(prefix))
                {
                    path = PathUtil.toWebPath(prefix + "/" + path);
                }
            }
            // Ensures a leading '/' for non-full URLs so the path joins the base address.
            if (!isFullUrl && !path.StartsWith("/"))
            {
                path = "/" + path;
            }
            urlSB.Append(path);
            StringBuilder urlQuerySB = new StringBuilder(500);
            /* 先添加自定义的参数 */
            int pathParametersSize = pathParameters == null ? -1 : pathParameters.Count;
            if (pathParametersSize > 0)
            {
                for (int i = 0; i < pathParametersSize; i++)
                {
                    KeyValuePair<string, string> parami = pathParameters[i];
                    string pvi = StrUtil.urlEncoder(parami.Value);
                    urlQuerySB.Append("&").Append(parami.Key).Append("=").Append(pvi);
                }
            }

            /* 添加固定等非固定参数 */
            if (!string.IsNullOrWhiteSpace(vciSn) && !VCI_SN_DEFAULT.Equals(vciSn, StringComparison.OrdinalIgnoreCase)
                    && !isTraditionalUrlIgnoreItem("vciSn", xdosHttpTraditionalUrlIgnoreItems)
            )
            {
                // Each fixed field goes into the query only when it is non-blank, differs from its
                // placeholder ignoring case, and is not named in the ignore list. Values are
                // URL-encoded; names are literal.
                vciSn = StrUtil.urlEncoder(vciSn);
                urlQuerySB.Append("&vciSn=").Append(vciSn);
            }
            if (!string.IsNullOrWhiteSpace(accessId) && !DosUrlUtil.ACCESS_ID_DEFAULT.Equals(accessId, StringComparison.OrdinalIgnoreCase)
                    && !isTraditionalUrlIgnoreItem("accessId", xdosHttpTraditionalUrlIgnoreItems)
            )
            {
                accessId = StrUtil.urlEncoder(accessId);
                urlQuerySB.Append("&accessId=").Append(accessId);
            }
            if (!string.IsNullOrWhiteSpace(apkCode) && !DosClientUrlConverter.APK_CODE_DEFAULT.Equals(apkCode, StringComparison.OrdinalIgnoreCase)
                    && !isTraditionalUrlIgnoreItem("apkCode", xdosHttpTraditionalUrlIgnoreItems)
            )
            {
                apkCode = StrUtil.urlEncoder(apkCode);
                urlQuerySB.Append("&apkCode=").Append(apkCode);
            }
            if (!string.IsNullOrWhiteSpace(apkVersion) && !DosClientUrlConverter.APK_VERSION_DEFAULT.Equals(apkVersion, StringComparison.OrdinalIgnoreCase)
                    && !isTraditionalUrlIgnoreItem("apkVersion", xdosHttpTraditionalUrlIgnoreItems)
            )
            {
                apkVersion = StrUtil.urlEncoder(apkVersion);
                urlQuerySB.Append("&apkVersion=").Append(apkVersion);
            }
            if (!string.IsNullOrWhiteSpace(diagnosticSoftCodes)
                    && !DIAGNOSTIC_SOFT_CODES_DEFAULT.Equals(diagnosticSoftCodes, StringComparison.OrdinalIgnoreCase)
                    && !isTraditionalUrlIgnoreItem("diagnosticSoftCodes", xdosHttpTraditionalUrlIgnoreItems)
            )
            {
                diagnosticSoftCodes = StrUtil.urlEncoder(diagnosticSoftCodes);
                urlQuerySB.Append("&diagnosticSoftCodes=").Append(diagnosticSoftCodes);
            }
            if (!string.IsNullOrWhiteSpace(diagnosticSoftVersions)
                    && !DIAGNOSTIC_SOFT_VERSIONS_DEFAULT.Equals(diagnosticSoftVersions, StringComparison.OrdinalIgnoreCase)
                    && !isTraditionalUrlIgnoreItem("diagnosticSoftVersions", xdosHttpTraditionalUrlIgnoreItems)
            )
            {
                diagnosticSoftVersions = StrUtil.urlEncoder(diagnosticSoftVersions);
                urlQuerySB.Append("&diagnosticSoftVersions=").Append(diagnosticSoftVersions);
            }
            if (!string.IsNullOrWhiteSpace(vin) && !VIN_DEFAULT.Equals(vin, StringComparison.OrdinalIgnoreCase)
                    && !isTraditionalUrlIgnoreItem("vin", xdosHttpTraditionalUrlIgnoreItems)
            )
            {
                vin = StrUtil.urlEncoder(vin);
                urlQuerySB.Append("&vin=").Append(vin);
            }
            // The timestamp is skipped when it equals DosUrlUtil.TIMESTAMP_DEFAULT or is listed as
            // ignored.
            if (timestamp != DosUrlUtil.TIMESTAMP_DEFAULT && !isTraditionalUrlIgnoreItem("timestamp", xdosHttpTraditionalUrlIgnoreItems))
            {
                urlQuerySB.Append("&timestamp=").Append(timestamp);
            }
            /* 再添加自定义的参数 */
            int urlParametersSize = urlParameters == null ? -1 : urlParameters.Count;
            // Caller parameters come last, after the fixed fields, with values URL-encoded and
            // keys written as given.
            if (urlParametersSize > 0)
            {
                for (int i = 0; i < urlParametersSize; i++)
                {
                    KeyValuePair<string, string> parami = urlParameters[i];
                    string pvi = StrUtil.urlEncoder(parami.Value);
                    urlQuerySB.Append("&").Append(parami.Key).Append("=").Append(pvi);
                }
            }

            /* 添加URL查询参数到URL中 */
            if (urlQuerySB.Length > 0)
            {
                // Every pair was written with a leading '&', so the first one is dropped before
                // '?' is added.
                urlQuerySB.Remove(0, 1);
            }
            if (urlQuerySB.Length > 0)
            {
                urlSB.Append('?').Append(urlQuerySB.ToString());
            }

            //计算URL签名，并添加到URL中
            string url = urlSB.ToString();
            // Listing 'sign' in the ignore list leaves the URL unsigned. Otherwise the finished
            // URL is parsed and signed; a URL without an http or https base gives a null map here.
            if (!isTraditionalUrlIgnoreItem("sign", xdosHttpTraditionalUrlIgnoreItems))
            {
                Dictionary<string, object> retUrlInfoMap = DosClientUrlConverter.getInstance().parseUrlToMap(url);
                string sign = DosClientUrlConverter.getInstance().getNameValuesSign(signKey, retUrlInfoMap);
                if (!string.IsNullOrWhiteSpace(sign))
                {
                    // The sign is appended last and only when not blank: after '&' when a query
                    // exists, or as the only query parameter otherwise.
                    url = url + (urlQuerySB.Length > 0 ? "&" : "?") + "sign=" + sign;
                }
            }


            return url;
        }

        /// <summary>
        /// Any string matching the RESTful pattern also matches the traditional one, so the result
        /// equals isTraditionalUrlMatched.
        /// </summary>
        public bool isUrlMatched(string url)
        {
            return isRestfulUrlMatched(url) || isTraditionalUrlMatched(url);
        }
        public bool isRestfulUrlMatched(string url)
        {
            return Regex.IsMatch(url.Trim(), RESTFUL_URL_REGEX);
        }
        /// <summary>
        /// Matches any path that begins with '/', the feature name and '/', whatever follows on
        /// that line.
        /// </summary>
        public bool isTraditionalUrlMatched(string url)
        {
            return Regex.IsMatch(url.Trim(), TRADITIONAL_URL_REGEX);
        }
    }
}
