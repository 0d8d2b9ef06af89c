using System;

namespace com.smartdevices.dos.http.bean
{
    /// <summary>
    /// The parts of an absolute URL: protocol, host, port (80 or 443 when absent), path ("" when
    /// absent) and query (without '?', null when absent).
    /// </summary>
    public class BaseUrlInfo
    {
        private String urlProtocol;
        private String urlHost;
        private int urlPort;
        private String urlPath = "";
        private String urlQuery;

        public BaseUrlInfo(String url)
        {
            int index = url.IndexOf("://");
            urlProtocol = url.Substring(0, index);
            String rest = url.Substring(index + 3);
            index = rest.IndexOf('?');
            if (index >= 0)
            {
                urlQuery = rest.Substring(index + 1);
                rest = rest.Substring(0, index);
            }
            index = rest.IndexOf('/');
            if (index >= 0)
            {
                urlPath = rest.Substring(index);
                rest = rest.Substring(0, index);
            }
            index = rest.LastIndexOf(':');
            if (index > rest.LastIndexOf(']'))
            {
                urlPort = Convert.ToInt32(rest.Substring(index + 1), 10);
                rest = rest.Substring(0, index);
            }
            else
            {
                urlPort = "https".Equals(urlProtocol, StringComparison.OrdinalIgnoreCase) ? 443 : 80;
            }
            urlHost = rest;
        }

        public String getUrlProtocol()
        {
            return urlProtocol;
        }

        public String getUrlHost()
        {
            return urlHost;
        }

        public int getUrlPort()
        {
            return urlPort;
        }

        public String getUrlPath()
        {
            return urlPath;
        }

        public String getUrlQuery()
        {
            return urlQuery;
        }
    }
}
