/*
 * Holds a fixed registry of seven-digit return codes, each an HttpReturnCodeInfo with a code, a
 * name and a reason phrase, and offers lookup, JSON formatting and family checks over them. The
 * static constructor reads the class's own fields by reflection and fills one shared dictionary
 * under both the code string and the name. The get overloads read that dictionary, and the
 * instance add methods extend it under the code only. toJsonStr hands off to toJsonStrCore, which
 * escapes text and caches detail-free results. The nested Series class derives a family from the
 * code by arithmetic alone, without the dictionary, and the is predicates compare that family by
 * reference.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace 联网
{
	/// <summary>
	/// All fields of this class are static, so every member works on the same shared dictionaries.
	/// Entries added through one instance's add are seen by every instance and by the static get
	/// overloads.
	/// </summary>
	public class HttpReturnCodeUtil
	{
		/// <summary>
		/// 1000000 is the smallest and 9999999 the largest seven-digit number. Every code declared
		/// below, from 1000100 up to 1000813, falls inside this range.
		/// </summary>
		public static int HTTP_RETURN_CODE_MIN = 1000000;
		public static int HTTP_RETURN_CODE_MAX = 9999999;

		/// <summary>
		/// The static constructor, the get overloads and add all share this map. Each registered
		/// field takes two keys, its code string and its name, and the initial capacity of 1000 is
		/// only a sizing hint that the map grows past if needed. Dictionary's default string
		/// comparer is ordinal and case-sensitive, so "not_found" does not match "NOT_FOUND".
		/// </summary>
		private static Dictionary<String, HttpReturnCodeInfo> HTTP_RETURN_CODE_INFO_MAP = new Dictionary<String, HttpReturnCodeInfo>(1000);

		/// <summary>
		/// Maps keys such as "404-1000404", made of a status and a return code, to finished JSON
		/// text. Only toJsonStrCore reads and writes it, and only for calls without a detail.
		/// </summary>
		private static Dictionary<String, String> RETURN_CODE_AND_JSON_STR_MAP = new Dictionary<String, String>();
		
		/// <summary>
		/// CONTINUE begins the run up to NETWORK_AUTHENTICATION_REQUIRED whose last three digits
		/// are an HTTP status number: 1000100 minus 1000000 leaves 100. Series.resolve puts 1000100
		/// to 1000199 in INFORMATIONAL, so is1xxInformational(CONTINUE) is true and
		/// isError(CONTINUE) is false.
		/// </summary>
		public static HttpReturnCodeInfo CONTINUE = new HttpReturnCodeInfo(1000100, "CONTINUE", "Continue");

		public static HttpReturnCodeInfo SWITCHING_PROTOCOLS = new HttpReturnCodeInfo(1000101, "SWITCHING_PROTOCOLS", "Switching Protocols");

		public static HttpReturnCodeInfo PROCESSING = new HttpReturnCodeInfo(1000102, "PROCESSING", "Processing");

		/// <summary>
		/// 1000103 still gives the digit 1, so CHECKPOINT is informational like CONTINUE.
		/// </summary>
		public static HttpReturnCodeInfo CHECKPOINT = new HttpReturnCodeInfo(1000103, "CHECKPOINT", "Checkpoint");

		/// <summary>
		/// From 1000200 on the hundreds digit is 2, so OK through IM_USED resolve to SUCCESSFUL.
		/// toJsonStr(OK, null) yields {"code":"1000200","message":"OK"}.
		/// </summary>
		public static HttpReturnCodeInfo OK = new HttpReturnCodeInfo(1000200, "OK", "OK");

		public static HttpReturnCodeInfo CREATED = new HttpReturnCodeInfo(1000201, "CREATED", "Created");

		public static HttpReturnCodeInfo ACCEPTED = new HttpReturnCodeInfo(1000202, "ACCEPTED", "Accepted");

		public static HttpReturnCodeInfo NON_AUTHORITATIVE_INFORMATION = new HttpReturnCodeInfo(1000203, "NON_AUTHORITATIVE_INFORMATION", "Non-Authoritative Information");

		public static HttpReturnCodeInfo NO_CONTENT = new HttpReturnCodeInfo(1000204, "NO_CONTENT", "No Content");

		public static HttpReturnCodeInfo RESET_CONTENT = new HttpReturnCodeInfo(1000205, "RESET_CONTENT", "Reset Content");

		public static HttpReturnCodeInfo PARTIAL_CONTENT = new HttpReturnCodeInfo(1000206, "PARTIAL_CONTENT", "Partial Content");

		public static HttpReturnCodeInfo MULTI_STATUS = new HttpReturnCodeInfo(1000207, "MULTI_STATUS", "Multi-Status");

		public static HttpReturnCodeInfo ALREADY_REPORTED = new HttpReturnCodeInfo(1000208, "ALREADY_REPORTED", "Already Reported");

		/// <summary>
		/// The step from 1000208 to 1000226 leaves the codes in between unregistered. get(1000209)
		/// returns null, yet Series.valueOf(1000209) still gives SUCCESSFUL, because resolve works
		/// only on the number and never looks at the dictionary.
		/// </summary>
		public static HttpReturnCodeInfo IM_USED = new HttpReturnCodeInfo(1000226, "IM_USED", "IM Used");

		/// <summary>
		/// 1000300 to 1000308 resolve to REDIRECTION. No field uses 1000305 or 1000306, so get
		/// returns null for them.
		/// </summary>
		public static HttpReturnCodeInfo MULTIPLE_CHOICES = new HttpReturnCodeInfo(1000300, "MULTIPLE_CHOICES", "Multiple Choices");

		public static HttpReturnCodeInfo MOVED_PERMANENTLY = new HttpReturnCodeInfo(1000301, "MOVED_PERMANENTLY", "Moved Permanently");

		public static HttpReturnCodeInfo FOUND = new HttpReturnCodeInfo(1000302, "FOUND", "Found");

		public static HttpReturnCodeInfo SEE_OTHER = new HttpReturnCodeInfo(1000303, "SEE_OTHER", "See Other");

		public static HttpReturnCodeInfo NOT_MODIFIED = new HttpReturnCodeInfo(1000304, "NOT_MODIFIED", "Not Modified");

		public static HttpReturnCodeInfo TEMPORARY_REDIRECT = new HttpReturnCodeInfo(1000307, "TEMPORARY_REDIRECT", "Temporary Redirect");

		public static HttpReturnCodeInfo PERMANENT_REDIRECT = new HttpReturnCodeInfo(1000308, "PERMANENT_REDIRECT", "Permanent Redirect");

		/// <summary>
		/// The client-error run starts here: 1000400 % 1000000 / 100 = 4. Every code up to 1000451
		/// therefore resolves to CLIENT_ERROR, and isError returns true for it.
		/// </summary>
		public static HttpReturnCodeInfo BAD_REQUEST = new HttpReturnCodeInfo(1000400, "BAD_REQUEST", "Bad Request");

		public static HttpReturnCodeInfo UNAUTHORIZED = new HttpReturnCodeInfo(1000401, "UNAUTHORIZED", "Unauthorized");

		public static HttpReturnCodeInfo PAYMENT_REQUIRED = new HttpReturnCodeInfo(1000402, "PAYMENT_REQUIRED", "Payment Required");

		public static HttpReturnCodeInfo FORBIDDEN = new HttpReturnCodeInfo(1000403, "FORBIDDEN", "Forbidden");

		/// <summary>
		/// NOT_FOUND is registered under the keys "1000404" and "NOT_FOUND", resolves to
		/// CLIENT_ERROR, and formats as {"code":"1000404","message":"Not Found"} when no detail or
		/// status is given.
		/// </summary>
		public static HttpReturnCodeInfo NOT_FOUND = new HttpReturnCodeInfo(1000404, "NOT_FOUND", "Not Found");

		public static HttpReturnCodeInfo METHOD_NOT_ALLOWED = new HttpReturnCodeInfo(1000405, "METHOD_NOT_ALLOWED", "Method Not Allowed");

		public static HttpReturnCodeInfo NOT_ACCEPTABLE = new HttpReturnCodeInfo(1000406, "NOT_ACCEPTABLE", "Not Acceptable");

		public static HttpReturnCodeInfo PROXY_AUTHENTICATION_REQUIRED = new HttpReturnCodeInfo(1000407, "PROXY_AUTHENTICATION_REQUIRED", "Proxy Authentication Required");

		public static HttpReturnCodeInfo REQUEST_TIMEOUT = new HttpReturnCodeInfo(1000408, "REQUEST_TIMEOUT", "Request Timeout");

		public static HttpReturnCodeInfo CONFLICT = new HttpReturnCodeInfo(1000409, "CONFLICT", "Conflict");

		public static HttpReturnCodeInfo GONE = new HttpReturnCodeInfo(1000410, "GONE", "Gone");

		public static HttpReturnCodeInfo LENGTH_REQUIRED = new HttpReturnCodeInfo(1000411, "LENGTH_REQUIRED", "Length Required");

		public static HttpReturnCodeInfo PRECONDITION_FAILED = new HttpReturnCodeInfo(1000412, "PRECONDITION_FAILED", "Precondition Failed");

		public static HttpReturnCodeInfo PAYLOAD_TOO_LARGE = new HttpReturnCodeInfo(1000413, "PAYLOAD_TOO_LARGE", "Payload Too Large");

		public static HttpReturnCodeInfo URI_TOO_LONG = new HttpReturnCodeInfo(1000414, "URI_TOO_LONG", "URI Too Long");

		public static HttpReturnCodeInfo UNSUPPORTED_MEDIA_TYPE = new HttpReturnCodeInfo(1000415, "UNSUPPORTED_MEDIA_TYPE", "Unsupported Media Type");

		public static HttpReturnCodeInfo REQUESTED_RANGE_NOT_SATISFIABLE = new HttpReturnCodeInfo(1000416, "REQUESTED_RANGE_NOT_SATISFIABLE", "Requested range not satisfiable");

		public static HttpReturnCodeInfo EXPECTATION_FAILED = new HttpReturnCodeInfo(1000417, "EXPECTATION_FAILED", "Expectation Failed");

		/// <summary>
		/// escapeJson(char) leaves the apostrophe in this reason phrase as is, since it rewrites
		/// only the quote, the backslash and control characters below a space.
		/// </summary>
		public static HttpReturnCodeInfo I_AM_A_TEAPOT = new HttpReturnCodeInfo(1000418, "I_AM_A_TEAPOT", "I'm a teapot");

		public static HttpReturnCodeInfo INSUFFICIENT_SPACE_ON_RESOURCE = new HttpReturnCodeInfo(1000419, "INSUFFICIENT_SPACE_ON_RESOURCE", "Insufficient Space On Resource");

		public static HttpReturnCodeInfo METHOD_FAILURE = new HttpReturnCodeInfo(1000420, "METHOD_FAILURE", "Method Failure");

		public static HttpReturnCodeInfo DESTINATION_LOCKED = new HttpReturnCodeInfo(1000421, "DESTINATION_LOCKED", "Destination Locked");

		public static HttpReturnCodeInfo UNPROCESSABLE_ENTITY = new HttpReturnCodeInfo(1000422, "UNPROCESSABLE_ENTITY", "Unprocessable Entity");

		public static HttpReturnCodeInfo LOCKED = new HttpReturnCodeInfo(1000423, "LOCKED", "Locked");

		public static HttpReturnCodeInfo FAILED_DEPENDENCY = new HttpReturnCodeInfo(1000424, "FAILED_DEPENDENCY", "Failed Dependency");

		public static HttpReturnCodeInfo TOO_EARLY = new HttpReturnCodeInfo(1000425, "TOO_EARLY", "Too Early");

		public static HttpReturnCodeInfo UPGRADE_REQUIRED = new HttpReturnCodeInfo(1000426, "UPGRADE_REQUIRED", "Upgrade Required");

		/// <summary>
		/// No field uses 1000427 or 1000430. get(1000427) returns null, while Series.resolve still
		/// reports CLIENT_ERROR for it.
		/// </summary>
		public static HttpReturnCodeInfo PRECONDITION_REQUIRED = new HttpReturnCodeInfo(1000428, "PRECONDITION_REQUIRED", "Precondition Required");

		public static HttpReturnCodeInfo TOO_MANY_REQUESTS = new HttpReturnCodeInfo(1000429, "TOO_MANY_REQUESTS", "Too Many Requests");

		public static HttpReturnCodeInfo REQUEST_HEADER_FIELDS_TOO_LARGE = new HttpReturnCodeInfo(1000431, "REQUEST_HEADER_FIELDS_TOO_LARGE", "Request Header Fields Too Large");

		public static HttpReturnCodeInfo UNAVAILABLE_FOR_LEGAL_REASONS = new HttpReturnCodeInfo(1000451, "UNAVAILABLE_FOR_LEGAL_REASONS", "Unavailable For Legal Reasons");

		/// <summary>
		/// This begins the server-error run: 1000500 to 1000511 give the digit 5, resolve to
		/// SERVER_ERROR and are also counted by isError.
		/// </summary>
		public static HttpReturnCodeInfo INTERNAL_SERVER_ERROR = new HttpReturnCodeInfo(1000500, "INTERNAL_SERVER_ERROR", "Internal Server Error");

		public static HttpReturnCodeInfo NOT_IMPLEMENTED = new HttpReturnCodeInfo(1000501, "NOT_IMPLEMENTED", "Not Implemented");

		public static HttpReturnCodeInfo BAD_GATEWAY = new HttpReturnCodeInfo(1000502, "BAD_GATEWAY", "Bad Gateway");

		public static HttpReturnCodeInfo SERVICE_UNAVAILABLE = new HttpReturnCodeInfo(1000503, "SERVICE_UNAVAILABLE", "Service Unavailable");

		public static HttpReturnCodeInfo GATEWAY_TIMEOUT = new HttpReturnCodeInfo(1000504, "GATEWAY_TIMEOUT", "Gateway Timeout");

		public static HttpReturnCodeInfo HTTP_VERSION_NOT_SUPPORTED = new HttpReturnCodeInfo(1000505, "HTTP_VERSION_NOT_SUPPORTED", "HTTP Version not supported");

		public static HttpReturnCodeInfo VARIANT_ALSO_NEGOTIATES = new HttpReturnCodeInfo(1000506, "VARIANT_ALSO_NEGOTIATES", "Variant Also Negotiates");

		public static HttpReturnCodeInfo INSUFFICIENT_STORAGE = new HttpReturnCodeInfo(1000507, "INSUFFICIENT_STORAGE", "Insufficient Storage");

		public static HttpReturnCodeInfo LOOP_DETECTED = new HttpReturnCodeInfo(1000508, "LOOP_DETECTED", "Loop Detected");

		public static HttpReturnCodeInfo BANDWIDTH_LIMIT_EXCEEDED = new HttpReturnCodeInfo(1000509, "BANDWIDTH_LIMIT_EXCEEDED", "Bandwidth Limit Exceeded");

		public static HttpReturnCodeInfo NOT_EXTENDED = new HttpReturnCodeInfo(1000510, "NOT_EXTENDED", "Not Extended");

		/// <summary>
		/// This is the last code with an HTTP-style three-digit tail. The next field jumps to
		/// 1000601, so no field uses 1000512 to 1000600.
		/// </summary>
		public static HttpReturnCodeInfo NETWORK_AUTHENTICATION_REQUIRED = new HttpReturnCodeInfo(1000511, "NETWORK_AUTHENTICATION_REQUIRED", "Network Authentication Required");

		/// <summary>
		/// Service-specific codes begin here. 1000601 to 1000699 give the digit 6, which matches
		/// UNOFFICIAL_ERROR directly in Series.values, so isError is true for every field from here
		/// to 1000699.
		/// </summary>
		public static HttpReturnCodeInfo UNKNOWN_ERROR = new HttpReturnCodeInfo(1000601, "UNKNOWN_ERROR", "Unknown Error");

		public static HttpReturnCodeInfo PROTOCOL_UNSUPPORTED_ERROR = new HttpReturnCodeInfo(1000602, "PROTOCOL_UNSUPPORTED_ERROR", "Protocol Unsupported Error");

		public static HttpReturnCodeInfo DOMAIN_UNSUPPORTED_ERROR = new HttpReturnCodeInfo(1000603, "DOMAIN_UNSUPPORTED_ERROR", "Domain Unsupported Error");

		public static HttpReturnCodeInfo URL_CONTAINS_ILLEGAL_CHARACTERS_ERROR = new HttpReturnCodeInfo(1000604, "URL_CONTAINS_ILLEGAL_CHARACTERS_ERROR", "Url Contains Illegal Characters Error");

		public static HttpReturnCodeInfo URL_FORMAT_ERROR = new HttpReturnCodeInfo(1000605, "URL_FORMAT_ERROR", "Url Format Error");

		public static HttpReturnCodeInfo URL_PROTOCOL_ERROR = new HttpReturnCodeInfo(1000606, "URL_PROTOCOL_ERROR", "Url Protocol Error");

		public static HttpReturnCodeInfo URL_HOST_NAME_ERROR = new HttpReturnCodeInfo(1000607, "URL_HOST_NAME_ERROR", "Url Host Name Error");

		public static HttpReturnCodeInfo URL_PORT_ERROR = new HttpReturnCodeInfo(1000608, "URL_PORT_ERROR", "Url Port Error");

		public static HttpReturnCodeInfo LACK_SOME_RESOURCES_ERROR = new HttpReturnCodeInfo(1000609, "LACK_SOME_RESOURCES_ERROR", "Lack Some Resources Error");

		/// <summary>
		/// NETWORK_TIMEOUT_ERROR at 1000610 and REQUEST_TIMEOUT at 1000408 are separate entries.
		/// The first resolves to UNOFFICIAL_ERROR and the second to CLIENT_ERROR, though isError is
		/// true for both.
		/// </summary>
		public static HttpReturnCodeInfo NETWORK_TIMEOUT_ERROR = new HttpReturnCodeInfo(1000610, "NETWORK_TIMEOUT_ERROR", "Network Timeout Error");

		public static HttpReturnCodeInfo NETWORK_ERROR = new HttpReturnCodeInfo(1000611, "NETWORK_ERROR", "Network Error");

		public static HttpReturnCodeInfo PARAMETER_FORMAT_ERROR = new HttpReturnCodeInfo(1000612, "PARAMETER_FORMAT_ERROR", "Parameter Format Error");

		public static HttpReturnCodeInfo PARAMETER_ERROR = new HttpReturnCodeInfo(1000613, "PARAMETER_ERROR", "Parameter Error");

		public static HttpReturnCodeInfo MISSING_REQUIRED_PARAMETER_ERROR = new HttpReturnCodeInfo(1000614, "MISSING_REQUIRED_PARAMETER_ERROR", "Missing Required Parameter Error");

		public static HttpReturnCodeInfo MISSING_REQUIRED_CONFIGURATION_ERROR = new HttpReturnCodeInfo(1000615, "MISSING_REQUIRED_CONFIGURATION_ERROR", "Missing Required Configuration Error");

		public static HttpReturnCodeInfo HTTP_HEADER_REFERER_ERROR = new HttpReturnCodeInfo(1000616, "HTTP_HEADER_REFERER_ERROR", "Http Header Referer Error");

		public static HttpReturnCodeInfo HTTP_HEADER_USER_AGENT_ERROR = new HttpReturnCodeInfo(1000617, "HTTP_HEADER_USER_AGENT_ERROR", "Http Header User Agent Error");

		public static HttpReturnCodeInfo CERTIFICATE_INVALID_ERROR = new HttpReturnCodeInfo(1000618, "CERTIFICATE_INVALID_ERROR", "Certificate Invalid Error");

		public static HttpReturnCodeInfo ENCRYPTION_ERROR = new HttpReturnCodeInfo(1000619, "ENCRYPTION_ERROR", "Encryption Error");

		public static HttpReturnCodeInfo DECRYPTION_ERROR = new HttpReturnCodeInfo(1000620, "DECRYPTION_ERROR", "Decryption Error");

		public static HttpReturnCodeInfo INTEGRITY_CHECK_ERROR = new HttpReturnCodeInfo(1000621, "INTEGRITY_CHECK_ERROR", "Integrity Check Error");

		public static HttpReturnCodeInfo SIGN_INVALID_ERROR = new HttpReturnCodeInfo(1000622, "SIGN_INVALID_ERROR", "Sign Invalid Error");

		public static HttpReturnCodeInfo NEED_TO_LOGIN_ERROR = new HttpReturnCodeInfo(1000623, "NEED_TO_LOGIN_ERROR", "Need To Login Error");

		public static HttpReturnCodeInfo SERVICE_CODE_ERROR = new HttpReturnCodeInfo(1000624, "SERVICE_CODE_ERROR", "Service Code Error");

		public static HttpReturnCodeInfo BIZ_CODE_ERROR = new HttpReturnCodeInfo(1000625, "BIZ_CODE_ERROR", "Biz Code Error");

		public static HttpReturnCodeInfo SERVICE_VERSION_ERROR = new HttpReturnCodeInfo(1000626, "SERVICE_VERSION_ERROR", "Service Version Error");

		/// <summary>
		/// get("VCI_SN_ERROR") and get("1000627") return this same object, because the static
		/// constructor adds both keys together.
		/// </summary>
		public static HttpReturnCodeInfo VCI_SN_ERROR = new HttpReturnCodeInfo(1000627, "VCI_SN_ERROR", "Vci Sn Error");

		public static HttpReturnCodeInfo CC_ERROR = new HttpReturnCodeInfo(1000628, "CC_ERROR", "Cc Error");

		public static HttpReturnCodeInfo CC_OR_PASSWORD_ERROR = new HttpReturnCodeInfo(1000629, "CC_OR_PASSWORD_ERROR", "Cc Or Password Error");

		public static HttpReturnCodeInfo NICK_NAME_FORMAT_ERROR = new HttpReturnCodeInfo(1000630, "NICK_NAME_FORMAT_ERROR", "Nick Name Format Error");

		public static HttpReturnCodeInfo PASSWORD_FORMAT_ERROR = new HttpReturnCodeInfo(1000631, "PASSWORD_FORMAT_ERROR", "Password Format Error");

		public static HttpReturnCodeInfo MAIL_ADDRESS_FORMAT_ERROR = new HttpReturnCodeInfo(1000632, "MAIL_ADDRESS_FORMAT_ERROR", "Mail Address Format Error");

		public static HttpReturnCodeInfo PHONE_NUMBER_ERROR = new HttpReturnCodeInfo(1000633, "PHONE_NUMBER_ERROR", "Phone Number Error");

		public static HttpReturnCodeInfo APK_CODE_ERROR = new HttpReturnCodeInfo(1000634, "APK_CODE_ERROR", "Apk Code Error");

		public static HttpReturnCodeInfo APK_VERSION_ERROR = new HttpReturnCodeInfo(1000635, "APK_VERSION_ERROR", "Apk Version Error");

		public static HttpReturnCodeInfo LANGUAGE_CODE_ERROR = new HttpReturnCodeInfo(1000636, "LANGUAGE_CODE_ERROR", "Language Code Error");

		public static HttpReturnCodeInfo LOWER_COMPUTER_CODE_ERROR = new HttpReturnCodeInfo(1000637, "LOWER_COMPUTER_CODE_ERROR", "Lower Computer Code Error");

		public static HttpReturnCodeInfo LOWER_COMPUTER_VERSION_ERROR = new HttpReturnCodeInfo(1000638, "LOWER_COMPUTER_VERSION_ERROR", "Lower Computer Version Error");

		public static HttpReturnCodeInfo DEVICE_OS_ERROR = new HttpReturnCodeInfo(1000639, "DEVICE_OS_ERROR", "Device Os Error");

		public static HttpReturnCodeInfo DEVICE_OS_VERSION_ERROR = new HttpReturnCodeInfo(1000640, "DEVICE_OS_VERSION_ERROR", "Device Os Version Error");

		public static HttpReturnCodeInfo DIAGNOSTIC_SOFT_CODES_ERROR = new HttpReturnCodeInfo(1000641, "DIAGNOSTIC_SOFT_CODES_ERROR", "Diagnostic Soft Codes Error");

		public static HttpReturnCodeInfo DIAGNOSTIC_SOFT_VERSIONS_ERROR = new HttpReturnCodeInfo(1000642, "DIAGNOSTIC_SOFT_VERSIONS_ERROR", "Diagnostic Soft Versions Error");

		public static HttpReturnCodeInfo VIN_ERROR = new HttpReturnCodeInfo(1000643, "VIN_ERROR", "Vin Error");

		public static HttpReturnCodeInfo ECU_ID_ERROR = new HttpReturnCodeInfo(1000644, "ECU_ID_ERROR", "Ecu Id Error");

		public static HttpReturnCodeInfo REGIONAL_RESTRICTED_ERROR = new HttpReturnCodeInfo(1000645, "REGIONAL_RESTRICTED_ERROR", "Regional Restricted Error");

		public static HttpReturnCodeInfo PRODUCT_SN_ERROR = new HttpReturnCodeInfo(1000646, "PRODUCT_SN_ERROR", "Product Sn Error");

		public static HttpReturnCodeInfo PRODUCT_SN_UNSUPPORTED_ERROR = new HttpReturnCodeInfo(1000647, "PRODUCT_SN_UNSUPPORTED_ERROR", "Product Sn Unsupported Error");

		public static HttpReturnCodeInfo IP_BLOCKED_ERROR = new HttpReturnCodeInfo(1000648, "IP_BLOCKED_ERROR", "Ip Blocked Error");

		public static HttpReturnCodeInfo VCI_SN_BLOCKED_ERROR = new HttpReturnCodeInfo(1000649, "VCI_SN_BLOCKED_ERROR", "Vci Sn Blocked Error");

		public static HttpReturnCodeInfo CC_BLOCKED_ERROR = new HttpReturnCodeInfo(1000650, "CC_BLOCKED_ERROR", "Cc Blocked Error");

		/// <summary>
		/// From here to 1000665, and again from 1000707 to 1000724, the rate-limit codes come in
		/// triples ordered IP, VCI_SN, CC for each period. For example, 1000654 to 1000656 form the
		/// one-hour triple.
		/// </summary>
		public static HttpReturnCodeInfo IP_TOO_MANY_REQUEST_ERROR = new HttpReturnCodeInfo(1000651, "IP_TOO_MANY_REQUEST_ERROR", "Ip Too Many Request Error");

		public static HttpReturnCodeInfo VCI_SN_TOO_MANY_REQUEST_ERROR = new HttpReturnCodeInfo(1000652, "VCI_SN_TOO_MANY_REQUEST_ERROR", "Vci Sn Too Many Request Error");

		public static HttpReturnCodeInfo CC_TOO_MANY_REQUEST_ERROR = new HttpReturnCodeInfo(1000653, "CC_TOO_MANY_REQUEST_ERROR", "Cc Too Many Request Error");

		public static HttpReturnCodeInfo IP_TOO_MANY_REQUEST_IN_1_HOUR_ERROR = new HttpReturnCodeInfo(1000654, "IP_TOO_MANY_REQUEST_IN_1_HOUR_ERROR", "Ip Too Many Request In 1 Hour Error");

		public static HttpReturnCodeInfo VCI_SN_TOO_MANY_REQUEST_IN_1_HOUR_ERROR = new HttpReturnCodeInfo(1000655, "VCI_SN_TOO_MANY_REQUEST_IN_1_HOUR_ERROR", "Vci Sn Too Many Request In 1 Hour Error");

		public static HttpReturnCodeInfo CC_TOO_MANY_REQUEST_IN_1_HOUR_ERROR = new HttpReturnCodeInfo(1000656, "CC_TOO_MANY_REQUEST_IN_1_HOUR_ERROR", "Cc Too Many Request In 1 Hour Error");

		public static HttpReturnCodeInfo IP_TOO_MANY_REQUEST_IN_24_HOURS_ERROR = new HttpReturnCodeInfo(1000657, "IP_TOO_MANY_REQUEST_IN_24_HOURS_ERROR", "Ip Too Many Request In 24 Hours Error");

		public static HttpReturnCodeInfo VCI_SN_TOO_MANY_REQUEST_IN_24_HOURS_ERROR = new HttpReturnCodeInfo(1000658, "VCI_SN_TOO_MANY_REQUEST_IN_24_HOURS_ERROR", "Vci Sn Too Many Request In 24 Hours Error");

		public static HttpReturnCodeInfo CC_TOO_MANY_REQUEST_IN_24_HOURS_ERROR = new HttpReturnCodeInfo(1000659, "CC_TOO_MANY_REQUEST_IN_24_HOURS_ERROR", "Cc Too Many Request In 24 Hours Error");

		public static HttpReturnCodeInfo IP_TOO_MANY_REQUEST_IN_1_DAY_ERROR = new HttpReturnCodeInfo(1000660, "IP_TOO_MANY_REQUEST_IN_1_DAY_ERROR", "Ip Too Many Request In 1 Day Error");

		public static HttpReturnCodeInfo VCI_SN_TOO_MANY_REQUEST_IN_1_DAY_ERROR = new HttpReturnCodeInfo(1000661, "VCI_SN_TOO_MANY_REQUEST_IN_1_DAY_ERROR", "Vci Sn Too Many Request In 1 Day Error");

		public static HttpReturnCodeInfo CC_TOO_MANY_REQUEST_IN_1_DAY_ERROR = new HttpReturnCodeInfo(1000662, "CC_TOO_MANY_REQUEST_IN_1_DAY_ERROR", "Cc Too Many Request In 1 Day Error");

		public static HttpReturnCodeInfo IP_TOO_MANY_REQUEST_IN_1_MONTH_ERROR = new HttpReturnCodeInfo(1000663, "IP_TOO_MANY_REQUEST_IN_1_MONTH_ERROR", "Ip Too Many Request In 1 Month Error");

		public static HttpReturnCodeInfo VCI_SN_TOO_MANY_REQUEST_IN_1_MONTH_ERROR = new HttpReturnCodeInfo(1000664, "VCI_SN_TOO_MANY_REQUEST_IN_1_MONTH_ERROR", "Vci Sn Too Many Request In 1 Month Error");

		public static HttpReturnCodeInfo CC_TOO_MANY_REQUEST_IN_1_MONTH_ERROR = new HttpReturnCodeInfo(1000665, "CC_TOO_MANY_REQUEST_IN_1_MONTH_ERROR", "Cc Too Many Request In 1 Month Error");

		public static HttpReturnCodeInfo VCI_SN_UNBIND_TO_CC_ERROR = new HttpReturnCodeInfo(1000666, "VCI_SN_UNBIND_TO_CC_ERROR", "Vci Sn Unbind To Cc Error");

		public static HttpReturnCodeInfo DOS_RSA_KEY_PAIR_VERSION_ERROR = new HttpReturnCodeInfo(1000667, "DOS_RSA_KEY_PAIR_VERSION_ERROR", "Dos Rsa Key Pair Version Error");

		public static HttpReturnCodeInfo CC_TOKEN_CIPHERTEXT_NOT_FOUND_ERROR = new HttpReturnCodeInfo(1000668, "CC_TOKEN_CIPHERTEXT_NOT_FOUND_ERROR", "Cc Token Ciphertext Not Found Error");

		public static HttpReturnCodeInfo CC_TOKEN_CIPHERTEXT_EXPIRED_ERROR = new HttpReturnCodeInfo(1000669, "CC_TOKEN_CIPHERTEXT_EXPIRED_ERROR", "Cc Token Ciphertext Expired Error");

		public static HttpReturnCodeInfo CC_TOKEN_CIPHERTEXT_VERSION_ERROR = new HttpReturnCodeInfo(1000670, "CC_TOKEN_CIPHERTEXT_VERSION_ERROR", "Cc Token Ciphertext Version Error");

		public static HttpReturnCodeInfo DOS_VALUE_ADDED_PURCHASE_CIPHERTEXT_NOT_FOUND_ERROR = new HttpReturnCodeInfo(1000671, "DOS_VALUE_ADDED_PURCHASE_CIPHERTEXT_NOT_FOUND_ERROR", "Dos Value Added Purchase Ciphertext Not Found Error");

		public static HttpReturnCodeInfo DOS_VALUE_ADDED_PURCHASE_CIPHERTEXT_EXPIRED_ERROR = new HttpReturnCodeInfo(1000672, "DOS_VALUE_ADDED_PURCHASE_CIPHERTEXT_EXPIRED_ERROR", "Dos Value Added Purchase Ciphertext Expired Error");

		public static HttpReturnCodeInfo DOS_VALUE_ADDED_PURCHASE_CIPHERTEXT_VERSION_ERROR = new HttpReturnCodeInfo(1000673, "DOS_VALUE_ADDED_PURCHASE_CIPHERTEXT_VERSION_ERROR", "Dos Value Added Purchase Ciphertext Version Error");

		public static HttpReturnCodeInfo DIAGNOSTIC_SOFT_UNSUPPORTED_ERROR = new HttpReturnCodeInfo(1000674, "DIAGNOSTIC_SOFT_UNSUPPORTED_ERROR", "Diagnostic Soft Unsupported Error");

		public static HttpReturnCodeInfo DIAGNOSTIC_SOFT_UNPURCHASED_ERROR = new HttpReturnCodeInfo(1000675, "DIAGNOSTIC_SOFT_UNPURCHASED_ERROR", "Diagnostic Soft Unpurchased Error");

		/// <summary>
		/// No field uses 1000676, which lies between DIAGNOSTIC_SOFT_UNPURCHASED_ERROR and this
		/// field. get(1000676) returns null, and get(1000676, fallback) returns the fallback.
		/// </summary>
		public static HttpReturnCodeInfo DIAGNOSTIC_SOFT_EXPIRED_ERROR = new HttpReturnCodeInfo(1000677, "DIAGNOSTIC_SOFT_EXPIRED_ERROR", "Diagnostic Soft Expired Error");

		public static HttpReturnCodeInfo DOS_VALUE_ADDED_UNSUPPORTED_ERROR = new HttpReturnCodeInfo(1000678, "DOS_VALUE_ADDED_UNSUPPORTED_ERROR", "Dos Value Added Unsupported Error");

		public static HttpReturnCodeInfo DOS_VALUE_ADDED_UNPURCHASED_ERROR = new HttpReturnCodeInfo(1000679, "DOS_VALUE_ADDED_UNPURCHASED_ERROR", "Dos Value Added Unpurchased Error");

		/// <summary>
		/// Likewise, no field uses 1000680, which lies between 1000679 and 1000681.
		/// </summary>
		public static HttpReturnCodeInfo DOS_VALUE_ADDED_EXPIRED_ERROR = new HttpReturnCodeInfo(1000681, "DOS_VALUE_ADDED_EXPIRED_ERROR", "Dos Value Added Expired Error");

		public static HttpReturnCodeInfo DIRECTORY_OR_FILE_CAN_NOT_BE_READ_ERROR = new HttpReturnCodeInfo(1000682, "DIRECTORY_OR_FILE_CAN_NOT_BE_READ_ERROR", "Directory Or File Can Not Be Read Error");

		public static HttpReturnCodeInfo DIRECTORY_OR_FILE_CAN_NOT_BE_WRITTENDED_ERROR = new HttpReturnCodeInfo(1000683, "DIRECTORY_OR_FILE_CAN_NOT_BE_WRITTENDED_ERROR", "Directory Or File Can Not Be Writtended Error");

		public static HttpReturnCodeInfo COMPACT_FILE_ERROR = new HttpReturnCodeInfo(1000684, "COMPACT_FILE_ERROR", "Compact File Error");

		public static HttpReturnCodeInfo LOAD_SO_OR_DLL_ERROR = new HttpReturnCodeInfo(1000685, "LOAD_SO_OR_DLL_ERROR", "Load So Or Dll Error");

		public static HttpReturnCodeInfo LOAD_METHOD_ERROR = new HttpReturnCodeInfo(1000686, "LOAD_METHOD_ERROR", "Load Method Error");

		public static HttpReturnCodeInfo DATA_LENGTH_TOO_LARGE_ERROR = new HttpReturnCodeInfo(1000687, "DATA_LENGTH_TOO_LARGE_ERROR", "Data Length Too Large Error");

		public static HttpReturnCodeInfo ACCESS_ID_ERROR = new HttpReturnCodeInfo(1000688, "ACCESS_ID_ERROR", "Access Id Error");

		public static HttpReturnCodeInfo ACCESS_ID_IP_ERROR = new HttpReturnCodeInfo(1000689, "ACCESS_ID_IP_ERROR", "Access Id Ip Error");

		public static HttpReturnCodeInfo REQUEST_EXPIRED_ERROR = new HttpReturnCodeInfo(1000690, "REQUEST_EXPIRED_ERROR", "Request Expired Error");

		public static HttpReturnCodeInfo PROXY_FORBIDDEN_ERROR = new HttpReturnCodeInfo(1000691, "PROXY_FORBIDDEN_ERROR", "Proxy Forbidden Error");

		public static HttpReturnCodeInfo NOT_THE_NEWEST_LOGIN_DEVICE_ERROR = new HttpReturnCodeInfo(1000692, "NOT_THE_NEWEST_LOGIN_DEVICE_ERROR", "Not The Newest Login Device Error");

		public static HttpReturnCodeInfo NOT_ALLOWED_DELETE_THE_NEWEST_CC_TOKEN_ERROR = new HttpReturnCodeInfo(1000693, "NOT_ALLOWED_DELETE_THE_NEWEST_CC_TOKEN_ERROR", "Not Allowed Delete The Newest Cc Token Error");

		public static HttpReturnCodeInfo DEVICE_ID_ERROR = new HttpReturnCodeInfo(1000694, "DEVICE_ID_ERROR", "Device Id Error");

		public static HttpReturnCodeInfo DEVICE_CAN_NOT_READ_WIRTE_ERROR = new HttpReturnCodeInfo(1000695, "DEVICE_CAN_NOT_READ_WIRTE_ERROR", "Device Can Not Read Wirte Error");

		public static HttpReturnCodeInfo DEVICE_READ_WIRTE_ERROR = new HttpReturnCodeInfo(1000696, "DEVICE_READ_WIRTE_ERROR", "Device Read Wirte Error");

		public static HttpReturnCodeInfo DEVICE_FILE_PATH_ERROR = new HttpReturnCodeInfo(1000697, "DEVICE_FILE_PATH_ERROR", "Device File Path Error");

		public static HttpReturnCodeInfo PASSWORD_ERROR = new HttpReturnCodeInfo(1000698, "PASSWORD_ERROR", "Password Error");

		public static HttpReturnCodeInfo NOT_ACTIVE_ERROR = new HttpReturnCodeInfo(1000699, "NOT_ACTIVE_ERROR", "Not Active Error");

		/// <summary>
		/// 1000700 starts the codes whose hundreds digit is 7. No Series holds 7, so resolve falls
		/// back to UNOFFICIAL_ERROR, and isError(CARD_ID_ERROR) is true.
		/// </summary>
		public static HttpReturnCodeInfo CARD_ID_ERROR = new HttpReturnCodeInfo(1000700, "CARD_ID_ERROR", "Card Id Error");

		public static HttpReturnCodeInfo CARD_PASSWORD_ERROR = new HttpReturnCodeInfo(1000701, "CARD_PASSWORD_ERROR", "Card Password Error");

		public static HttpReturnCodeInfo NO_CARD_AVAILABLE_ERROR = new HttpReturnCodeInfo(1000702, "NO_CARD_AVAILABLE_ERROR", "No Card Available Error");

		public static HttpReturnCodeInfo CARD_EXPIRED_ERROR = new HttpReturnCodeInfo(1000703, "CARD_EXPIRED_ERROR", "Card Expired Error");

		public static HttpReturnCodeInfo CARD_BINDED_TO_OTHER_ACCOUNT_ERROR = new HttpReturnCodeInfo(1000704, "CARD_BINDED_TO_OTHER_ACCOUNT_ERROR", "Card Binded To Other Account Error");

		public static HttpReturnCodeInfo CARD_ALREADY_BINDED_TO_ACCOUNT_ERROR = new HttpReturnCodeInfo(1000705, "CARD_ALREADY_BINDED_TO_ACCOUNT_ERROR", "Card Already Binded To Account Error");

		public static HttpReturnCodeInfo CARD_INVALID_ERROR = new HttpReturnCodeInfo(1000706, "CARD_INVALID_ERROR", "Card Invalid Error");

		public static HttpReturnCodeInfo IP_TOO_MANY_REQUEST_IN_48_HOURS_ERROR = new HttpReturnCodeInfo(1000707, "IP_TOO_MANY_REQUEST_IN_48_HOURS_ERROR", "Ip Too Many Request In 48 Hours Error");

		public static HttpReturnCodeInfo VCI_SN_TOO_MANY_REQUEST_IN_48_HOURS_ERROR = new HttpReturnCodeInfo(1000708, "VCI_SN_TOO_MANY_REQUEST_IN_48_HOURS_ERROR", "Vci Sn Too Many Request In 48 Hours Error");

		public static HttpReturnCodeInfo CC_TOO_MANY_REQUEST_IN_48_HOURS_ERROR = new HttpReturnCodeInfo(1000709, "CC_TOO_MANY_REQUEST_IN_48_HOURS_ERROR", "Cc Too Many Request In 48 Hours Error");

		public static HttpReturnCodeInfo IP_TOO_MANY_REQUEST_IN_2_DAYS_ERROR = new HttpReturnCodeInfo(1000710, "IP_TOO_MANY_REQUEST_IN_2_DAYS_ERROR", "Ip Too Many Request In 2 Days Error");

		public static HttpReturnCodeInfo VCI_SN_TOO_MANY_REQUEST_IN_2_DAYS_ERROR = new HttpReturnCodeInfo(1000711, "VCI_SN_TOO_MANY_REQUEST_IN_2_DAYS_ERROR", "Vci Sn Too Many Request In 2 Days Error");

		public static HttpReturnCodeInfo CC_TOO_MANY_REQUEST_IN_2_DAYS_ERROR = new HttpReturnCodeInfo(1000712, "CC_TOO_MANY_REQUEST_IN_2_DAYS_ERROR", "Cc Too Many Request In 2 Days Error");

		public static HttpReturnCodeInfo IP_TOO_MANY_REQUEST_IN_72_HOURS_ERROR = new HttpReturnCodeInfo(1000713, "IP_TOO_MANY_REQUEST_IN_72_HOURS_ERROR", "Ip Too Many Request In 72 Hours Error");

		public static HttpReturnCodeInfo VCI_SN_TOO_MANY_REQUEST_IN_72_HOURS_ERROR = new HttpReturnCodeInfo(1000714, "VCI_SN_TOO_MANY_REQUEST_IN_72_HOURS_ERROR", "Vci Sn Too Many Request In 72 Hours Error");

		public static HttpReturnCodeInfo CC_TOO_MANY_REQUEST_IN_72_HOURS_ERROR = new HttpReturnCodeInfo(1000715, "CC_TOO_MANY_REQUEST_IN_72_HOURS_ERROR", "Cc Too Many Request In 72 Hours Error");

		public static HttpReturnCodeInfo IP_TOO_MANY_REQUEST_IN_3_DAYS_ERROR = new HttpReturnCodeInfo(1000716, "IP_TOO_MANY_REQUEST_IN_3_DAYS_ERROR", "Ip Too Many Request In 3 Days Error");

		public static HttpReturnCodeInfo VCI_SN_TOO_MANY_REQUEST_IN_3_DAYS_ERROR = new HttpReturnCodeInfo(1000717, "VCI_SN_TOO_MANY_REQUEST_IN_3_DAYS_ERROR", "Vci Sn Too Many Request In 3 Days Error");

		public static HttpReturnCodeInfo CC_TOO_MANY_REQUEST_IN_3_DAYS_ERROR = new HttpReturnCodeInfo(1000718, "CC_TOO_MANY_REQUEST_IN_3_DAYS_ERROR", "Cc Too Many Request In 3 Days Error");

		public static HttpReturnCodeInfo IP_TOO_MANY_REQUEST_IN_7X24_HOURS_ERROR = new HttpReturnCodeInfo(1000719, "IP_TOO_MANY_REQUEST_IN_7X24_HOURS_ERROR", "Ip Too Many Request In 7x24 Hours Error");

		public static HttpReturnCodeInfo VCI_SN_TOO_MANY_REQUEST_IN_7X24_HOURS_ERROR = new HttpReturnCodeInfo(1000720, "VCI_SN_TOO_MANY_REQUEST_IN_7X24_HOURS_ERROR", "Vci Sn Too Many Request In 7x24 Hours Error");

		public static HttpReturnCodeInfo CC_TOO_MANY_REQUEST_IN_7X24_HOURS_ERROR = new HttpReturnCodeInfo(1000721, "CC_TOO_MANY_REQUEST_IN_7X24_HOURS_ERROR", "Cc Too Many Request In 7x24 Hours Error");

		public static HttpReturnCodeInfo IP_TOO_MANY_REQUEST_IN_7_DAYS_ERROR = new HttpReturnCodeInfo(1000722, "IP_TOO_MANY_REQUEST_IN_7_DAYS_ERROR", "Ip Too Many Request In 7 Days Error");

		public static HttpReturnCodeInfo VCI_SN_TOO_MANY_REQUEST_IN_7_DAYS_ERROR = new HttpReturnCodeInfo(1000723, "VCI_SN_TOO_MANY_REQUEST_IN_7_DAYS_ERROR", "Vci Sn Too Many Request In 7 Days Error");

		public static HttpReturnCodeInfo CC_TOO_MANY_REQUEST_IN_7_DAYS_ERROR = new HttpReturnCodeInfo(1000724, "CC_TOO_MANY_REQUEST_IN_7_DAYS_ERROR", "Cc Too Many Request In 7 Days Error");

		public static HttpReturnCodeInfo CONFIG_DISABLE_ERROR = new HttpReturnCodeInfo(1000725, "CONFIG_DISABLE_ERROR", "Config Disable Error");

		/// <summary>
		/// LACK_SOME_RESOURCES_ERROR at 1000609 and LACK_OF_RESOURCES_ERROR here differ in both
		/// name and code, so both register and both resolve to UNOFFICIAL_ERROR.
		/// </summary>
		public static HttpReturnCodeInfo LACK_OF_RESOURCES_ERROR = new HttpReturnCodeInfo(1000726, "LACK_OF_RESOURCES_ERROR", "Lack Of Resources Error");

		public static HttpReturnCodeInfo VERIFICATION_FAILED_ERROR = new HttpReturnCodeInfo(1000727, "VERIFICATION_FAILED_ERROR", "Verification Failed Error");

		public static HttpReturnCodeInfo VERIFICATION_CODE_ERROR = new HttpReturnCodeInfo(1000728, "VERIFICATION_CODE_ERROR", "Verification Code Error");

		public static HttpReturnCodeInfo NO_LONGER_SUPPORTED_ERROR = new HttpReturnCodeInfo(1000729, "NO_LONGER_SUPPORTED_ERROR", "No Longer Supported Error");

		public static HttpReturnCodeInfo VERSION_NO_LONGER_SUPPORTED_ERROR = new HttpReturnCodeInfo(1000730, "VERSION_NO_LONGER_SUPPORTED_ERROR", "Version No Longer Supported Error");

		public static HttpReturnCodeInfo FUNCTION_NO_LONGER_SUPPORTED_ERROR = new HttpReturnCodeInfo(1000731, "FUNCTION_NO_LONGER_SUPPORTED_ERROR", "Function No Longer Supported Error");

		public static HttpReturnCodeInfo MISSING_SIGN_KEY_ERROR = new HttpReturnCodeInfo(1000732, "MISSING_SIGN_KEY_ERROR", "Missing Sign Key Error");

		public static HttpReturnCodeInfo OPERATION_LIMITED_ERROR = new HttpReturnCodeInfo(1000733, "OPERATION_LIMITED_ERROR", "Operation Limited Error");

		public static HttpReturnCodeInfo ACCOUNT_OR_PASSWORD_ERROR = new HttpReturnCodeInfo(1000734, "ACCOUNT_OR_PASSWORD_ERROR", "Account Or Password Error");

		public static HttpReturnCodeInfo ACCOUNT_NOT_FOUND_ERROR = new HttpReturnCodeInfo(1000735, "ACCOUNT_NOT_FOUND_ERROR", "Account Not Found Error");

		public static HttpReturnCodeInfo ACCOUNT_EXISTED_ERROR = new HttpReturnCodeInfo(1000736, "ACCOUNT_EXISTED_ERROR", "Account Existed Error");

		public static HttpReturnCodeInfo ACCOUNT_FORBIDDEN_ERROR = new HttpReturnCodeInfo(1000737, "ACCOUNT_FORBIDDEN_ERROR", "Account Forbidden Error");

		public static HttpReturnCodeInfo ACCOUNT_LIMITED_ERROR = new HttpReturnCodeInfo(1000738, "ACCOUNT_LIMITED_ERROR", "Account Limited Error");

		public static HttpReturnCodeInfo TWICE_PASSWORDS_DIFFERENT_ERROR = new HttpReturnCodeInfo(1000739, "TWICE_PASSWORDS_DIFFERENT_ERROR", "Twice Passwords Different Error");

		public static HttpReturnCodeInfo INSECURITY_PASSWORD_ERROR = new HttpReturnCodeInfo(1000740, "INSECURITY_PASSWORD_ERROR", "Insecurity Password Error");

		public static HttpReturnCodeInfo PATH_ERROR = new HttpReturnCodeInfo(1000741, "PATH_ERROR", "Path Error");

		public static HttpReturnCodeInfo FORMAT_ERROR = new HttpReturnCodeInfo(1000742, "FORMAT_ERROR", "Format Error");

		public static HttpReturnCodeInfo FILE_NAME_FORMAT_ERROR = new HttpReturnCodeInfo(1000743, "FILE_NAME_FORMAT_ERROR", "File Name Format Error");

		public static HttpReturnCodeInfo FILE_EXT_ERROR = new HttpReturnCodeInfo(1000744, "FILE_EXT_ERROR", "File Ext Error");

		public static HttpReturnCodeInfo FILE_FORMAT_ERROR = new HttpReturnCodeInfo(1000745, "FILE_FORMAT_ERROR", "File Format Error");

		public static HttpReturnCodeInfo FILE_LENGTH_TOO_BIG_ERROR = new HttpReturnCodeInfo(1000746, "FILE_LENGTH_TOO_BIG_ERROR", "File Length Too Big Error");

		public static HttpReturnCodeInfo FILE_LENGTH_TOO_SMALL_ERROR = new HttpReturnCodeInfo(1000747, "FILE_LENGTH_TOO_SMALL_ERROR", "File Length Too Small Error");

		public static HttpReturnCodeInfo CSRF_VALIDATE_ERROR = new HttpReturnCodeInfo(1000748, "CSRF_VALIDATE_ERROR", "Csrf Validate Error");

		public static HttpReturnCodeInfo RECORD_ALREADY_EXISTS_ERROR = new HttpReturnCodeInfo(1000749, "RECORD_ALREADY_EXISTS_ERROR", "Record Already Exists Error");

		public static HttpReturnCodeInfo RECORD_NOT_FOUND_ERROR = new HttpReturnCodeInfo(1000750, "RECORD_NOT_FOUND_ERROR", "Record Not Found Error");

		public static HttpReturnCodeInfo STATE_ERROR = new HttpReturnCodeInfo(1000751, "STATE_ERROR", "State Error");

		public static HttpReturnCodeInfo EXPIRED_ERROR = new HttpReturnCodeInfo(1000752, "EXPIRED_ERROR", "Expired Error");

		public static HttpReturnCodeInfo NOT_MATCH_ERROR = new HttpReturnCodeInfo(1000753, "NOT_MATCH_ERROR", "Not Match Error");

		public static HttpReturnCodeInfo NOT_REACHED_EFFECTIVE_DATE_ERROR = new HttpReturnCodeInfo(1000754, "NOT_REACHED_EFFECTIVE_DATE_ERROR", "Not Reached Effective Date Error");

		public static HttpReturnCodeInfo CERTIFICATE_NOT_REACHED_EFFECTIVE_DATE_ERROR = new HttpReturnCodeInfo(1000755, "CERTIFICATE_NOT_REACHED_EFFECTIVE_DATE_ERROR", "Certificate Not Reached Effective Date Error");

		public static HttpReturnCodeInfo CERTIFICATE_EXPIRED_ERROR = new HttpReturnCodeInfo(1000756, "CERTIFICATE_EXPIRED_ERROR", "Certificate Expired Error");

		public static HttpReturnCodeInfo CERTIFICATE_AND_PRIVATE_KEY_NOT_MATCH_ERROR = new HttpReturnCodeInfo(1000757, "CERTIFICATE_AND_PRIVATE_KEY_NOT_MATCH_ERROR", "Certificate And Private Key Not Match Error");

		public static HttpReturnCodeInfo PUBLIC_KEY_AND_PRIVATE_KEY_NOT_MATCH_ERROR = new HttpReturnCodeInfo(1000758, "PUBLIC_KEY_AND_PRIVATE_KEY_NOT_MATCH_ERROR", "Public Key And Private Key Not Match Error");

		public static HttpReturnCodeInfo CERTIFICATE_TYPE_ERROR = new HttpReturnCodeInfo(1000759, "CERTIFICATE_TYPE_ERROR", "Certificate Type Error");

		public static HttpReturnCodeInfo CERTIFICATE_ITEM_ERROR = new HttpReturnCodeInfo(1000760, "CERTIFICATE_ITEM_ERROR", "Certificate Item Error");

		public static HttpReturnCodeInfo UNSUPPORTED_OPERATION_ERROR = new HttpReturnCodeInfo(1000761, "UNSUPPORTED_OPERATION_ERROR", "Unsupported Operation Error");

		public static HttpReturnCodeInfo ALREADY_EXISTS_ERROR = new HttpReturnCodeInfo(1000762, "ALREADY_EXISTS_ERROR", "Already Exists Error");

		public static HttpReturnCodeInfo FILE_ALREADY_EXISTS_ERROR = new HttpReturnCodeInfo(1000763, "FILE_ALREADY_EXISTS_ERROR", "File Already Exists Error");

		public static HttpReturnCodeInfo FORBID_TO_USE_RESOURCES_ERROR = new HttpReturnCodeInfo(1000764, "FORBID_TO_USE_RESOURCES_ERROR", "Forbid To Use Resources Error");

		public static HttpReturnCodeInfo MISSING_THIRD_PARTY_TOKEN_ERROR = new HttpReturnCodeInfo(1000765, "MISSING_THIRD_PARTY_TOKEN_ERROR", "Missing Third Party Token Error");

		public static HttpReturnCodeInfo SIGN_EXPIRED_ERROR = new HttpReturnCodeInfo(1000766, "SIGN_EXPIRED_ERROR", "Sign Expired Error");

		public static HttpReturnCodeInfo REAL_NAME_UNAUTHENTICATED_ERROR = new HttpReturnCodeInfo(1000767, "REAL_NAME_UNAUTHENTICATED_ERROR", "Real Name Unauthenticated Error");

		/// <summary>
		/// UPGRADE_REQUIRED_ERROR and UPGRADE_REQUIRED at 1000426 differ in name and code, so the
		/// static constructor's duplicate check skips neither. get("UPGRADE_REQUIRED") returns the
		/// 1000426 entry.
		/// </summary>
		public static HttpReturnCodeInfo UPGRADE_REQUIRED_ERROR = new HttpReturnCodeInfo(1000768, "UPGRADE_REQUIRED_ERROR", "Upgrade Required Error");

		public static HttpReturnCodeInfo APK_UPGRADE_REQUIRED_ERROR = new HttpReturnCodeInfo(1000769, "APK_UPGRADE_REQUIRED_ERROR", "Apk Upgrade Required Error");

		public static HttpReturnCodeInfo DIAGNOSITC_SOFT_UPGRADE_REQUIRED_ERROR = new HttpReturnCodeInfo(1000770, "DIAGNOSITC_SOFT_UPGRADE_REQUIRED_ERROR", "Diagnositc Soft Upgrade Required Error");

		public static HttpReturnCodeInfo STD_SOFT_UPGRADE_REQUIRED_ERROR = new HttpReturnCodeInfo(1000771, "STD_SOFT_UPGRADE_REQUIRED_ERROR", "Std Soft Upgrade Required Error");

		public static HttpReturnCodeInfo LOWER_COMPUTER_SOFT_UPGRADE_REQUIRED_ERROR = new HttpReturnCodeInfo(1000772, "LOWER_COMPUTER_SOFT_UPGRADE_REQUIRED_ERROR", "Lower Computer Soft Upgrade Required Error");

		public static HttpReturnCodeInfo SWITCH_IP_INETNUM_ID_FREQUENTLY_ERROR = new HttpReturnCodeInfo(1000773, "SWITCH_IP_INETNUM_ID_FREQUENTLY_ERROR", "Switch Ip Inetnum Id Frequently Error");

		public static HttpReturnCodeInfo TOO_MANY_IP_INETNUM_IDS_ERROR = new HttpReturnCodeInfo(1000774, "TOO_MANY_IP_INETNUM_IDS_ERROR", "Too Many Ip Inetnum Ids Error");

		public static HttpReturnCodeInfo TOO_MANY_VCI_USE_SAME_IP_ERROR = new HttpReturnCodeInfo(1000775, "TOO_MANY_VCI_USE_SAME_IP_ERROR", "Too Many Vci Use Same Ip Error");

		public static HttpReturnCodeInfo TOO_MANY_VIOLATIONS_ERROR = new HttpReturnCodeInfo(1000776, "TOO_MANY_VIOLATIONS_ERROR", "Too Many Violations Error");

		public static HttpReturnCodeInfo DOS_SERVER_IP_BLOCKED_ERROR = new HttpReturnCodeInfo(1000777, "DOS_SERVER_IP_BLOCKED_ERROR", "Dos Server Ip Blocked Error");

		public static HttpReturnCodeInfo VCI_SN_UNREGISTERED_ERROR = new HttpReturnCodeInfo(1000778, "VCI_SN_UNREGISTERED_ERROR", "Vci Sn Unregistered Error");

		public static HttpReturnCodeInfo ACCESS_INFO_DISABLE_ERROR = new HttpReturnCodeInfo(1000779, "ACCESS_INFO_DISABLE_ERROR", "Access Info Disable Error");

		public static HttpReturnCodeInfo DOS_VALUE_ADDED_IP_BLOCKED_ERROR = new HttpReturnCodeInfo(1000780, "DOS_VALUE_ADDED_IP_BLOCKED_ERROR", "Dos Value Added Ip Blocked Error");

		public static HttpReturnCodeInfo VPN_FORBIDDEN_ERROR = new HttpReturnCodeInfo(1000781, "VPN_FORBIDDEN_ERROR", "Vpn Forbidden Error");

		public static HttpReturnCodeInfo VPN_AND_PROXY_FORBIDDEN_ERROR = new HttpReturnCodeInfo(1000782, "VPN_AND_PROXY_FORBIDDEN_ERROR", "Vpn And Proxy Forbidden Error");

		public static HttpReturnCodeInfo URL_ILLEGAL_ERROR = new HttpReturnCodeInfo(1000783, "URL_ILLEGAL_ERROR", "Url Illegal Error");

		public static HttpReturnCodeInfo NOT_ALLOWED_ERROR = new HttpReturnCodeInfo(1000784, "NOT_ALLOWED_ERROR", "Not Allowed Error");

		public static HttpReturnCodeInfo IP_NOT_ALLOWED_ERROR = new HttpReturnCodeInfo(1000785, "IP_NOT_ALLOWED_ERROR", "Ip Not Allowed Error");

		public static HttpReturnCodeInfo CC_NOT_ALLOWED_ERROR = new HttpReturnCodeInfo(1000786, "CC_NOT_ALLOWED_ERROR", "Cc Not Allowed Error");

		public static HttpReturnCodeInfo VCI_SN_NOT_ALLOWED_ERROR = new HttpReturnCodeInfo(1000787, "VCI_SN_NOT_ALLOWED_ERROR", "Vci Sn Not Allowed Error");

		public static HttpReturnCodeInfo ACCESS_KEY_NOT_FOUND_ERROR = new HttpReturnCodeInfo(1000788, "ACCESS_KEY_NOT_FOUND_ERROR", "Access Key Not Found Error");

		public static HttpReturnCodeInfo ACTIVATION_TIME_ERROR = new HttpReturnCodeInfo(1000789, "ACTIVATION_TIME_ERROR", "Activation Time Error");

		public static HttpReturnCodeInfo CARD_TYPE_ERROR = new HttpReturnCodeInfo(1000790, "CARD_TYPE_ERROR", "Card Type Error");

		public static HttpReturnCodeInfo CARD_TYPE_UNSUPPORTED_ERROR = new HttpReturnCodeInfo(1000791, "CARD_TYPE_UNSUPPORTED_ERROR", "Card Type Unsupported Error");

		public static HttpReturnCodeInfo MISSING_CARD_ID_ERROR = new HttpReturnCodeInfo(1000792, "MISSING_CARD_ID_ERROR", "Missing Card Id Error");

		public static HttpReturnCodeInfo MISSING_CARD_PASSWORD_ERROR = new HttpReturnCodeInfo(1000793, "MISSING_CARD_PASSWORD_ERROR", "Missing Card Password Error");

		public static HttpReturnCodeInfo MISSING_CC_ERROR = new HttpReturnCodeInfo(1000794, "MISSING_CC_ERROR", "Missing Cc Error");

		public static HttpReturnCodeInfo MISSING_VCI_SN_ERROR = new HttpReturnCodeInfo(1000795, "MISSING_VCI_SN_ERROR", "Missing Vci Sn Error");

		public static HttpReturnCodeInfo MISSING_DIAGNOSTIC_SOFT_PACKAGE_ID_ERROR = new HttpReturnCodeInfo(1000796, "MISSING_DIAGNOSTIC_SOFT_PACKAGE_ID_ERROR", "Missing Diagnostic Soft Package Id Error");

		public static HttpReturnCodeInfo MISSING_VIN_ERROR = new HttpReturnCodeInfo(1000797, "MISSING_VIN_ERROR", "Missing Vin Error");

		public static HttpReturnCodeInfo MISSING_TIMESTAMP_ERROR = new HttpReturnCodeInfo(1000798, "MISSING_TIMESTAMP_ERROR", "Missing Timestamp Error");

		public static HttpReturnCodeInfo MISSING_SIGN_ERROR = new HttpReturnCodeInfo(1000799, "MISSING_SIGN_ERROR", "Missing Sign Error");

		/// <summary>
		/// 1000800 starts the digit 8, which, like 7, has no family and resolves to
		/// UNOFFICIAL_ERROR.
		/// </summary>
		public static HttpReturnCodeInfo MISSING_NONCE_ERROR = new HttpReturnCodeInfo(1000800, "MISSING_NONCE_ERROR", "Missing Nonce Error");

		public static HttpReturnCodeInfo SYSTEM_BUSY_ERROR = new HttpReturnCodeInfo(1000801, "SYSTEM_BUSY_ERROR", "System Busy Error");

		public static HttpReturnCodeInfo USER_NOT_FOUND_ERROR = new HttpReturnCodeInfo(1000802, "USER_NOT_FOUND_ERROR", "User Not Found Error");

		public static HttpReturnCodeInfo LOGIN_NAME_OR_PASSWORD_ERROR = new HttpReturnCodeInfo(1000803, "LOGIN_NAME_OR_PASSWORD_ERROR", "Login Name Or Password Error");

		public static HttpReturnCodeInfo USER_LOGIN_FORBIDDEN_ERROR = new HttpReturnCodeInfo(1000804, "USER_LOGIN_FORBIDDEN_ERROR", "User Login Forbidden Error");

		public static HttpReturnCodeInfo UNAUTHORIZED_TO_USE_FUNCTION_ERROR = new HttpReturnCodeInfo(1000805, "UNAUTHORIZED_TO_USE_FUNCTION_ERROR", "Unauthorized To Use Function Error");

		public static HttpReturnCodeInfo VCI_SN_UNAUTHORIZED_TO_USE_FUNCTION_ERROR = new HttpReturnCodeInfo(1000806, "VCI_SN_UNAUTHORIZED_TO_USE_FUNCTION_ERROR", "Vci Sn Unauthorized To Use Function Error");

		public static HttpReturnCodeInfo CC_UNAUTHORIZED_TO_USE_FUNCTION_ERROR = new HttpReturnCodeInfo(1000807, "CC_UNAUTHORIZED_TO_USE_FUNCTION_ERROR", "Cc Unauthorized To Use Function Error");

		public static HttpReturnCodeInfo IP_UNAUTHORIZED_TO_USE_FUNCTION_ERROR = new HttpReturnCodeInfo(1000808, "IP_UNAUTHORIZED_TO_USE_FUNCTION_ERROR", "Ip Unauthorized To Use Function Error");

		public static HttpReturnCodeInfo EXCUTE_TIMEOUT_ERROR = new HttpReturnCodeInfo(1000809, "EXCUTE_TIMEOUT_ERROR", "Excute Timeout Error");

		public static HttpReturnCodeInfo HTTP_FORM_ENCTYPE_ERROR = new HttpReturnCodeInfo(1000810, "HTTP_FORM_ENCTYPE_ERROR", "Http Form Enctype Error");

		public static HttpReturnCodeInfo FILE_READ_ERROR = new HttpReturnCodeInfo(1000811, "FILE_READ_ERROR", "File Read Error");

		public static HttpReturnCodeInfo FILE_WRITE_ERROR = new HttpReturnCodeInfo(1000812, "FILE_WRITE_ERROR", "File Write Error");

		/// <summary>
		/// This is the last and highest code. The static constructor registers any new
		/// HttpReturnCodeInfo field of this class with no further change, as long as neither its
		/// code string nor its name is already taken. A code from 1000900 to 1000999 would resolve
		/// to UNOFFICIAL_INFO and not count as an error.
		/// </summary>
		public static HttpReturnCodeInfo TIMES_USED_UP = new HttpReturnCodeInfo(1000813, "TIMES_USED_UP", "Times Used Up");

		/// <summary>
		/// Registers every HttpReturnCodeInfo field of this class under two keys: its code as a
		/// decimal string and its name. For NOT_FOUND these are "1000404" and "NOT_FOUND". This
		/// runs after all static field initializers, so the map and every code field already hold
		/// their values when the loop reads them.
		/// </summary>
		static HttpReturnCodeUtil()
		{
			// The empty catch swallows any exception in the loop, such as a failing cast or a null
			// field value. The map then keeps only the entries added before it, type
			// initialization still completes, and later get calls return null for the rest instead
			// of throwing TypeInitializationException.
			try {
				
				// The search covers public, non-public, static and instance fields. Only fields
				// whose declared type is named HttpReturnCodeInfo pass the check below, so the two
				// dictionary fields and the range constants are skipped.
				System.Reflection.FieldInfo[] fields = typeof(HttpReturnCodeUtil).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
				// GetFields returns an empty array when nothing matches. The -1 length only makes
				// the loop run zero times if the result were null.
				int fieldsLength = fields == null ? -1 : fields.Length;
				
				String httpReturnCodeInfoClassName = typeof(HttpReturnCodeInfo).Name;
				for (int i = 0; i < fieldsLength; i++) {
					System.Reflection.FieldInfo field = fields[i];
					// The match is on the short type name, not on the Type object. A field of a
					// same-named class from another namespace would also pass and then fail the
					// cast.
					if (httpReturnCodeInfoClassName.Equals( field.FieldType.Name )) {
						// Passing null as the target reads a static field's value. get returns the
						// very objects held by the public fields, so comparing a lookup result
						// with NOT_FOUND by reference holds.
						HttpReturnCodeInfo httpReturnCodeInfo = (HttpReturnCodeInfo)field.GetValue(null);
						// This string becomes the code key. get(int) finds the entry only when
						// this string equals the int's ToString form.
						String httpReturnCodeStr = httpReturnCodeInfo.getReturnCodeStr();
						// Both keys are checked before either is added. An entry whose code or
						// name is already present is skipped as a whole, so the first field in
						// declaration order wins. The two keys of one code therefore always point
						// to the same object.
						if (!HTTP_RETURN_CODE_INFO_MAP.ContainsKey(httpReturnCodeStr) && !HTTP_RETURN_CODE_INFO_MAP.ContainsKey(httpReturnCodeInfo.getName())) {
							HTTP_RETURN_CODE_INFO_MAP.Add(httpReturnCodeStr, httpReturnCodeInfo);
							// The name key goes in right after the code key. Both ContainsKey
							// checks have passed, so neither Add throws for a duplicate.
							HTTP_RETURN_CODE_INFO_MAP.Add(httpReturnCodeInfo.getName(), httpReturnCodeInfo);
						}
					}
				}
			}catch(Exception) {}
		}
		
		/// <summary>
		/// The lookup uses the full seven-digit code. get(404) returns null, because only keys such
		/// as "1000404" exist. An unknown code returns null.
		/// </summary>
		public static HttpReturnCodeInfo get(int httpReturnCode){
			// TryGetValue assigns the out value on both paths, null on a miss, so a miss returns
			// null whatever this starts as.
			HttpReturnCodeInfo httpReturnCodeInfo = null;
			// int.ToString gives the plain decimal digits for a positive code, so 1000404 becomes
			// "1000404".
			HTTP_RETURN_CODE_INFO_MAP.TryGetValue(httpReturnCode.ToString(), out httpReturnCodeInfo);
			return httpReturnCodeInfo;
		}
		
		/// <summary>
		/// Accepts either the decimal code string or the field name, since the static constructor
		/// stores both keys. Passing null makes TryGetValue throw ArgumentNullException.
		/// </summary>
		public static HttpReturnCodeInfo get(String httpReturnCodeStr){
			// Matching is exact: "404", " 1000404" and "not_found" all return null.
			HttpReturnCodeInfo httpReturnCodeInfo = null;
			HTTP_RETURN_CODE_INFO_MAP.TryGetValue(httpReturnCodeStr, out httpReturnCodeInfo);
			return httpReturnCodeInfo;
		}
		
		/// <summary>
		/// Returns the given default, which may be null, when the code is not registered.
		/// </summary>
		public static HttpReturnCodeInfo get(int httpReturnCode,HttpReturnCodeInfo defaultHttpReturnCodeInfo){
			String httpReturnCodeStr = httpReturnCode.ToString();
			// Unlike get(int), a miss returns the caller's default, so get(1000676, UNKNOWN_ERROR)
			// yields UNKNOWN_ERROR.
			if(HTTP_RETURN_CODE_INFO_MAP.ContainsKey(httpReturnCodeStr)){
				return HTTP_RETURN_CODE_INFO_MAP[httpReturnCodeStr];
			}else{
				return defaultHttpReturnCodeInfo;
			}
		}
		
		/// <summary>
		/// Same key rules as get(String). A null key throws instead of returning the default.
		/// </summary>
		public static HttpReturnCodeInfo get(String httpReturnCodeStr,HttpReturnCodeInfo defaultHttpReturnCodeInfo){
			// Either key form works: get("NOT_FOUND", null) and get("1000404", null) return the
			// same object.
			if(HTTP_RETURN_CODE_INFO_MAP.ContainsKey(httpReturnCodeStr)){
				return HTTP_RETURN_CODE_INFO_MAP[httpReturnCodeStr];
			}else{
				return defaultHttpReturnCodeInfo;
			}
		}

		/// <summary>
		/// Registers only under the code string, not under the name, so get(name) will not find
		/// entries added here. An existing code is left unchanged and the call returns silently.
		/// </summary>
		public void add(HttpReturnCodeInfo httpReturnCodeInfo)
		{
			// A null argument fails here with NullReferenceException before the map is touched.
			String httpReturnCodeStr = httpReturnCodeInfo.getReturnCodeStr();
			// The name is never checked here. An entry with a new code is added even if its name
			// equals an existing field's name, and get(name) still returns the original field.
			if (HTTP_RETURN_CODE_INFO_MAP.ContainsKey(httpReturnCodeStr))
			{
				return;
			}
			// The ContainsKey check above has already ruled out a duplicate, so Add cannot throw
			// for one here.
			HTTP_RETURN_CODE_INFO_MAP.Add(httpReturnCodeStr, httpReturnCodeInfo);
		}

		/// <summary>
		/// Builds a new entry and passes it to add(HttpReturnCodeInfo). A duplicate code is ignored
		/// there.
		/// </summary>
		public void add(int httpReturnCode,String name, String reasonPhrase)
		{
			// The object is built in every case, even when its code is already registered and add
			// then discards it.
			HttpReturnCodeInfo httpReturnCodeInfo = new HttpReturnCodeInfo(httpReturnCode, name, reasonPhrase) ;
			this.add(httpReturnCodeInfo);
		}

		/// <summary>
		/// A status code of 0 is below 100, so the resulting JSON carries no httpStatusCode member.
		/// </summary>
		public static String toJsonStr(HttpReturnCodeInfo httpReturnCodeInfo, String detail) 
		{
			// For example, toJsonStr(NOT_FOUND, null) returns {"code":"1000404","message":"Not
			// Found"} and caches it under "0-1000404".
			return toJsonStr(httpReturnCodeInfo, detail, 0);
		}

		/// <summary>
		/// httpReturnCodeInfo must not be null, because its code and reason phrase are read
		/// directly.
		/// </summary>
		public static String toJsonStr(HttpReturnCodeInfo httpReturnCodeInfo, String detail, int httpStatusCode) 
		{
			// With NOT_FOUND, no detail and status 404 the result is
			// {"code":"1000404","message":"Not Found","httpStatusCode":404}.
			return toJsonStrCore(httpReturnCodeInfo.getReturnCode(), httpReturnCodeInfo.getReasonPhrase(), detail, httpStatusCode);
		}
		
		/// <summary>
		/// Builds a JSON object of the form {"code":"1000404","message":"Not Found"}. The code is
		/// always written as a JSON string, while httpStatusCode is written as a bare number and
		/// only when it is 100 or more.
		/// </summary>
		private static String toJsonStrCore(int httpReturnCode, String reasonPhrase, String detail, int httpStatusCode) 
		{
			// Both branches replace this empty value before it is returned.
			String jsonStr = "";
			// The cache key joins the status code and the return code, e.g. "0-1000404" or
			// "404-1000404". The same return code sent with different status codes is cached
			// separately.
			String returnCodeHttpStatusCodeStr = httpStatusCode + "-" + httpReturnCode;
			// Only messages without a detail are cached. Messages with a detail vary per call and
			// are rebuilt every time.
			if (detail == null || "".Equals(detail)) {
				// The cache key holds only the status and the code. The reason phrase from the
				// first call for a pair is what later calls get back, even when a different
				// HttpReturnCodeInfo with the same code but another phrase is passed.
				if (!RETURN_CODE_AND_JSON_STR_MAP.ContainsKey(returnCodeHttpStatusCodeStr))  {
					// 100 is only the starting capacity; longer messages make the builder grow.
					StringBuilder sb = new StringBuilder(100);
					// Append(int) writes the digits with no separators, so 1000404 lands between
					// the literal quotes.
					sb.Append("{\"code\":\"").Append(httpReturnCode).Append("\"");
					// The reason phrase passes through escapeJson, so a quote in it becomes \" and
					// cannot end the JSON string early.
					sb.Append(",\"message\":\"").Append(escapeJson(reasonPhrase)).Append("\"");
					// Status codes below 100, including the default 0, are left out of the JSON.
					if (httpStatusCode >= 100) {
						sb.Append(",\"httpStatusCode\":").Append(httpStatusCode);
					}
					sb.Append("}");
					jsonStr = sb.ToString();
					// The cache grows by one entry for each new status/return-code pair and is
					// never cleared.
					RETURN_CODE_AND_JSON_STR_MAP.Add(returnCodeHttpStatusCodeStr, jsonStr);
				} else {
					// A cache hit returns the stored string without rebuilding it. After one call
					// of toJsonStr(OK, null), the key "0-1000200" yields
					// {"code":"1000200","message":"OK"} again.
					jsonStr = RETURN_CODE_AND_JSON_STR_MAP[returnCodeHttpStatusCodeStr];
				}
			}else {
				// The detail branch takes the same steps as the cached branch, but inserts a
				// detail member between message and httpStatusCode and stores nothing.
				StringBuilder sb = new StringBuilder(100);
				sb.Append("{\"code\":\"").Append(httpReturnCode).Append("\"");
				sb.Append(",\"message\":\"").Append(escapeJson(reasonPhrase)).Append("\"");
				// The detail is escaped the same way, so a newline in it becomes backslash
				// followed by n. For NOT_FOUND, detail "x" and status 0, the result is
				// {"code":"1000404","message":"Not Found","detail":"x"}.
				sb.Append(",\"detail\":\"").Append(escapeJson(detail)).Append("\"");
				if (httpStatusCode >= 100) {
					sb.Append(",\"httpStatusCode\":").Append(httpStatusCode);
				}
				sb.Append("}");
				jsonStr = sb.ToString();
			}
			return jsonStr;
		}
		
		/// <summary>
		/// Formats the value as uppercase hexadecimal with no padding, e.g. 31 gives "1F".
		/// </summary>
		private static String hex(int codePoint) {
			// No width is given, so 0 gives "0" and 10 gives "A"; escapeUnicode adds the padding.
			return codePoint.ToString("X").ToUpper();
		}

		private static String escapeUnicode(int codePoint) {
			if (codePoint > 0xffff) {
				return "\\u" + hex(codePoint);
			} else {
				String padded = "000" + hex(codePoint);
				return "\\u" + padded.Substring(padded.Length - 4);
			}
		}
		
		/// <summary>
		/// Null and empty input both give an empty string, so a null reason phrase or detail
		/// becomes "" inside the quotes.
		/// </summary>
		private static String escapeJson(String s) {
			if (s == null || "".Equals(s)) {
				return "";
			}
			StringBuilder sb = new StringBuilder();
			// The string is walked one UTF-16 char at a time, so each half of a surrogate pair
			// passes through unchanged as its own char.
			for (int i = 0; i < s.Length; i++) {
				// Each escapeJson(char) call returns its own short string, which is appended here.
				sb.Append(escapeJson(s[i]));
			}
			return sb.ToString();
		}
		
		/// <summary>
		/// Rewrites only the quote, the backslash and control characters below a space. Everything
		/// else, including '/' and non-ASCII letters, is copied as is.
		/// </summary>
		private static String escapeJson(char c) {
			StringBuilder sb = new StringBuilder();
			switch (c) {
				// Quote and backslash are escaped so the value cannot close its JSON string early
				// or begin a stray escape sequence.
				case '\"':
					sb.Append("\\\"");
					break;
				case '\\':
					sb.Append("\\\\");
					break;
				case '\b':
					sb.Append("\\b");
					break;
				case '\f':
					sb.Append("\\f");
					break;
				case '\n':
					sb.Append("\\n");
					break;
				case '\r':
					sb.Append("\\r");
					break;
				case '\t':
					sb.Append("\\t");
					break;
				default:
					if (c < ' ') {
						sb.Append(escapeUnicode(c));
					} else {
						sb.Append(c);
					}
					break;
			}
			return sb.ToString();
		}

		/// <summary>
		/// Every classifier below reads the return code, so its argument must not be null.
		/// </summary>
		public static bool is1xxInformational(HttpReturnCodeInfo httpReturnCodeInfo)
		{
            // Each predicate works out the family on every call through Series.valueOf and
            // compares with ==. The Series constructor is private, so the seven static fields are
            // the only instances and reference comparison is enough.
            return HttpReturnCodeUtil.Series.valueOf(httpReturnCodeInfo) == HttpReturnCodeUtil.Series.INFORMATIONAL;
		}

		public static bool is2xxSuccessful(HttpReturnCodeInfo httpReturnCodeInfo)
		{
			// The test uses arithmetic only, so an unregistered code such as 1000299 also counts
			// as successful.
			return HttpReturnCodeUtil.Series.valueOf(httpReturnCodeInfo) == HttpReturnCodeUtil.Series.SUCCESSFUL;
		}

		public static bool is3xxRedirection(HttpReturnCodeInfo httpReturnCodeInfo)
		{
			// 1000300 to 1000399 give true, including codes that no field declares.
			return HttpReturnCodeUtil.Series.valueOf(httpReturnCodeInfo) == HttpReturnCodeUtil.Series.REDIRECTION;
		}

		public static bool is4xxClientError(HttpReturnCodeInfo httpReturnCodeInfo)
		{
			// NOT_FOUND, 1000404, gives the digit 4 and true. A code of 2000404 gives false,
			// because resolve returns UNOFFICIAL_ERROR for anything from 2000000 up.
			return HttpReturnCodeUtil.Series.valueOf(httpReturnCodeInfo) == HttpReturnCodeUtil.Series.CLIENT_ERROR;
		}

		public static bool is5xxServerError(HttpReturnCodeInfo httpReturnCodeInfo)
		{
            // Only the digit 5 after dropping the leading million qualifies, that is 1000500 to
            // 1000599.
            return HttpReturnCodeUtil.Series.valueOf(httpReturnCodeInfo) == HttpReturnCodeUtil.Series.SERVER_ERROR;
		}

		/// <summary>
		/// Counts 4xx, 5xx and every code that resolves to UNOFFICIAL_ERROR as an error. That
		/// includes codes with a middle hundreds digit of 6, 7 or 8, which covers all the
		/// service-specific codes above.
		/// </summary>
		public static bool isError(HttpReturnCodeInfo httpReturnCodeInfo)
		{
			// Evaluation stops at the first true test, so a 4xx code is resolved once and an
			// unofficial one three times. Codes in families 1, 2, 3 and 9 return false.
			return is4xxClientError(httpReturnCodeInfo) || is5xxServerError(httpReturnCodeInfo) || HttpReturnCodeUtil.Series.valueOf(httpReturnCodeInfo) == HttpReturnCodeUtil.Series.UNOFFICIAL_ERROR;
		}

		/// <summary>
		/// Only codes whose hundreds digit after dropping the leading million is 9 (1000900 to
		/// 1000999) resolve here.
		/// </summary>
		public static bool isUnofficialInfo(HttpReturnCodeInfo httpReturnCodeInfo)
		{
			// 1000950 % 1000000 / 100 = 9, which gives true. No field declared above has a code in
			// that range, so this is false for all of them.
			return HttpReturnCodeUtil.Series.valueOf(httpReturnCodeInfo) == HttpReturnCodeUtil.Series.UNOFFICIAL_INFO;
		}

		/// <summary>
		/// Families of return codes, keyed by the hundreds digit that is left after the leading
		/// million is dropped.
		/// </summary>
		public class Series
		{
			/// <summary>
			/// Each family holds its digit in seriesValue. INFORMATIONAL stores 1 and matches codes
			/// 1000100 to 1000199.
			/// </summary>
			public static Series INFORMATIONAL = new Series(1);
			public static Series SUCCESSFUL = new Series(2);
			public static Series REDIRECTION = new Series(3);
			public static Series CLIENT_ERROR = new Series(4);
			public static Series SERVER_ERROR = new Series(5);
			public static Series UNOFFICIAL_ERROR = new Series(6);
			/// <summary>
			/// These seven fields must stay declared before values, because static field
			/// initializers run in textual order. Placed after it, values would capture null
			/// entries, and resolve would throw NullReferenceException when reading seriesValue.
			/// </summary>
			public static Series UNOFFICIAL_INFO = new Series(9);

            /// <summary>
            /// resolve scans this array in order to find the matching family, so a new family must
            /// be added here as well as declared.
            /// </summary>
            private static Series[] values = new Series[] { INFORMATIONAL, SUCCESSFUL, REDIRECTION, CLIENT_ERROR, SERVER_ERROR, UNOFFICIAL_ERROR, UNOFFICIAL_INFO };

			/// <summary>
			/// The digit differs for each instance, so at most one family in values can match a
			/// given digit, and the scan order in resolve does not change its answer.
			/// </summary>
			private int seriesValue;

			/// <summary>
			/// The constructor is private, so no code outside Series can create further families
			/// that would break the == checks in the is predicates.
			/// </summary>
			private Series(int value)
			{
				seriesValue = value;
			}

			/// <summary>
			/// Returns the family's own digit, not the code's: for 1000700 resolve gives
			/// UNOFFICIAL_ERROR, whose value() is 6.
			/// </summary>
			public int value()
			{
				return seriesValue;
			}

            public static Series valueOf(HttpReturnCodeInfo httpReturnCodeInfo)
			{
				// The code is read from the info, so a null argument throws NullReferenceException
				// here.
				return valueOf(httpReturnCodeInfo.getReturnCode());
			}

            /// <summary>
            /// resolve never returns null, so the null branch is never taken and this always
            /// returns a family.
            /// </summary>
            public static Series valueOf(int returnCode)
			{
				Series series = resolve(returnCode);
				if (series == null)
				{
					return null;
				}
				return series;
			}

            /// <summary>
            /// Maps a code to its family, e.g. 1000404 % 1000000 = 404, and 404 / 100 = 4, which
            /// gives CLIENT_ERROR.
            /// </summary>
            public static Series resolve(int returnCode)
			{
				// Any code of 2000000 or more is an unofficial error, whatever its lower digits.
				if (returnCode >= 2000000)
				{
					return UNOFFICIAL_ERROR;
				}
				// A digit with no family, such as 7 or 8 from 1000700 to 1000899, or 0 from a code
				// below 100 within the million, falls through to UNOFFICIAL_ERROR. Negative input
				// gives a negative digit and the same result.
				int seriesCode = (returnCode % 1000000 / 100);
                // For 1000404 the scan passes INFORMATIONAL, SUCCESSFUL and REDIRECTION and stops
                // at CLIENT_ERROR, the fourth entry.
                foreach (Series series in values)
				{
					if (series.seriesValue == seriesCode)
					{
						return series;
					}
				}
				// Because a family is returned here rather than null, valueOf and the is
				// predicates give an answer for any int.
				return UNOFFICIAL_ERROR;
			}
		}
	}

}
