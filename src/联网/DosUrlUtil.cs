/*
 * Reads diagnostic-URL parts from a name-to-value map and converts values to and from a form
 * allowed as a URL path segment. Every typed getter reads through get. Some getters then decode
 * the value with decodeFromUrlDirectoryCharacters. Values that are not letters, digits, '-', '_'
 * or '.' are written as "HeX-" plus the lowercase hex of their UTF-8 bytes. An empty value is
 * written as the marker "EmPtY". Decoding reverses both forms.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Text;
using System.Timers;
using System.Resources;
using Newtonsoft.Json;

namespace 联网
{
	/// @ClassName DosUrlUtil
	public class DosUrlUtil
	{
		/// <summary>
		/// Whole-string match: one or more letters, digits, hyphens, underscores or dots.
		/// </summary>
		public static String URL_DIRECTORY_CHARACTER_REGEX = "^[0-9A-Za-z-_\\.]+$";
		public static String URL_HEX_PREFIX = "HeX-";
		public static int URL_HEX_PREFIX_LENGTH = URL_HEX_PREFIX.Length;
		/// <summary>
		/// Several of these defaults equal their own map key name. The getters below treat a value
		/// equal to that name, ignoring case, as absent.
		/// </summary>
		public static String PROTOCOL_DOMAIN_PORT_DEFAULT = "protocolDomainPort";
		public static String SERVICE_CODE_DEFAULT = "serviceCode";
		public static String BIZ_CODE_DEFAULT = "bizCode";
		public static String SERVICE_VERSION_DEFAULT = "V1000";
		public static String ACCESS_ID_DEFAULT = "accessId";
		public static long TIMESTAMP_DEFAULT = 0;
		public static String SIGN_DEFAULT = "sign";
		public static String URL_DIRECTORY_DEFAULT = "EmPtY";

		private DosUrlUtil()
		{
		}

		/// <summary>
		/// Returns null for a null or empty map or a missing key.
		/// </summary>
		public static Object getObject(Dictionary<string, Object> urlNameValueMap, String key)
		{
			Object value = null;
			if (urlNameValueMap != null && urlNameValueMap.Count > 0)
			{
				urlNameValueMap.TryGetValue(key, out value);
			}
			return value;
		}

		/// <summary>
		/// A string value is returned as is, and a List&lt;string&gt; gives its first element or
		/// null when empty. Any other type gives null.
		/// </summary>
		public static String get(Dictionary<string, Object> urlNameValueMap, String key)
		{
			String value = null;
			Object valueObject = getObject(urlNameValueMap, key);

			if (valueObject is string)
			{
				return (String)valueObject;
			}
			if (valueObject is List<string>)
			{
				List<string> values = (List<string>)valueObject;
				value = values.Count <= 0 ? null : values[0];
			}
			return value;
		}

		public static string getUrlProtocol(Dictionary<string, Object> urlNameValueMap)
		{
			return get(urlNameValueMap, "diagnosticOnlineUrlProtocol");
		}

		public static string getUrlHost(Dictionary<string, Object> urlNameValueMap)
		{
			return get(urlNameValueMap, "diagnosticOnlineUrlHost");
		}

		/// <summary>
		/// Falls back to 80 when the value is missing or not a valid int, because the parse
		/// exception is swallowed.
		/// </summary>
		public static int getUrlPort(Dictionary<string, Object> urlNameValueMap)
		{
			int port = 80;
			try
			{
				port = int.Parse(get(urlNameValueMap, "diagnosticOnlineUrlPort"));
			}
			catch (Exception e)
			{

			}
			return port;
		}

		public static string getUrlPath(Dictionary<string, Object> urlNameValueMap)
		{
			return get(urlNameValueMap, "diagnosticOnlineUrlPath");
		}

		public static string getUrlQuery(Dictionary<string, Object> urlNameValueMap)
		{
			return get(urlNameValueMap, "diagnosticOnlineUrlQuery");
		}

		public static string getDiagnosticOnlineUrlFeature(Dictionary<string, Object> urlNameValueMap)
		{
			return get(urlNameValueMap, "diagnosticOnlineUrlFeature");
		}

		public static string getServiceCodeRaw(Dictionary<string, Object> urlNameValueMap)
		{
			return get(urlNameValueMap, "serviceCode");
		}

		public static string getServiceCode(Dictionary<string, Object> urlNameValueMap)
		{
			String serviceCode = getServiceCodeRaw(urlNameValueMap);
			//serviceCode不能为空字符串""
			if (String.IsNullOrWhiteSpace(serviceCode) || SERVICE_CODE_DEFAULT.Equals(serviceCode, StringComparison.OrdinalIgnoreCase))
			{
				return "";
			}
			serviceCode = decodeFromUrlDirectoryCharacters(serviceCode);
			return serviceCode;
		}

		public static string getBizCodeRaw(Dictionary<string, Object> urlNameValueMap)
		{
			return get(urlNameValueMap, "bizCode");

		}

		public static string getBizCode(Dictionary<string, Object> urlNameValueMap)
		{
			String bizCode = getBizCodeRaw(urlNameValueMap);
			//bizCode不能为空字符串""
			if (String.IsNullOrWhiteSpace(bizCode) || BIZ_CODE_DEFAULT.Equals(bizCode, StringComparison.OrdinalIgnoreCase))
			{
				return "";
			}
			bizCode = decodeFromUrlDirectoryCharacters(bizCode);
			return bizCode;
		}

		/// <summary>
		/// No placeholder check here, only decoding: "EmPtY" gives "" and a "HeX-" value is
		/// converted back.
		/// </summary>
		public static string getServiceVersion(Dictionary<string, Object> urlNameValueMap)
		{
			return decodeFromUrlDirectoryCharacters(get(urlNameValueMap, "serviceVersion"));
		}

		public static string getAccessIdRaw(Dictionary<string, Object> urlNameValueMap)
		{
			return get(urlNameValueMap, "accessId");
		}

		public static string getAccessId(Dictionary<string, Object> urlNameValueMap)
		{
			String accessId = getAccessIdRaw(urlNameValueMap);
			//accessId不能为空字符串""
			if (String.IsNullOrWhiteSpace(accessId) || ACCESS_ID_DEFAULT.Equals(accessId, StringComparison.OrdinalIgnoreCase))
			{
				return "";
			}
			accessId = decodeFromUrlDirectoryCharacters(accessId);
			return accessId;
		}

		public static long getTimestamp(Dictionary<string, Object> urlNameValueMap)
		{
			// A non-numeric value makes Convert throw out of this method; unlike getUrlPort, there
			// is no fallback.
			return Convert.ToInt64(get(urlNameValueMap, "timestamp"), 10);
		}

		public static string getOptionParameterRaw(Dictionary<string, Object> urlNameValueMap, int index)
		{
			// D3 pads to at least three digits: index 7 reads key "p007" and 1234 reads "p1234".
			String key = "p" + string.Format("{0:D3}", index);
			return get(urlNameValueMap, key);
		}

		public static string getOptionParameter(Dictionary<string, Object> urlNameValueMap, int index)
		{
			return decodeFromUrlDirectoryCharacters(getOptionParameterRaw(urlNameValueMap, index));
		}

		public static int getOptionParametersSize(Dictionary<string, Object> urlNameValueMap)
		{
			return Convert.ToInt32(get(urlNameValueMap, "diagnosticOnlineUrlOptionParametersSize"), 10);
		}

		public static string getTraditionalUrlValue(Dictionary<string, Object> urlNameValueMap, String key)
		{
			// RESTful URLs carry no traditional name/value parameters, so any key gives "".
			if (isRestfulUrl(urlNameValueMap))
			{
				return "";
			}
			return get(urlNameValueMap, key);
		}

		public static string getSignRaw(Dictionary<string, Object> urlNameValueMap)
		{
			return get(urlNameValueMap, "sign");
		}

		public static string getSign(Dictionary<string, Object> urlNameValueMap)
		{
			String sign = getSignRaw(urlNameValueMap);
			//sign不能为空字符串""
			if (String.IsNullOrWhiteSpace(sign) || SIGN_DEFAULT.Equals(sign, StringComparison.OrdinalIgnoreCase))
			{
				return "";
			}
			sign = decodeFromUrlDirectoryCharacters(sign);
			return sign;
		}


		public static bool isRestfulUrl(Dictionary<string, Object> urlNameValueMap)
		{
			bool restful = false;
			// TryParse accepts "true"/"false" in any letter case; a missing or other value counts
			// as not RESTful.
			if (!Boolean.TryParse(get(urlNameValueMap, "diagnosticOnlineRestfulUrl"), out restful))
			{
				restful = false;
			}
			return restful;
		}

		public static string encodeToUrlDirectoryCharacters(String s)
		{
			return encodeToUrlDirectoryCharacters(s, URL_DIRECTORY_DEFAULT);
		}

		public static string encodeToUrlDirectoryCharacters(String s, String defaultValue)
		{
			// Input is trimmed first, so "  abc " is kept as "abc".
			String str = s == null ? "" : s.Trim();
			if ("".Equals(str))
			{
				//如果 s 为空字符串，则取 defaultValue，且无须二次判断，defaultValue已是符合目录名称的字符或已转换后的值
				if (defaultValue == null || !Regex.IsMatch(defaultValue, URL_DIRECTORY_CHARACTER_REGEX))
				{
					str = URL_DIRECTORY_DEFAULT;
				}
				else
				{
					str = defaultValue;
				}
			}
			else if (!Regex.IsMatch(str, URL_DIRECTORY_CHARACTER_REGEX))
			{
				//如果 s 为非空且含有特殊字符，则进行编码转换
				str = URL_HEX_PREFIX + asciiCharsToHexs(str);
			}
			return str;
		}
		public static string decodeFromUrlDirectoryCharacters(String s)
		{
			return decodeFromUrlDirectoryCharacters(s, URL_DIRECTORY_DEFAULT);
		}
		public static string decodeFromUrlDirectoryCharacters(String s, String defaultValueOriginal)
		{
			String str = s == null ? "" : s.Trim();
			// Exact, case-sensitive comparison after trimming, so "empty" is not treated as the
			// marker.
			if (str.Equals(defaultValueOriginal))
			{
				//如果  s 为 defaultValueOriginal，即是默认值目录名称，则取空字符串
				str = "";
			}
			else if (str.StartsWith(URL_HEX_PREFIX))
			{
				//如果  s 为 编码后的值，则进行反编码转换
				str = hexsToAsciiChars(str.Substring(URL_HEX_PREFIX_LENGTH));
			}
			return str;
		}
		public static String asciiCharsToHexs(String s)
		{
			return ByteArrayToHex(Encoding.UTF8.GetBytes(s));
		}

		//byteArray转换16进制的字符串
		public static String ByteArrayToHex(byte[] byteArray)
		{
			// Two lowercase hex digits per byte: {0x0A, 0xFF} gives "0aff".
			StringBuilder sb = new StringBuilder(byteArray.Length * 2);
			foreach (var b in byteArray)
				sb.Append(b.ToString("x2"));
			return sb.ToString();
		}
		public static String hexsToAsciiChars(String s)
		{
			if (s.Length % 2 != 0)
			{
				// An odd-length hex string gets a trailing "0", so "abc" is passed on as "abc0".
				s += "0";
			}
			return ByteAndHexUtil.hexsToAsciiChars(s);
		}
	}
}
