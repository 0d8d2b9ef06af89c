using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace 联网
{
    /// <summary>
    /// Sends one HttpRequest with HttpWebRequest and returns what came back as an HttpResponse. A
    /// request that gets no HTTP answer (refused, unknown host, timeout) gives the default status
    /// 500 with the error message as text; an HTTP error status keeps its status and text body.
    /// </summary>
    public class HttpBase
    {
        private HttpRequest httpRequest;

        public HttpBase(String url) : this(new HttpRequest(url))
        {
        }

        public HttpBase(HttpRequest httpRequest)
        {
            this.httpRequest = httpRequest;
        }

        public HttpResponse sendUrl()
        {
            HttpResponse httpResponse = new HttpResponse(HttpURLConnection.HTTP_INTERNAL_ERROR);
            HttpWebResponse webResponse;
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(httpRequest.getUrl());
                webRequest.Method = httpRequest.getMethod();
                if (httpRequest.getConnectTimeout() > 0)
                {
                    webRequest.Timeout = httpRequest.getConnectTimeout();
                }
                if (httpRequest.getReadTimeout() > 0)
                {
                    webRequest.ReadWriteTimeout = httpRequest.getReadTimeout();
                }
                webRequest.AllowAutoRedirect = httpRequest.isRedirectsEnabled();
                webRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                HttpHeaderNameTypeEnum headerNameType = HttpHeaderNameTypeEnum.toHttpHeaderNameTypeEnum(httpRequest.getHeaderNameType(), HttpHeaderNameTypeEnum.ORIGINAL);
                foreach (KeyValuePair<string, List<string>> header in HttpHeaderUtil.toHeaderNameAndValueListMap(httpRequest.getHeaders(), headerNameType))
                {
                    foreach (string value in header.Value)
                    {
                        addHeader(webRequest, header.Key, value);
                    }
                }
                byte[] content = getContent(webRequest);
                if (content != null)
                {
                    using (Stream stream = webRequest.GetRequestStream())
                    {
                        stream.Write(content, 0, content.Length);
                    }
                }
                try
                {
                    webResponse = (HttpWebResponse)webRequest.GetResponse();
                }
                catch (WebException e) when (e.Response is HttpWebResponse)
                {
                    webResponse = (HttpWebResponse)e.Response;
                }
                using (webResponse)
                {
                    readResponse(webResponse, httpResponse);
                }
            }
            catch (Exception e)
            {
                httpResponse = new HttpResponse(HttpURLConnection.HTTP_INTERNAL_ERROR);
                httpResponse.setReturnValue(e.Message);
            }
            return httpResponse;
        }

        /// <summary>
        /// Headers that HttpWebRequest keeps for itself are set through their properties; the
        /// other restricted ones (Content-Length, Connection, Host...) are left to it.
        /// </summary>
        private static void addHeader(HttpWebRequest webRequest, string name, string value)
        {
            switch (name.ToLower())
            {
                case "content-type":
                    webRequest.ContentType = value;
                    break;
                case "user-agent":
                    webRequest.UserAgent = value;
                    break;
                case "accept":
                    webRequest.Accept = value;
                    break;
                case "referer":
                    webRequest.Referer = value;
                    break;
                default:
                    if (!WebHeaderCollection.IsRestricted(name))
                    {
                        webRequest.Headers.Add(name, value);
                    }
                    break;
            }
        }

        /// <summary>
        /// Form items go url-encoded, or as multipart when a FILE item is present or the content
        /// type asks for it; without form items the request body is sent. Null means no content.
        /// </summary>
        private byte[] getContent(HttpWebRequest webRequest)
        {
            List<TypeNameValue> formItems = httpRequest.getFormItems();
            TypeNameValue requestBody = httpRequest.getRequestBody();
            if (formItems != null && formItems.Count > 0)
            {
                bool multipart = HttpFormEnctypeEnum.MULTIPART.getMime().Equals(HttpHeaderUtil.getContentTypeMime(httpRequest.getContentType()));
                foreach (TypeNameValue item in formItems)
                {
                    multipart |= isFile(item);
                }
                if (multipart)
                {
                    return getMultipartContent(webRequest, formItems);
                }
                StringBuilder sb = new StringBuilder();
                foreach (TypeNameValue item in formItems)
                {
                    if (item.getValue() != null)
                    {
                        sb.Append(sb.Length > 0 ? "&" : "").Append(StrUtil.urlEncoder(item.getName())).Append('=').Append(StrUtil.urlEncoder(item.getValue()));
                    }
                }
                webRequest.ContentType = httpRequest.getContentType();
                return StrUtil.UTF_8.GetBytes(sb.ToString());
            }
            if (requestBody != null && requestBody.getValue() != null)
            {
                webRequest.ContentType = httpRequest.getContentType();
                if (HttpReturnTypeEnum.BYTE_ARR.getHttpReturnType().Equals(requestBody.getType(), StringComparison.OrdinalIgnoreCase))
                {
                    // base64 in either alphabet, padding optional
                    String base64 = requestBody.getValue().Trim().Replace('-', '+').Replace('_', '/');
                    return Convert.FromBase64String(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '='));
                }
                return StrUtil.UTF_8.GetBytes(requestBody.getValue());
            }
            return null;
        }

        private static bool isFile(TypeNameValue item)
        {
            return HttpFormItemTypeEnum.FILE.getHttpFormItemType().Equals(item.getType(), StringComparison.OrdinalIgnoreCase);
        }

        private static byte[] getMultipartContent(HttpWebRequest webRequest, List<TypeNameValue> formItems)
        {
            string boundary = "----" + Guid.NewGuid().ToString("N");
            webRequest.ContentType = HttpFormEnctypeEnum.MULTIPART.getMime() + "; boundary=" + boundary;
            using (MemoryStream content = new MemoryStream())
            {
                foreach (TypeNameValue item in formItems)
                {
                    if (item.getValue() == null)
                    {
                        continue;
                    }
                    string head = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + item.getName() + "\"";
                    if (isFile(item))
                    {
                        head += "; filename=\"" + Path.GetFileName(item.getValue()) + "\"\r\nContent-Type: application/octet-stream";
                    }
                    write(content, StrUtil.UTF_8.GetBytes(head + "\r\n\r\n"));
                    write(content, isFile(item) ? File.ReadAllBytes(item.getValue()) : StrUtil.UTF_8.GetBytes(item.getValue()));
                    write(content, StrUtil.UTF_8.GetBytes("\r\n"));
                }
                write(content, StrUtil.UTF_8.GetBytes("--" + boundary + "--\r\n"));
                return content.ToArray();
            }
        }

        private static void write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Stores status, headers and body in the expected return type (text when unknown, and
        /// always text for a status outside 2xx).
        /// </summary>
        private void readResponse(HttpWebResponse webResponse, HttpResponse httpResponse)
        {
            int httpStatusCode = (int)webResponse.StatusCode;
            httpResponse.setHttpStatusCode(httpStatusCode);
            Dictionary<string, List<string>> responseHeaders = new Dictionary<string, List<string>>();
            foreach (string name in webResponse.Headers.AllKeys)
            {
                responseHeaders[name] = new List<string>(webResponse.Headers.GetValues(name));
            }
            httpResponse.setResponseHeaders(responseHeaders);
            httpResponse.setContentEncoding(webResponse.ContentEncoding);
            httpResponse.setContentLengthLong(webResponse.ContentLength);

            HttpReturnTypeEnum returnType = HttpReturnTypeEnum.toHttpReturnTypeEnum(httpRequest.getExpectReturnType());
            if (returnType == null || httpStatusCode < HttpURLConnection.HTTP_OK || httpStatusCode >= HttpURLConnection.HTTP_MULT_CHOICE)
            {
                returnType = HttpReturnTypeEnum.TEXT;
            }
            httpResponse.setReturnType(returnType.getHttpReturnType());

            byte[] bytes;
            using (Stream stream = webResponse.GetResponseStream())
            using (MemoryStream memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                bytes = memoryStream.ToArray();
            }
            if (returnType == HttpReturnTypeEnum.FILE)
            {
                String returnFilePath = httpRequest.getReturnFilePath();
                String directory = Path.GetDirectoryName(Path.GetFullPath(returnFilePath));
                Directory.CreateDirectory(directory);
                File.WriteAllBytes(returnFilePath, bytes);
                httpResponse.setReturnFilePath(returnFilePath);
                httpResponse.setReturnValue(Path.GetFileName(returnFilePath));
            }
            else if (returnType == HttpReturnTypeEnum.BYTE_ARR || returnType == HttpReturnTypeEnum.INPUT_STREAM)
            {
                httpResponse.setReturnValue(bytes);
            }
            else if (returnType == HttpReturnTypeEnum.BASE64_URL)
            {
                httpResponse.setReturnValue(Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_'));
            }
            else if (returnType == HttpReturnTypeEnum.BASE64_MIME)
            {
                httpResponse.setReturnValue(Convert.ToBase64String(bytes, Base64FormattingOptions.InsertLineBreaks));
            }
            else if (returnType != HttpReturnTypeEnum.VOID)
            {
                Encoding charset = StrUtil.getCharset(HttpHeaderUtil.getCharset(webResponse.ContentType));
                httpResponse.setReturnValue(StrUtil.bytesToStr(bytes, charset));
            }
        }
    }
}
