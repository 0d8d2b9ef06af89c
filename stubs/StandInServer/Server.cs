// Stand-in for the maker's online services, which cannot be had here: the OIDC-like sign-in
// service (/signin/...), the licence service (/licence/..., refuses every check), the diagnostic
// (DOS) service (/diagnostic/..., answers each request with what it got) and the shop page
// (/shop/<lan>). One HttpListener on 127.0.0.1; the accounts come from accounts.json beside this
// program. Tokens are JWT-shaped (HS256 with a key derived from the stand-in's fixed secret), so
// tokens it issued stay valid across its restarts until they expire.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class Server
    {
        static HttpListener listener;
        static byte[] key;
        static JArray accounts;
        static long counter;

        public static void Main(string[] args)
        {
            Start(args.Length > 0 ? args[0] : "http://127.0.0.1:18080/");
            Console.WriteLine("StandInServer listening on " + (args.Length > 0 ? args[0] : "http://127.0.0.1:18080/"));
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Start(string prefix)
        {
            if (new Uri(prefix).Host != "127.0.0.1")
            {
                throw new ArgumentException("127.0.0.1 only: " + prefix);
            }
            accounts = JArray.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Server).Assembly.Location), "accounts.json")));
            key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("StandInServer signing secret"));
            HttpListener l = listener = new HttpListener();
            l.Prefixes.Add(prefix);
            l.Start();
            new Thread(() =>
            {
                while (l.IsListening)
                {
                    try
                    {
                        HttpListenerContext ctx = l.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                    }
                    catch (Exception)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
        }

        public static void Stop()
        {
            listener.Close();
        }

        static void Handle(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            string path = req.Url.AbsolutePath;
            string body = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd();
            NameValueCollection form = (req.ContentType ?? "").Contains("x-www-form-urlencoded") ? HttpUtility.ParseQueryString(body) : new NameValueCollection();
            string bearer = (req.Headers["Authorization"] ?? "").Replace("Bearer ", "").Trim();
            int status = 200;
            string type = "application/json; charset=utf-8";
            string text = null;
            try
            {
                JObject reply;
                if (path == "/signin/token")
                {
                    reply = SignIn(form, ref status);
                }
                else if (path == "/signin/account")
                {
                    JObject acc = Find("serial", req.QueryString["sn"]);
                    reply = new JObject { ["account"] = acc == null ? null : Mask((string)acc["account"]), ["email"] = acc == null ? null : Mask((string)acc["email"]) };
                }
                else if (path == "/licence/products" && Verify(bearer, "access") != null)
                {
                    reply = new JObject { ["code"] = 1, ["message"] = "not registered" };
                }
                else if (path == "/licence/products")
                {
                    status = 401;
                    reply = new JObject { ["code"] = 2, ["message"] = "invalid token" };
                }
                else if (path == "/licence/activate")
                {
                    status = 403;
                    reply = new JObject { ["code"] = 3, ["message"] = "activation code refused" };
                }
                else if (path == "/licence/validds")
                {
                    status = 403;
                    reply = new JObject { ["code"] = 4, ["message"] = "device not validated" };
                }
                else if (path.StartsWith("/diagnostic/"))
                {
                    reply = Echo(req, body, form);
                }
                else if (path.StartsWith("/shop/"))
                {
                    reply = null;
                    string lan = path.Substring(6).Trim('/');
                    string name = lan == "zh" ? "中文" : (lan == "ar" ? "العربية" : (lan == "en" ? "English" : lan));
                    type = "text/html; charset=utf-8";
                    text = "<html><head><title>Shop</title></head><body><h1>Shop: " + HttpUtility.HtmlEncode(name) + "</h1><p>lan=" + HttpUtility.HtmlEncode(lan) + "</p></body></html>";
                }
                else
                {
                    status = 404;
                    reply = new JObject { ["error"] = "not found: " + path };
                }
                text = reply == null ? text : reply.ToString(Formatting.None);
            }
            catch (Exception e)
            {
                status = 500;
                text = new JObject { ["error"] = e.Message }.ToString(Formatting.None);
            }
            Write(ctx, status, type, text);
        }

        static void Write(HttpListenerContext ctx, int status, string type, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        // grant_type=password (username, password, sn: all must match one account) or
        // grant_type=refresh_token (refresh_token issued by this stand-in, unexpired, for this sn).
        static JObject SignIn(NameValueCollection form, ref int status)
        {
            JObject acc = null;
            if (form["grant_type"] == "password")
            {
                acc = accounts.Children<JObject>().FirstOrDefault(a => (string)a["account"] == form["username"] && (string)a["password"] == form["password"] && (string)a["serial"] == form["sn"]);
            }
            else if (form["grant_type"] == "refresh_token")
            {
                JObject payload = Verify(form["refresh_token"], "refresh");
                if (payload != null && (string)payload["sn"] == form["sn"])
                {
                    acc = Find("account", (string)payload["sub"]);
                }
            }
            if (acc == null)
            {
                status = 401;
                return new JObject { ["error"] = "invalid_grant" };
            }
            string sn = form["sn"];
            string account = (string)acc["account"];
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            string cc = "CC" + Hash(account).Substring(0, 10).ToUpper();
            string jti = Hash(account + "|" + sn + "|" + DateTime.UtcNow.Ticks + "|" + Interlocked.Increment(ref counter));
            return new JObject
            {
                // the program reads the token id as "jwi" and the id token's cc as "sub"
                ["access_token"] = Sign(new JObject { ["typ"] = "access", ["jti"] = jti, ["jwi"] = jti, ["cc"] = cc, ["sn"] = sn, ["iat"] = now, ["exp"] = now + 3600 }),
                ["id_token"] = Sign(new JObject { ["typ"] = "id", ["sub"] = cc, ["cc"] = cc, ["email"] = acc["email"], ["iat"] = now, ["exp"] = now + 3600 }),
                ["refresh_token"] = Sign(new JObject { ["typ"] = "refresh", ["jti"] = Hash(jti), ["sub"] = account, ["sn"] = sn, ["iat"] = now, ["exp"] = now + 30 * 86400 }),
                ["cc_token"] = Hash(cc + "|" + jti),
                ["token_type"] = "Bearer",
                ["expires_in"] = 3600
            };
        }

        static JObject Echo(HttpListenerRequest req, string body, NameValueCollection form)
        {
            JObject query = new JObject();
            foreach (string k in req.QueryString.AllKeys.Where(k => k != null))
            {
                query[k] = req.QueryString[k];
            }
            JObject headers = new JObject();
            foreach (string k in req.Headers.AllKeys)
            {
                headers[k] = req.Headers[k];
            }
            JObject reply = new JObject { ["method"] = req.HttpMethod, ["path"] = req.Url.AbsolutePath, ["query"] = query, ["headers"] = headers, ["body"] = body };
            if (form.Count > 0)
            {
                JObject fields = new JObject();
                foreach (string k in form.AllKeys.Where(k => k != null))
                {
                    fields[k] = form[k];
                }
                reply["form"] = fields;
            }
            return reply;
        }

        static JObject Find(string field, string value)
        {
            return accounts.Children<JObject>().FirstOrDefault(a => value != null && (string)a[field] == value);
        }

        // demo@example.com -> d**o@e*****e.com
        static string Mask(string s)
        {
            int at = s.IndexOf('@');
            if (at < 0)
            {
                return MaskPart(s);
            }
            string domain = s.Substring(at + 1);
            int dot = domain.LastIndexOf('.');
            return MaskPart(s.Substring(0, at)) + "@" + (dot > 0 ? MaskPart(domain.Substring(0, dot)) + domain.Substring(dot) : MaskPart(domain));
        }

        static string MaskPart(string p)
        {
            return p.Length <= 2 ? p : p[0] + new string('*', p.Length - 2) + p[p.Length - 1];
        }

        static string Hash(string s)
        {
            return string.Concat(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
        }

        static string B64(byte[] b)
        {
            return Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        static string Sign(JObject payload)
        {
            string header = B64(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"));
            string body = B64(Encoding.UTF8.GetBytes(payload.ToString(Formatting.None)));
            return header + "." + body + "." + Sign(header, body);
        }

        // The payload of a token this stand-in signed, of the given typ and not expired; else null.
        static JObject Verify(string token, string typ)
        {
            string[] parts = (token ?? "").Split('.');
            if (parts.Length != 3 || Sign(parts[0], parts[1]) != parts[2])
            {
                return null;
            }
            string p = parts[1].Replace('-', '+').Replace('_', '/');
            JObject payload = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(p + new string('=', (4 - p.Length % 4) % 4))));
            return ((string)payload["typ"] == typ && (long)payload["exp"] > DateTimeOffset.UtcNow.ToUnixTimeSeconds()) ? payload : null;
        }

        static string Sign(string header, string payload)
        {
            return B64(new HMACSHA256(key).ComputeHash(Encoding.UTF8.GetBytes(header + "." + payload)));
        }
    }
}
