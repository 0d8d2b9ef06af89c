/*
 * Turns a JSON object into a DosHttpRequest by walking its top-level properties and calling the
 * matching setter or adder on a new request. Property names are matched case-insensitively, and
 * some have short aliases (form/formItems/f, body/requestBody/b). The name config/c is matched but
 * does nothing, and unknown names are skipped without error. Form and body items get their type
 * names normalised before being wrapped in TypeNameValue. If the input deserialises to null, the
 * request is returned with only what its constructor set.
 */
using System;
using System.Windows.Forms;
using 联网;

namespace 防盗编程器
{
	public partial class MainForm : Form
	{
		
		public static DosHttpRequest parseDosRequestJson(String requestJson)
		{
			DosHttpRequest ret = new DosHttpRequest();
			// Input that is not valid JSON makes DeserializeObject throw, and the exception leaves
			// this method.
			dynamic json = Newtonsoft.Json.JsonConvert.DeserializeObject(requestJson);
			
			
			// A null result, such as the JSON literal null, skips all parsing.
			if(json != null) {
				foreach(dynamic entry in json.Children()) {
					// Each child is expected to be a property with a Name and a Value. If a name
					// repeats, setter-backed fields keep the last non-empty value, while adders
					// such as headers and form items add up across repeats.
					string jsonName = entry.Name.ToString();
					
					if("method".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						String ret_method = entry.Value.ToString();
						// An empty value leaves the setter uncalled, so the field keeps whatever
						// it held before.
						if(ret_method != ""){
							ret.setMethod(ret_method);
						}
					}else if("serviceCode".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						String ret_serviceCode = entry.Value.ToString();
						if(ret_serviceCode != ""){
							ret.setServiceCode(ret_serviceCode);
						}
					}else if("bizCode".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						String ret_bizCode = entry.Value.ToString();
						if(ret_bizCode != ""){
							ret.setBizCode(ret_bizCode);
						}
					}else if("serviceVersion".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						String ret_serviceVersion = entry.Value.ToString();
						if(ret_serviceVersion != ""){
							ret.setServiceVersion(ret_serviceVersion);
						}
					}else if("urlRelatviePath".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						String ret_urlRelatviePath = entry.Value.ToString();
						if(ret_urlRelatviePath != ""){
							ret.setUrlRelatviePath(ret_urlRelatviePath);
						}
					}else if("diagnosticSoftCodes".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						String ret_diagnosticSoftCodes = entry.Value.ToString();
						if(ret_diagnosticSoftCodes != ""){
							ret.setDiagnosticSoftCodes(ret_diagnosticSoftCodes);
						}
					}else if("diagnosticSoftVersions".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						String ret_diagnosticSoftVersions = entry.Value.ToString();
						if(ret_diagnosticSoftVersions != ""){
							ret.setDiagnosticSoftVersions(ret_diagnosticSoftVersions);
						}
					}else if("vin".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						String ret_vin = entry.Value.ToString();
						if(ret_vin != ""){
							ret.setVin(ret_vin);
						}
					}else if("timestamp".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						String ret_timestamp = entry.Value.ToString();
						if(ret_timestamp != ""){
							ret.setTimestamp(ret_timestamp);
						}
					}else if("config".Equals(jsonName, StringComparison.OrdinalIgnoreCase) || "c".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
					}else if("urlParameters".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						if(entry.Value != null) {
							// Each element must expose key and value members. For example,
							// [{"key":"a","value":"1"}] gives addUrlParameter("a","1").
							foreach(var urlParameter in entry.Value) {
								ret.addUrlParameter(urlParameter.key.ToString(), urlParameter.value.ToString());
							}
						}
					}else if("headers".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						if(entry.Value != null) {
							// Headers are an object whose properties hold lists of values. Each
							// value is added on its own, so {"Accept":["x","y"]} makes two
							// addHeader calls named Accept.
							foreach(var header in entry.Value.Children()) {
								string headerName = header.Name.ToString();
								foreach(dynamic headerValue in header.Value) {
									ret.addHeader(headerName, headerValue.ToString());
								}
							}
						}
					}else if("requestType".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						String ret_requestType = entry.Value.ToString();
						if(ret_requestType != ""){
							ret.setRequestType(ret_requestType);
						}
					}else if("connectTimeout".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						String ret_connectTimeout = entry.Value.ToString();
						if(ret_connectTimeout != ""){
							// Parses as a base-10 integer, so "3000" becomes 3000. A value that is
							// not a plain integer, such as "3s", makes Convert throw.
							ret.setConnectTimeout(Convert.ToInt32(ret_connectTimeout, 10));
						}
					}else if("readTimeout".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						String ret_readTimeout = entry.Value.ToString();
						if(ret_readTimeout != ""){
							ret.setReadTimeout(Convert.ToInt32(ret_readTimeout, 10));
						}
					}else if("form".Equals(jsonName, StringComparison.OrdinalIgnoreCase)
					   || "formItems".Equals(jsonName, StringComparison.OrdinalIgnoreCase)
					   || "f".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						if(entry.Value != null) {
							// Each element supplies type, name and value members, which are read
							// dynamically into strings.
							foreach(var formItem in entry.Value) {
								string form_type = formItem.type;
								string form_name = formItem.name;
								String form_value = formItem.value;
								
								// "String" and "t" become the canonical TEXT type name, and "f" or
								// the FILE name becomes the canonical FILE name. Any other type
								// string passes through unchanged.
								if(HttpFormItemTypeEnum.TEXT.getHttpFormItemType().Equals(form_type, StringComparison.OrdinalIgnoreCase)
								   || "String".Equals(form_type, StringComparison.OrdinalIgnoreCase)
								   || "t".Equals(form_type, StringComparison.OrdinalIgnoreCase)){
									form_type = HttpFormItemTypeEnum.TEXT.getHttpFormItemType();
								}else if(HttpFormItemTypeEnum.FILE.getHttpFormItemType().Equals(form_type, StringComparison.OrdinalIgnoreCase)
								   || "f".Equals(form_type, StringComparison.OrdinalIgnoreCase)){
									form_type = HttpFormItemTypeEnum.FILE.getHttpFormItemType();
								}
								
								// Each item is appended, so the order of the JSON array is kept.
								TypeNameValue formTypeItem = new TypeNameValue(form_type, form_name, form_value);
								ret.addFormItem(formTypeItem);
							}
						}
					}else if("body".Equals(jsonName, StringComparison.OrdinalIgnoreCase)
					   || "requestBody".Equals(jsonName, StringComparison.OrdinalIgnoreCase)
					   || "b".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						if(entry.Value != null) {
							// Every child calls setRequestBody in turn, so for an array only the
							// last element's body is kept.
							foreach(var bodyItem in entry.Value.Children()) {
								String type = bodyItem.type;
								String name = bodyItem.name;
								String value = bodyItem.value;
								
								
								// Body types are normalised differently from form items. Here "t"
								// or "String" becomes TEXT, and the FILE name or "f" is also
								// mapped to TEXT.
								if(HttpFormItemTypeEnum.TEXT.getHttpFormItemType().Equals(type, StringComparison.OrdinalIgnoreCase)
								   || "String".Equals(type, StringComparison.OrdinalIgnoreCase)
								   || "t".Equals(type, StringComparison.OrdinalIgnoreCase)){
									type = HttpFormItemTypeEnum.TEXT.getHttpFormItemType();
								}else if(HttpFormItemTypeEnum.FILE.getHttpFormItemType().Equals(type, StringComparison.OrdinalIgnoreCase)
										 || "f".Equals(type, StringComparison.OrdinalIgnoreCase)){
									type = HttpFormItemTypeEnum.TEXT.getHttpFormItemType();
								}else if((name != null && "base64Url".Equals(type, StringComparison.OrdinalIgnoreCase))
										 || HttpReturnTypeEnum.BYTE_ARR.getHttpReturnType().Equals(type, StringComparison.OrdinalIgnoreCase)
										 || "b".Equals(type, StringComparison.OrdinalIgnoreCase)){
									type = HttpReturnTypeEnum.BYTE_ARR.getHttpReturnType();
								}
								ret.setRequestBody(new TypeNameValue(type, name, value));
							}
						}
					}else if("expectReturnType".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						String ret_expectReturnType = entry.Value.ToString();
						if(ret_expectReturnType != ""){
							ret.setExpectReturnType(ret_expectReturnType);
						}
					}else if("returnFilePath".Equals(jsonName, StringComparison.OrdinalIgnoreCase)){
						String ret_returnFilePath = entry.Value.ToString();
						if(ret_returnFilePath != ""){
							ret.setReturnFilePath(ret_returnFilePath);
						}
					}
				}
			}
			// The request is returned whether or not any property matched, so callers cannot tell
			// an empty input from an unrecognised one.
			return ret;
		}
		
	}
}
