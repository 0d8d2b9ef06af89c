using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;
using 联网;

namespace 防盗编程器.Tests
{
    public class NetworkTests
    {
        const string Host = "http://h:1";
        const long Ts = 1695296712410;

        static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static string Sha256(string s)
        {
            return string.Concat(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
        }

        static List<KeyValuePair<string, string>> Params(string k, string v)
        {
            return new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(k, v) };
        }

        // Sends request (its url is a path) to a one-shot listener on 127.0.0.1; seen = method, path, headers and body as received.
        static HttpResponse Exchange(HttpRequest request, int status, byte[] reply, out string seen)
        {
            string prefix = "http://127.0.0.1:" + FreePort();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix + "/");
            listener.Start();
            string got = null;
            Task server = Task.Run(() =>
            {
                HttpListenerContext ctx = listener.GetContext();
                HttpListenerRequest r = ctx.Request;
                got = r.HttpMethod + " " + r.RawUrl + "\n" + string.Join("\n", r.Headers.AllKeys.Select(k => k + ": " + r.Headers[k]))
                    + "\n\n" + new StreamReader(r.InputStream, Encoding.UTF8).ReadToEnd();
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "text/plain; charset=utf-8";
                ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                ctx.Response.Close();
            });
            request.setUrl(prefix + request.getUrl());
            HttpResponse response = new HttpBase(request).sendUrl();
            server.Wait(5000);
            listener.Stop();
            seen = got;
            return response;
        }

        [Fact]
        public void ParseDosRequestJson_ReadsTheEngineRequest()
        {
            DosHttpRequest r = MainForm.parseDosRequestJson("{\"method\":\"POST\",\"urlRelatviePath\":\"http://127.0.0.1:9/task/7\",\"requestType\":\"FormPost\","
                + "\"headers\":{\"X-A\":[\"1\",\"2\"]},\"urlParameters\":[{\"key\":\"k\",\"value\":\"v\"}],\"connectTimeout\":\"3000\","
                + "\"form\":[{\"type\":\"t\",\"name\":\"taskId\",\"value\":\"7\"},{\"type\":\"f\",\"name\":\"log\",\"value\":\"/tmp/a.log\"}],\"expectReturnType\":\"text\"}");
            Assert.Equal("http://127.0.0.1:9/task/7", r.getUrlRelatviePath());
            Assert.Equal(new[] { "1", "2" }, r.getHeaders()["X-A"]);
            Assert.Equal("v", r.getUrlParameters().Single().Value);
            Assert.Equal(3000, r.getConnectTimeout());
            Assert.Equal(new[] { "Text:taskId=7", "File:log=/tmp/a.log" }, r.getFormItems().Select(i => i.getType() + ":" + i.getName() + "=" + i.getValue()));
            Assert.Equal("FormPost", r.getRequestType());

            r.setRequestBody("Text", "{\"k\":1}");
            DosHttpRequest back = MainForm.parseDosRequestJson(r.toJsonString());
            Assert.Equal(r.toJsonString(), back.toJsonString());
        }

        [Fact]
        public void DosHttpBusiness_BufferToAndFromRequest_ValueReaders()
        {
            byte[] buffer = Encoding.UTF8.GetBytes("{\"serviceCode\":\"svc\",\"requestType\":\"UrlOnly\",\"connectTimeout\":5000,\"header\":{\"X-A\":[\"a%20b\"]},"
                + "\"urlParameter\":{\"k\":\"v\"},\"body\":[{\"type\":\"t\",\"value\":\"x%3Dy\"}],\"r\":\"file\"}");
            DosHttpRequest r = DosHttpBusiness.ToDosHttpRequest(buffer).Single();
            Assert.Equal(new[] { "svc", "5000", "a b", "k=v", "x=y", "file", "file" }, new[] { r.getServiceCode(), r.getConnectTimeout().ToString(), r.getHeaders()["X-A"][0],
                r.getUrlParameters()[0].Key + "=" + r.getUrlParameters()[0].Value, r.getRequestBody().getValue(), r.getExpectReturnType(), r.getReturnFilePath() });
            Assert.Equal(new[] { DosRequestTypeEnum.START_ACTIVITY, DosRequestTypeEnum.OPEN_UI }, new[] { "StartActivity", "openUi" }.Select(DosRequestTypeEnum.toDosRequestTypeEnum));

            DosHttpRequest back = DosHttpBusiness.ToDosHttpRequest(DosHttpBusiness.DosHttpRequestToBufferByteArr(r)).Single();
            Assert.Equal(DosHttpBusiness.ToDosHttpRequestBufferStr(r), DosHttpBusiness.ToDosHttpRequestBufferStr(back));
            string text = DosHttpBusiness.ToDosHttpRequestBufferStr(r);
            Assert.Equal(2, DosHttpBusiness.ToDosHttpRequest("[" + text + "," + text + "]").Count);

            JObject json = JObject.Parse("{\"i\":\"12\",\"l\":\"8000000000\",\"b\":\"yes\",\"s\":\"x\"}");
            Assert.Equal(12, DosHttpBusiness.GetIntValue(json, "i", -1));
            Assert.Equal(-1, DosHttpBusiness.GetIntValue(json, "s", -1));
            Assert.Equal(8000000000L, DosHttpBusiness.GetLongValue(json, "l", -1));
            Assert.True(DosHttpBusiness.GetBooleanValue(json, "b", false));
            Assert.Equal("x", DosHttpBusiness.GetStringValue(json, "s", null));
            Assert.True(DosHttpBusiness.IsReturnFilePathOk("/tmp/a"));
            Assert.False(DosHttpBusiness.IsReturnFilePathOk(" "));
        }

        // URL, then the text whose SHA-256 is the sign (its name=value pairs sorted, then the key).
        [Theory]
        [InlineData(true, null, "http://h:1/DiagnosticOnline/svc/biz/V1001/vciSn/acc/pc10.2/V0.00.000/diagnosticSoftCodes/V00.00/vin/1695296712410/HeX-612062/{0}/",
            "accessId=acc&apkCode=pc10.2&apkVersion=V0.00.000&bizCode=biz&diagnosticOnlineUrlFeature=DiagnosticOnline&diagnosticSoftCodes=diagnosticSoftCodes"
            + "&diagnosticSoftVersions=V00.00&p000=HeX-612062&serviceCode=svc&serviceVersion=V1001&timestamp=1695296712410&vciSn=vciSn&vin=vin&signKey=key")]
        [InlineData(false, "page?q=1", "http://h:1/DiagnosticOnline/svc/biz/V1001/page?q=1&vciSn=123456789012&accessId=acc&diagnosticSoftCodes=sc&vin=VIN1&timestamp=1695296712410&p=a+b&sign={0}",
            "accessId=acc&diagnosticOnlineUrlPath=/DiagnosticOnline/svc/biz/V1001/page&diagnosticSoftCodes=sc&p=a+b&q=1&timestamp=1695296712410&vciSn=123456789012&vin=VIN1&signKey=key")]
        [InlineData(false, "http://127.0.0.1:9/t?q=1", "http://127.0.0.1:9/t?q=1&vciSn=123456789012&accessId=acc&diagnosticSoftCodes=sc&vin=VIN1&timestamp=1695296712410&p=a+b&sign={0}",
            "accessId=acc&diagnosticOnlineUrlPath=/t&diagnosticSoftCodes=sc&p=a+b&q=1&timestamp=1695296712410&vciSn=123456789012&vin=VIN1&signKey=key")]
        public void UrlBuilding_SignsAndParsesBack(bool restful, string path, string expected, string signed)
        {
            string url = restful
                ? DosClientUrlConverter.getRestfulUrl("key", Host, null, "svc", "biz", "V1001", null, "acc", null, null, null, null, null, Ts, Params("p", "a b"))
                : DosClientUrlConverter.getTraditionalUrl("key", Host, "svc", "biz", "V1001", path, "123456789012", "acc", null, null, "sc", null, "VIN1", Ts, Params("p", "a b"));
            Assert.Equal(string.Format(expected, Sha256(signed)), url);

            DosClientUrlConverter converter = DosClientUrlConverter.getInstance();
            Dictionary<string, object> map = converter.parseUrlToMap(url);
            Assert.Equal(restful, DosUrlUtil.isRestfulUrl(map));
            Assert.Equal(DosUrlUtil.getSign(map), converter.getNameValuesSign("key", map));
            Assert.NotEqual(DosUrlUtil.getSign(map), converter.getNameValuesSign("other", map));
            Dictionary<string, object> tampered = converter.parseUrlToMap(url.Replace("1695296712410", "1695296712411"));
            Assert.NotEqual(DosUrlUtil.getSign(tampered), converter.getNameValuesSign("key", tampered));
        }

        [Fact]
        public void DosUrlUtil_ReadsParsedUrls()
        {
            Assert.Equal("HeX-612062", DosUrlUtil.encodeToUrlDirectoryCharacters("a b"));
            Assert.Equal("中 文", DosUrlUtil.decodeFromUrlDirectoryCharacters(DosUrlUtil.encodeToUrlDirectoryCharacters("中 文")));
            Assert.Equal("", DosUrlUtil.decodeFromUrlDirectoryCharacters(DosUrlUtil.encodeToUrlDirectoryCharacters(" ")));
            Dictionary<string, object> restful = DosClientUrlConverter.getInstance().parseUrlToMap(
                DosClientUrlConverter.getRestfulUrl(null, Host, null, "svc", null, null, null, null, null, null, null, null, null, Ts, Params("p", "a b")));
            Assert.Equal(new object[] { "", "V1000", "", Ts, 1, "a b", "" }, new object[] { DosUrlUtil.getBizCode(restful), DosUrlUtil.getServiceVersion(restful),
                DosUrlUtil.getAccessId(restful), DosUrlUtil.getTimestamp(restful), DosUrlUtil.getOptionParametersSize(restful), DosUrlUtil.getOptionParameter(restful, 0), DosUrlUtil.getSign(restful) });
            Dictionary<string, object> traditional = DosClientUrlConverter.getInstance().parseUrlToMap("https://h/DiagnosticOnline/x?vin=V1&vin=V2&a=1");
            Assert.Equal(443, DosUrlUtil.getUrlPort(traditional));
            Assert.Equal(80, DosUrlUtil.getUrlPort(DosClientUrlConverter.getInstance().parseUrlToMap("ftp://h/DiagnosticOnline/x")));
            Assert.Equal("V1", DosUrlUtil.get(traditional, "vin"));
            Assert.Equal("1", DosUrlUtil.getTraditionalUrlValue(traditional, "a"));
            Assert.Equal("", DosUrlUtil.getTraditionalUrlValue(restful, "p000"));
        }

        // Each pattern decides its own form: a restful path (codes may hold '-' and '_'), any path under the feature, base64 and its url-safe form.
        [Fact]
        public void Patterns_DecideUrlAndBase64Forms()
        {
            DosClientUrlConverter converter = DosClientUrlConverter.getInstance();
            Assert.True(converter.isRestfulUrlMatched("/DiagnosticOnline/svc_a/biz-b/V1001/x/sign/"));
            Assert.False(converter.isRestfulUrlMatched("/DiagnosticOnline/svc/biz/1001/x/sign/"));
            Assert.True(converter.isUrlMatched("/DiagnosticOnline/page"));
            Assert.False(converter.isUrlMatched("/other/page"));
            Assert.True(StrUtil.isBase64("ab+/_-=\r\n"));
            Assert.False(StrUtil.isBase64("ab*"));
            Assert.True(StrUtil.isBase64UrlSafe("ab_-="));
            Assert.False(StrUtil.isBase64UrlSafe("ab+/"));
        }

        // The URL kind: an empty relative path makes a restful URL when asked for, any other path a traditional one, an absolute URL stays as it is.
        // A path from the root gets no prefix; a base address may end in '/'.
        [Theory]
        [InlineData(true, "", "^http://h:1/DiagnosticOnline/svc/biz/V1001/98804191234567/acc/pc10\\.2/V0\\.00\\.000/diagnosticSoftCodes/V00\\.00/vin/1695296712410/[0-9a-f]{64}/$")]
        [InlineData(true, "", "^http://h:1/DiagnosticOnline/svc/biz/V1001/98804191234567/.*/$", Host + "/")]
        [InlineData(true, "/page", "^http://h:1/page\\?vciSn=98804191234567&accessId=acc&timestamp=1695296712410&sign=[0-9a-f]{64}$")]
        [InlineData(false, "", "^http://h:1/DiagnosticOnline/svc/biz/V1001/\\?vciSn=98804191234567&accessId=acc&timestamp=1695296712410&sign=[0-9a-f]{64}$")]
        [InlineData(true, "page", "^http://h:1/DiagnosticOnline/svc/biz/V1001/page\\?vciSn=98804191234567&accessId=acc&timestamp=1695296712410&sign=[0-9a-f]{64}$")]
        [InlineData(true, "http://127.0.0.1:9/task/7?a=1", "^http://127\\.0\\.0\\.1:9/task/7\\?a=1$")]
        public void ToHttpRequest_ChoosesTheUrlKind(bool restful, string path, string expected, string host = Host)
        {
            DosHttpRequest dos = new DosHttpRequest("svc", "biz", "V1001");
            dos.setUrlRelatviePath(path);
            dos.setTimestamp(Ts.ToString());
            AccessIdAndSignKeyInfo info = new AccessIdAndSignKeyInfo("acc", "ccToken", "key", "tok", "Bearer");
            HttpRequest request = HttpRequestAndDosHttpRequestUtil.toHttpRequest(dos, restful, host, "98804191234567", null, null, info);
            Assert.Matches(expected, request.getUrl());
            Assert.Equal(new[] { "Bearer tok" }, request.getHeaders()[HttpHeaders.AUTHORIZATION]);
            Assert.Equal("POST", request.getMethod());
        }

        [Theory]
        [InlineData("Text", null, "application/x-www-form-urlencoded")]
        [InlineData("File", null, "multipart/form-data")]
        [InlineData("Text", "text/plain; charset=utf-8", "text/plain; charset=utf-8")]
        [InlineData("File", "text/plain", "multipart/form-data")]
        public void ToHttpRequest_ChoosesFormContentType(string itemType, string given, string expected)
        {
            DosHttpRequest dos = new DosHttpRequest();
            dos.setUrlRelatviePath("http://127.0.0.1:9/up");
            dos.addFormItem(itemType, "f", "/tmp/x.bin");
            if (given != null)
            {
                dos.addHeader(HttpHeaders.CONTENT_TYPE, given);
            }
            Assert.Equal(expected, HttpRequestAndDosHttpRequestUtil.toHttpRequest(dos).getContentType());
        }

        static HttpResponse Response(int status, string returnType, object value, string codeHeader = null, string codeName = "code")
        {
            HttpResponse response = new HttpResponse(status, returnType);
            response.setReturnValue(value);
            response.setReturnFilePath("/tmp/out.bin");
            response.setResponseHeaders(codeHeader == null ? null : new Dictionary<string, List<string>> { { codeName, new List<string> { codeHeader } } });
            return response;
        }

        [Theory]
        [InlineData(200, "text", "hello", null, null, "hello")]
        [InlineData(200, "void", null, null, "1000200", null)]
        [InlineData(200, "byteArr", null, null, "1000200", "AQID")]
        [InlineData(200, "file", "out.bin", null, "1000200", "/tmp/out.bin")]
        [InlineData(200, "base64Mime", "QQ==", null, "1000200", "QQ==")]
        [InlineData(404, "text", "nope", null, "1000404", null)]
        [InlineData(200, "text", "hello", "1000401", "1000401", null)]
        [InlineData(200, "text", "hello", "1000401", "1000401", null, "Code")]
        [InlineData(200, "byteArr", null, "1000401", "1000401", null)]
        [InlineData(200, "text", "hello", "", null, "hello")]
        [InlineData(200, "inputStream", "中文", null, "1000200", "中文")]
        [InlineData(500, "text", "{\"code\":\"9\"}", null, "9", null)]
        public void AiConvert_ByReturnTypeAndStatus(int status, string returnType, string value, string codeHeader, string code, string data, string codeName = "code")
        {
            HttpResponse response = Response(status, returnType, returnType == "byteArr" ? (object)new byte[] { 1, 2, 3 } : returnType == "inputStream" ? Encoding.UTF8.GetBytes(value) : (object)value, codeHeader, codeName);
            if (returnType == "inputStream")
            {
                response.setResponseHeaders(new Dictionary<string, List<string>> { { HttpHeaders.CONTENT_TYPE, new List<string> { "text/plain; charset=utf-8; format=flowed" } } });
            }
            string result = HttpResponseConverter.aiConvert(response);
            if (code == null)
            {
                Assert.Equal(value, result);
                return;
            }
            JObject json = JObject.Parse(result);
            Assert.Equal(code, (string)json["code"]);
            Assert.Equal(data, (string)json["data"]);
            if (returnType == "inputStream")
            {
                Assert.Equal("text", (string)json["returnType"]);
            }
        }

        [Fact]
        public void HttpBase_RefusedConnection_GivesErrorResponse()
        {
            HttpResponse response = new HttpBase("http://127.0.0.1:" + FreePort() + "/x").sendUrl();
            Assert.Equal(500, response.getHttpStatusCode());
            Assert.Equal("1000500", (string)JObject.Parse(HttpResponseConverter.aiConvert(response))["code"]);
        }

        // What the listener gets: method and path, a header in the request's name style, and the form or body.
        [Theory]
        [InlineData("get", "GET /a?x=1", "X-Trace: t1")]
        [InlineData("lowerCase", "GET /a?x=1", "x-trace: t1")]
        [InlineData("form", "POST /a?x=1", "Content-Type: application/x-www-form-urlencoded", "a=1&b=x+y%26z")]
        [InlineData("multipart", "POST /a?x=1", "Content-Type: multipart/form-data; boundary=", "name=\"a\"\r\n\r\n1\r\n", "filename=\"up.txt\"\r\nContent-Type: application/octet-stream\r\n\r\nfile data\r\n")]
        [InlineData("body", "POST /a?x=1", "Content-Type: application/json", "\n\n{\"k\":\"中\"}")]
        public void HttpBase_SendsMethodHeadersAndContent(string kind, params string[] expected)
        {
            HttpRequest request = new HttpRequest("/a?x=1");
            request.addHeader("X-Trace", "t1");
            if (kind == "lowerCase")
            {
                request.setHeaderNameType(HttpHeaderNameTypeEnum.LOWER_CASE.getHeaderNameType());
            }
            if (kind == "form" || kind == "multipart")
            {
                request.getFormItems().Add(new TypeNameValue("a", "1"));
                request.getFormItems().Add(new TypeNameValue("b", "x y&z"));
                request.setFormItems(request.getFormItems());
            }
            if (kind == "multipart")
            {
                string file = Path.Combine(Path.GetTempPath(), "up.txt");
                File.WriteAllText(file, "file data");
                request.getFormItems().Add(new TypeNameValue(HttpFormItemTypeEnum.FILE.getHttpFormItemType(), "up", file));
            }
            if (kind == "body")
            {
                request.addHeader(HttpHeaders.CONTENT_TYPE, "application/json");
                request.setRequestBody(new TypeNameValue("requestBody", "{\"k\":\"中\"}"));
            }
            HttpResponse response = Exchange(request, 200, Encoding.UTF8.GetBytes("好"), out string seen);
            foreach (string part in expected)
            {
                Assert.Contains(part, seen);
            }
            Assert.Equal(200, response.getHttpStatusCode());
            Assert.Equal("好", response.getReturnValue());
        }

        [Theory]
        [InlineData("byteArr", 200)]
        [InlineData("file", 200)]
        [InlineData("file", 503)]
        public void HttpBase_ReturnsBytesFileOrErrorText(string returnType, int status)
        {
            byte[] reply = { 0xE5, 0xA5, 0xBD, 0x00, 0xFF };
            string file = Path.Combine(Path.GetTempPath(), "net_reply_" + status + ".bin");
            File.Delete(file);
            HttpRequest request = new HttpRequest("/r");
            request.setExpectReturnType(returnType);
            request.setReturnFilePath(file);
            HttpResponse response = Exchange(request, status, reply, out string seen);
            Assert.Equal(status, response.getHttpStatusCode());
            if (status != 200)
            {
                Assert.Equal("text", response.getReturnType());
                Assert.StartsWith("好", (string)response.getReturnValue());
                Assert.False(File.Exists(file));
            }
            else if (returnType == "file")
            {
                Assert.Equal(reply, File.ReadAllBytes(file));
                Assert.Equal(file, response.getReturnFilePath());
            }
            else
            {
                Assert.Equal(reply, (byte[])response.getReturnValue());
            }
        }

        [Fact]
        public void HttpReturnCodeUtil_LooksUpAndRendersCodes()
        {
            Assert.Same(HttpReturnCodeUtil.NOT_FOUND, HttpReturnCodeUtil.get(1000404));
            Assert.Same(HttpReturnCodeUtil.NOT_FOUND, HttpReturnCodeUtil.get("NOT_FOUND"));
            Assert.Null(HttpReturnCodeUtil.get(404));
            Assert.Equal("{\"code\":\"1000404\",\"message\":\"Not Found\",\"detail\":\"a\\\"b\",\"httpStatusCode\":404}", HttpReturnCodeUtil.NOT_FOUND.ToJsonStr("a\"b", 404));
            Assert.Equal("{\"code\":\"1000200\",\"message\":\"OK\"}", HttpReturnCodeUtil.OK.ToJsonStr());
        }

        [Theory]
        [InlineData("MD5", "hex", "900150983CD24FB0D6963F7D28E17F72")]
        [InlineData("SHA-256", "base64", "ungWv48Bz+pBQUDeXa4iI7ADYaOWF3qctBD/YfIAFa0=")]
        [InlineData("SHA-1", "hex", "A9993E364706816ABA3E25717850C26C9CD0D89D")]
        [InlineData("SHA-3", "hex", "")]
        public void HashUtil_Hashes(string algorithm, string encode, string expected)
        {
            Assert.Equal(expected, HashUtil.hash("abc", "UTF-8", algorithm, encode));
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", HashUtil.sha256("abc", null));
        }

        [Fact]
        public void StrUtil_ConvertsStrings()
        {
            Assert.True(StrUtil.toBool(" Yes ", false));
            Assert.False(StrUtil.toBool("maybe", false));
            Assert.Equal("a b&c", StrUtil.urlDecoder(StrUtil.urlEncoder("a b&c")));
            Assert.Equal("UserName", StrUtil.toClassName("user_name"));
            Assert.Equal("IdsOfIds", StrUtil.toClassName("IDsOfIDs"));
            Assert.Null(StrUtil.toUrl(""));
            Assert.Matches("^[1-9a-hjkmnp-zA-HJKMNP-Z]{8}$", StrUtil.getRand(8));
            System.Globalization.CultureInfo ui = System.Globalization.CultureInfo.CurrentUICulture;
            System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                Assert.Equal("en-US|US", StrUtil.getLocaleStr() + "|" + StrUtil.getLocaleCountryCode());
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentUICulture = ui;
            }
            Assert.Equal("ab***f", StrUtil.mask("abcdef", '*', 2, 5));
            Assert.Equal("0x0A", StrUtil.formatHexId(10, false));
            Dictionary<string, string> map = StrUtil.jsonStrToFlatMap("{\"a\":\"1\",\"b\":{\"c\":2},\"d\":[1,2]}");
            Assert.Equal("1|2|[1,2]", map["a"] + "|" + map["c"] + "|" + map["d"]);
        }

        [Fact]
        public void ByteAndHexUtil_ConvertsBytesAndHex()
        {
            Assert.Equal("0AFF", ByteAndHexUtil.toHexs(new byte[] { 0x0A, 0xFF }));
            Assert.Equal(new byte[] { 0x0A, 0xFF }, ByteAndHexUtil.toBytes("0aff"));
            Assert.Equal("中", ByteAndHexUtil.hexsToAsciiChars("E4B8AD"));
            Assert.Equal("E4B8AD", ByteAndHexUtil.asciiCharsToHexs("中"));
            Assert.Equal("0x1A", ByteAndHexUtil.formatHexId("0x0001a"));
            Assert.Equal("[0A-FF]", ByteAndHexUtil.byteArrToHexString(new byte[] { 0x0A, 0xFF }, "-"));
        }

        [Fact]
        public void PathUtil_NormalisesPaths()
        {
            Assert.Equal("a/b/c", PathUtil.toWebPath("a//b\\\\c"));
            Assert.True(PathUtil.isEqualsIgnoreCase("C:\\\\App\\\\", "c:/app"));
            Assert.Equal("a" + Path.DirectorySeparatorChar + "b", PathUtil.toOsSystemPath(" a///b "));
            Assert.Equal("a/b", PathUtil.backSlashToSlash("a\\b"));
        }

        [Fact]
        public void DeviceInfo_UserAgentAndDeviceJson()
        {
            Assert.Matches("^DosAgentPc-V1\\.00\\.007-[A-Za-z0-9-]+-PcClone-1-1\\.00\\.009$", deviceInfo.getUserAgent());
            JObject json = JObject.Parse(deviceInfo.GetdeviceInfo("SN1"));
            Assert.Matches("^[0-9a-f]{64}$", (string)json["device_id"]);
            Assert.NotEqual("", (string)json["device_model"]);
            Assert.Equal("SN1", (string)json["serial_num"]);
        }

        [Fact]
        public void FilesIni_WritesAndReadsBack()
        {
            Type ini = typeof(MainForm).Assembly.GetType("Files.FilesINI");
            object files = Activator.CreateInstance(ini, true);
            string path = Application.StartupPath + "\\net_test.ini";
            File.Delete(Path.Combine(Application.StartupPath, "net_test.ini"));
            Func<string, string, string> read = (s, k) => (string)ini.GetMethod("INIRead").Invoke(null, new object[] { s, k, path });
            Action<string, string, string> write = (s, k, v) => ini.GetMethod("INIWrite").Invoke(files, new object[] { s, k, v, path });
            Assert.Equal("", read("service", "signin"));
            write("service", "signin", "http://127.0.0.1:1/signin");
            write("setting", "lan", "中文");
            write("Service", "Signin", "http://127.0.0.1:2/signin");
            Assert.Equal("http://127.0.0.1:2/signin", read("SERVICE", "signin"));
            Assert.Equal("中文", read("setting", "lan"));
            Assert.Equal("", read("setting", "none"));
        }
    }
}
