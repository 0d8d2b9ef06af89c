/*
 * Resolves configuration URLs by key from a static dictionary that is filled lazily from two
 * remote configuration endpoints. getUrlByKey triggers loading while the dictionary is empty.
 * getUrlByUrl then fetches each endpoint through HttpBase and merges the returned key/value pairs
 * into the shared dictionary. Both the dictionary and serialNum are static, so every caller shares
 * them.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
namespace 联网
{
	/// @ClassName DosUrlConfig
	/// @Description将Url配置信息存放在内存*
	public class DosUrlConfig
	{
		/// 
		/// 存放Url的集合
		/// 
		public static Dictionary<String, String> urlDic = new Dictionary<String, String>();
		//发起的流水号
		public static String serialNum = "";
		/// 
		/// 根据key查询维护的Urldic集合
		/// 
		public static String getUrlByKey(String key)
		{
			// Loading happens only while the dictionary is empty; if both fetches add nothing, the
			// next lookup fetches again. The first endpoint is loaded first, so its entries win
			// over duplicates from the second.
			if (urlDic.Count == 0)
			{
				getUrlByUrl("https://config.example/?action=config_service.urls&app_id=YOUR_APP_ID&ver=5.3.8&config_no=0");
				getUrlByUrl("https://diagnostic.example/DiagnosticOnline/CommonConfigService/BaseConfig/V1004/YOUR_SERIAL_NO/YOUR_USER_ID/com.example.diagnostics/7.00.031/diagnosticSoftCodes/V00.00/vin/1695296712410/YOUR_SIGN/");
			}
			if (urlDic.ContainsKey(key))
			{
				return urlDic[key];
			}
			// An unknown key gives an empty string, not null.
			return "";
		}

		public static void getUrlByUrl(string url)
		{
			HttpBase httpBase = new HttpBase(url);

			HttpResponse res = httpBase.sendUrl();
			Int32 statusCode = res.getHttpStatusCode();
			// An internal-error response adds nothing and leaves the dictionary unchanged.
			if (statusCode != HttpURLConnection.HTTP_INTERNAL_ERROR)
			{
				String returnType = res.getReturnType();
				String returnValue = ((String)res.getReturnValue());
				if (returnType != null)
				{
					dynamic json = Newtonsoft.Json.JsonConvert.DeserializeObject(returnValue);
					int code = json.code;
					// Two reply shapes are accepted. Code 0 carries data.urls as an array of
					// objects with key and value. The code from HttpReturnCodeUtil.OK carries data
					// as an object whose property names are the keys.
					if (0 == code)
					{
						// DcpJson 格式
						foreach (Newtonsoft.Json.Linq.JObject obj in (Newtonsoft.Json.Linq.JArray)json.data.urls)
						{
							string key = obj["key"].ToString();
							string value = (string)obj["value"];
							// Keys already present are not overwritten, so the first value seen
							// for a key is kept.
							if (!urlDic.ContainsKey(key))
							{
								urlDic.Add(key, obj["value"].ToString());
							}
						}
					}
					else if (HttpReturnCodeUtil.OK.getReturnCode() == code)
					{
						//http 格式
						foreach (var jToken in json.data.Children())
						{
							String key = jToken.Name;
							String value = jToken.Value;
							if (!urlDic.ContainsKey(key))
							{
								urlDic.Add(key, value);
							}
						}
					}
				}
			}
		}
	}

}
