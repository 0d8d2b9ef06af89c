using System;
using System.Runtime.CompilerServices;

namespace 联网
{
    /// <summary>
    /// Holds HTTP status codes as named integers so replies can be compared by name rather than by
    /// bare number. The fields are public static but not readonly or const, so any code can
    /// reassign one and every later comparison in the program would see the changed value. Adding
    /// readonly or const would stop that, though const changes how callers compile against the
    /// values. The values follow the standard HTTP/1.1 status codes. HTTP_SERVER_ERROR and
    /// HTTP_INTERNAL_ERROR both equal 500, so a switch over these fields cannot list both as cases,
    /// and a reverse lookup from code to name returns either one. No constants are given for 1xx
    /// replies or for codes above 505. A reply carrying one of those codes matches none of these
    /// fields.
    /// </summary>
    public class HttpURLConnection
    {
        /// <summary>
        /// The constructor does nothing, and every field is static. An instance therefore carries
        /// no state, and code reads the values through the class name, for example
        /// HttpURLConnection.HTTP_OK.
        /// </summary>
        public HttpURLConnection()
        {
        }
        /// <summary>
        /// HTTP/1.1 200 OK
        /// </summary>
        public static int HTTP_OK = 200;
        /// <summary>
        /// HTTP/1.1 201 Created
        /// </summary>
        public static int HTTP_CREATED = 201;
        /// <summary>
        /// HTTP/1.1 202 Accepted
        /// </summary>
        public static int HTTP_ACCEPTED = 202;
        /// <summary>
        /// HTTP/1.1 203 Non-Authoritative Information
        /// </summary>
        public static int HTTP_NOT_AUTHORITATIVE = 203;
        /// <summary>
        /// HTTP/1.1 204 No Content
        /// </summary>
        public static int HTTP_NO_CONTENT = 204;
        /// <summary>
        /// HTTP/1.1 205 Reset Content
        /// </summary>
        public static int HTTP_RESET = 205;
        /// <summary>
        /// HTTP/1.1 206 Partial Content
        /// </summary>
        public static int HTTP_PARTIAL = 206;
        /// <summary>
        /// HTTP/1.1 300 Multiple Choices
        /// </summary>
        public static int HTTP_MULT_CHOICE = 300;
        /// <summary>
        /// HTTP/1.1 301 Moved Permanently
        /// </summary>
        public static int HTTP_MOVED_PERM = 301;
        /// <summary>
        /// HTTP/1.1 302 Found
        /// </summary>
        public static int HTTP_MOVED_TEMP = 302;
        /// <summary>
        /// HTTP/1.1 303 See Other
        /// </summary>
        public static int HTTP_SEE_OTHER = 303;
        /// <summary>
        /// HTTP/1.1 304 Not Modified
        /// </summary>
        public static int HTTP_NOT_MODIFIED = 304;
        /// <summary>
        /// HTTP/1.1 305 Use Proxy
        /// </summary>
        public static int HTTP_USE_PROXY = 305;
        /// <summary>
        /// HTTP/1.1 400 Bad Request
        /// </summary>
        public static int HTTP_BAD_REQUEST = 400;
        /// <summary>
        /// HTTP/1.1 401 Unauthorized
        /// </summary>
        public static int HTTP_UNAUTHORIZED = 401;
        /// <summary>
        /// HTTP/1.1 402 Payment Required
        /// </summary>
        public static int HTTP_PAYMENT_REQUIRED = 402;
        /// <summary>
        /// HTTP/1.1 403 Forbidden
        /// </summary>
        public static int HTTP_FORBIDDEN = 403;
        /// <summary>
        /// HTTP/1.1 404 Not Found
        /// </summary>
        public static int HTTP_NOT_FOUND = 404;
        /// <summary>
        /// HTTP/1.1 405 Method Not Allowed
        /// </summary>
        public static int HTTP_BAD_METHOD = 405;
        /// <summary>
        /// HTTP/1.1 406 Not Acceptable
        /// </summary>
        public static int HTTP_NOT_ACCEPTABLE = 406;
        /// <summary>
        /// HTTP/1.1 407 Proxy Authentication Required
        /// </summary>
        public static int HTTP_PROXY_AUTH = 407;
        /// <summary>
        /// HTTP/1.1 408 Request Time-Out
        /// </summary>
        public static int HTTP_CLIENT_TIMEOUT = 408;
        /// <summary>
        /// HTTP/1.1 409 Conflict
        /// </summary>
        public static int HTTP_CONFLICT = 409;
        /// <summary>
        /// HTTP/1.1 410 Gone
        /// </summary>
        public static int HTTP_GONE = 410;
        /// <summary>
        /// HTTP/1.1 411 Length Required
        /// </summary>
        public static int HTTP_LENGTH_REQUIRED = 411;
        /// <summary>
        /// HTTP/1.1 412 Precondition Failed
        /// </summary>
        public static int HTTP_PRECON_FAILED = 412;
        /// <summary>
        /// HTTP/1.1 413 Request Entity Too Large
        /// </summary>
        public static int HTTP_ENTITY_TOO_LARGE = 413;
        /// <summary>
        /// HTTP/1.1 414 Request-URI Too Large
        /// </summary>
        public static int HTTP_REQ_TOO_LONG = 414;
        /// <summary>
        /// HTTP/1.1 415 Unsupported Media Type
        /// </summary>
        public static int HTTP_UNSUPPORTED_TYPE = 415;
        /// <summary>
        /// HTTP/1.1 500 Internal Server Error
        /// </summary>
        public static int HTTP_SERVER_ERROR = 500;
        /// <summary>
        /// HTTP/1.1 500 Internal Server Error
        /// </summary>
        public static int HTTP_INTERNAL_ERROR = 500;
        /// <summary>
        /// HTTP/1.1 501 Not Implemented
        /// </summary>
        public static int HTTP_NOT_IMPLEMENTED = 501;
        /// <summary>
        /// HTTP/1.1 502 Bad Gateway
        /// </summary>
        public static int HTTP_BAD_GATEWAY = 502;
        /// <summary>
        /// HTTP/1.1 503 Service Unavailable
        /// </summary>
        public static int HTTP_UNAVAILABLE = 503;
        /// <summary>
        /// HTTP/1.1 504 Gateway Timeout
        /// </summary>
        public static int HTTP_GATEWAY_TIMEOUT = 504;
        /// <summary>
        /// HTTP/1.1 505 HTTP Version Not Supported
        /// </summary>
        public static int HTTP_VERSION = 505;
    }
}
