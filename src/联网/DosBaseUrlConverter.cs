/*
 * Builds the text to sign from a map of URL parts, and hashes it. getNameValuesForSign skips the
 * names in the ignore set and the names that depend on whether DosUrlUtil.isRestfulUrl reports a
 * RESTful URL. It turns string values and string-list values into name=value entries, then sorts
 * them and joins them with "&". getNameValuesSign appends the sign key and returns the lowercase
 * SHA-256 from HashUtil. A blank key, or an exception while hashing, yields "".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace 联网 {
    public class DosBaseUrlConverter {
        /// <summary>
        /// getUrlNameIgnoreSignSet returns this same set, so entries a caller adds or removes
        /// change what later signatures skip.
        /// </summary>
        private HashSet<string> urlNameIgnoreSignSet = new HashSet<string>();

        public DosBaseUrlConverter() {
            urlNameIgnoreSignSet.Add("diagnosticOnlineUrlProtocol");
            urlNameIgnoreSignSet.Add("diagnosticOnlineUrlHost");
            urlNameIgnoreSignSet.Add("diagnosticOnlineUrlPort");
            urlNameIgnoreSignSet.Add("diagnosticOnlineUrlQuery");
            urlNameIgnoreSignSet.Add("sign");
            urlNameIgnoreSignSet.Add("diagnosticOnlineUrlOptionParametersSize");
            urlNameIgnoreSignSet.Add("diagnosticOnlineRestfulUrl");
        }
        /*
         * @return 不参与签名的url名称集合
         */

        public HashSet<string> getUrlNameIgnoreSignSet()
        {
            return urlNameIgnoreSignSet;
        }

        /*
         * 获取全部name-value键值对字符串
         */
        public string getNameValuesForSign(Dictionary<string, object> urlNameValueMap)
        {
            bool isRestfulUrl = DosUrlUtil.isRestfulUrl(urlNameValueMap);
            List<string> keyValueStrList = new List<string>(50);
            foreach (KeyValuePair<string, object> entry in urlNameValueMap)
            {
                string urlName = entry.Key;
                if (urlNameIgnoreSignSet.Contains(urlName))
                {
                    continue;
                }
                if (isRestfulUrl)
                {
                    if ("diagnosticOnlineUrlPath".Equals(urlName))
                    {
                        continue;
                    }
                }
                else
                {
                    if ("diagnosticOnlineUrlFeature".Equals(urlName) || "serviceCode".Equals(urlName) || "bizCode".Equals(urlName)
                            || "serviceVersion".Equals(urlName))
                    {
                        continue;
                    }
                }
                // Values that are neither string nor List<string> add nothing to the sign text.
                if (entry.Value is string)
                {
                    keyValueStrList.Add(entry.Key + "=" + entry.Value);
                }
                else if (entry.Value is List<string>)
                {
                    // Each list element becomes its own entry under the same name. For example,
                    // tag=[a,b] adds "tag=a" and "tag=b".
                    foreach (string valueStr in (List<string>)entry.Value)
                    {
                        keyValueStrList.Add(entry.Key + "=" + valueStr);
                    }
                }
            }
            // Sorting the whole "name=value" strings fixes the order regardless of how the
            // dictionary enumerates. For example, "b=2" and "a=1" join as "a=1&b=2".
            keyValueStrList.Sort();
            return String.Join("&", keyValueStrList);
        }

        /**
         * 获取全部name-value键值对进行SHA256签名后的结果
         */

        public string getNameValuesSign(string signKey, Dictionary<string, object> urlNameValueMap)
        {
            string sign = "";
            if (!string.IsNullOrWhiteSpace(signKey))
            {
                // The key is appended after sorting, so "&signKey=..." is always last in the
                // hashed text.
                string signContent = getNameValuesForSign(urlNameValueMap) + "&signKey=" + signKey;

                try
                {
                    sign = HashUtil.sha256(signContent, "SHA-256").ToLower();
                }
                catch (Exception e)
                {
                }
            }
            return sign;
        }
    }
}
