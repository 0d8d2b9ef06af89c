using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using 联网;

namespace 防盗编程器
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Milliseconds since 1970-01-01 UTC; e.g. 1970-01-01 00:00:01 UTC gives 1000. Local time
        /// is converted first, so the machine's time zone does not change the result.
        /// </summary>
        public static long getTimeStamp()
        {
            DateTime now = DateTime.Now;
            return (long)now.ToUniversalTime().Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
        }

        /// <summary>
        /// Always returns 0; the reply, or "" when sending failed, goes to the programmer together
        /// with its length.
        /// </summary>
        public static int DosSend(string jsonStr)
        {
            DosHttpRequest request = parseDosRequestJson(jsonStr);
            // The bearer scheme needs exactly one space between "Bearer" and the token.
            string authorization = "Bearer " + accessIdAndSignKeyInfo.getAccssToken();
            request.addHeader(HttpHeaders.AUTHORIZATION, authorization);
            request.addHeader(HttpHeaders.USER_AGENT, deviceInfo.getUserAgent());
            string onlineUrl = DosUrlConfig.getUrlByKey(request.getDiagnosticOnlineUrlFeature());
            if ("" == onlineUrl)
            {
                onlineUrl = "https://diagnostic.example";
            }
            string backText = send(request, onlineUrl);
            ImmoProgClass.setDosRequestBackText(backText, backText.Length);
            return 0;
        }

        public static string send(DosHttpRequest dosHttpRequest, string diagnosticOnlineUrl)
        {
            // Stays "" when an exception is swallowed below, so callers then get an empty reply
            // rather than error JSON.
            string result = "";
            try
            {
                if (dosHttpRequest == null)
                {
                    return HttpReturnCodeUtil.MISSING_REQUIRED_PARAMETER_ERROR.ToJsonStr("dosHttpRequest=null");
                }
                // The return type match ignores case; a file reply needs a valid target path
                // before any request is built.
                if (HttpReturnTypeEnum.FILE.getHttpReturnType().Equals(dosHttpRequest.getExpectReturnType(), StringComparison.OrdinalIgnoreCase)
                    && !DosHttpBusiness.IsReturnFilePathOk(dosHttpRequest.getReturnFilePath()))
                {
                    return HttpReturnCodeUtil.PARAMETER_FORMAT_ERROR.ToJsonStr("returnFilePath Format Error: " + dosHttpRequest.getReturnFilePath());
                }
                string serialNum = accessIdAndSignKeyInfo.getSerialNum();
                string apkCode = "";
                string apkVersion = "";
                bool restful = true;
                HttpRequest httpRequest = HttpRequestAndDosHttpRequestUtil.toHttpRequest(dosHttpRequest, restful, diagnosticOnlineUrl, serialNum, apkCode, apkVersion, accessIdAndSignKeyInfo);
                // URL_ONLY answers with the built address in a one-element "data" array and sends
                // nothing.
                if (DosRequestTypeEnum.URL_ONLY.getRequestType().Equals(dosHttpRequest.getRequestType(), StringComparison.OrdinalIgnoreCase))
                {
                    JObject response = new JObject();
                    response["code"] = HttpReturnCodeUtil.OK.getReturnCodeStr();
                    response["messsage"] = HttpReturnCodeUtil.OK.getReasonPhrase();
                    JArray data = new JArray();
                    data.Add(httpRequest.getUrl());
                    response["data"] = data;
                    return response.ToString();
                }
                try
                {
                    HttpBase httpBase = new HttpBase(httpRequest);
                    HttpResponse httpResponse = httpBase.sendUrl();
                    Console.WriteLine(httpResponse.getReturnValue());
                    result = HttpResponseConverter.aiConvert(httpResponse);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
