/*
 * Turns an HttpResponse into the string returned to the caller. A response counts as success when
 * its status is in the HTTP_OK range and any "code" response header equals OK's return code. On
 * success the return type picks the shape: JSON wrappers for file, byte-array, stream and base64
 * values, OK JSON for void, and the raw string value otherwise. On failure, a body that looks like
 * a JSON object is passed through as is. Any other failure body is wrapped in an error JSON chosen
 * from HttpReturnCodeUtil.
 */
using System;
using System.Text;

using Newtonsoft.Json.Linq;

namespace 联网 {
    public class HttpResponseConverter {
        public static String aiConvert(HttpResponse httpResponse) {
            String returnValue = "";
            if (httpResponse == null) {
                // A null response gives INTERNAL_SERVER_ERROR JSON with the detail
                // "httpResponse=null".
                return HttpReturnCodeUtil.INTERNAL_SERVER_ERROR.ToJsonStr("httpResponse=null");
            }
            int httpStatusCode = httpResponse.getHttpStatusCode();
            String returnType = httpResponse.getReturnType();
            int returnCodeInt = HttpReturnCodeUtil.OK.getReturnCode();

            // A non-blank "code" header replaces OK's code and is parsed as a base-10 int.
            // Non-numeric text throws here, outside the try below.
            if (!StrUtil.isBlankOrNullStr(httpResponse.getFlatResponseHeaderValue("code"))) {
                returnCodeInt = Convert.ToInt32((httpResponse.getFlatResponseHeaderValue("code") != null ? httpResponse.getFlatResponseHeaderValue("code") : "" + HttpReturnCodeUtil.OK.getReturnCode()), 10);
            }
            // Success needs a status from HTTP_OK up to but not including HTTP_MULT_CHOICE, plus a
            // return code equal to OK's.
            if (httpStatusCode >= HttpURLConnection.HTTP_OK && httpStatusCode < HttpURLConnection.HTTP_MULT_CHOICE && returnCodeInt == HttpReturnCodeUtil.OK.getReturnCode()) {
                try {
                    // A file response with a null path falls through to the later checks and ends
                    // in the plain-string branch.
                    if (HttpReturnTypeEnum.FILE.getHttpReturnType().Equals(returnType, StringComparison.OrdinalIgnoreCase) && httpResponse.getReturnFilePath() != null) {
                        String filename = httpResponse.getReturnFilePath();
                        returnValue = ((new JObject() {
                            { "code",HttpReturnCodeUtil.OK.getReturnCodeStr()},{"message",HttpReturnCodeUtil.OK.getReasonPhrase()},{"returnType",HttpReturnTypeEnum.FILE.getHttpReturnType()},{"data",filename},{"httpStatusCode",httpStatusCode}
                        })).ToString();
                    } else if (HttpReturnTypeEnum.VOID.getHttpReturnType().Equals(returnType, StringComparison.OrdinalIgnoreCase)) {
                        returnValue = HttpReturnCodeUtil.OK.ToJsonStr(httpStatusCode);
                    } else if (HttpReturnTypeEnum.BYTE_ARR.getHttpReturnType().Equals(returnType, StringComparison.OrdinalIgnoreCase)) {
                        // The bytes are encoded with Convert.ToBase64String, and the reported
                        // returnType is BASE64_URL's name.
                        returnValue = ((new JObject() {
                            { "code",HttpReturnCodeUtil.OK.getReturnCodeStr()},{"message",HttpReturnCodeUtil.OK.getReasonPhrase()},{"returnType",HttpReturnTypeEnum.BASE64_URL.getHttpReturnType()},{"data",Convert.ToBase64String((byte[])httpResponse.getReturnValue())},{"httpStatusCode",httpStatusCode}
                        })).ToString();
                    } else if (HttpReturnTypeEnum.INPUT_STREAM.getHttpReturnType().Equals(returnType, StringComparison.OrdinalIgnoreCase)) {
                        // Stream bytes are decoded with the charset from Content-Type, otherwise
                        // with StrUtil.CHAR_SET_NAME, and labelled as text; empty or missing bytes
                        // give "".
                        byte[] bytes = httpResponse.getReturnValue() as byte[];
                        int length = bytes == null ? -1 : bytes.Length;
                        String content = "";
                        if (length >= 1) {
                            String charset = HttpHeaderUtil.getCharset(httpResponse.getContentType());
                            if (!String.IsNullOrWhiteSpace(charset)) {
                                content = System.Text.Encoding.GetEncoding(charset).GetString(bytes);
                            } else {
                                content = System.Text.Encoding.GetEncoding(StrUtil.CHAR_SET_NAME).GetString(bytes);
                            }
                        }
                        returnValue = ((new JObject() {
                            { "code",HttpReturnCodeUtil.OK.getReturnCodeStr()},{"message",HttpReturnCodeUtil.OK.getReasonPhrase()},{"returnType",HttpReturnTypeEnum.TEXT.getHttpReturnType()},{"data",content},{"httpStatusCode",httpStatusCode}
                        })).ToString();
                    } else if (HttpReturnTypeEnum.BASE64_MIME.getHttpReturnType().Equals(returnType, StringComparison.OrdinalIgnoreCase) || HttpReturnTypeEnum.BASE64_URL.getHttpReturnType().Equals(returnType, StringComparison.OrdinalIgnoreCase)) {
                        // The value is already a base64 string and is wrapped with the original
                        // returnType.
                        returnValue = ((new JObject() {
                            {"code",HttpReturnCodeUtil.OK.getReturnCodeStr()},{"message",HttpReturnCodeUtil.OK.getReasonPhrase()},{"returnType",returnType},{"data",(string)httpResponse.getReturnValue()},{"httpStatusCode",httpStatusCode}
                        })).ToString();
                    } else {
                        // For all other types the value is returned as is. A non-string value
                        // fails the cast and is handled by the catch below.
                        returnValue = (string)httpResponse.getReturnValue();
                    }
                } catch (Exception) {
                    // Any exception in the success branch gives INTERNAL_SERVER_ERROR JSON with a
                    // fixed detail; the exception text is not included.
                    returnValue = HttpReturnCodeUtil.INTERNAL_SERVER_ERROR.ToJsonStr("aiConvert: exception: ");
                }
            } else {
                String returnValStr = StrUtil.trim(httpResponse.getReturnValue() as string);
                // A trimmed value that starts with "{" and ends with "}" is treated as the
                // server's own JSON and returned untrimmed.
                if (returnValStr.StartsWith("{") && returnValStr.EndsWith("}")) {
                    returnValue = (string)httpResponse.getReturnValue();
                } else {
                    // With status HTTP_OK, the failure came from the "code" header, so that code
                    // is looked up. Otherwise the key is 1000000 plus the status, so 404 looks up
                    // 1000404. An unknown key falls back to UNKNOWN_ERROR.
                    HttpReturnCodeInfo hrci = httpStatusCode == HttpURLConnection.HTTP_OK ? HttpReturnCodeUtil.get(returnCodeInt) : HttpReturnCodeUtil.get(1000000 + httpStatusCode);
                    if (hrci == null) {
                        hrci = HttpReturnCodeUtil.UNKNOWN_ERROR;
                    }
                    returnValue = hrci.ToJsonStr("responseReturnValue=" + httpResponse.getReturnValue(), httpStatusCode);
                }
            }
            return returnValue;
        }

    }
}
