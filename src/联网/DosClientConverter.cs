/*
 * Generates random alphanumeric strings and reads single claims out of dot-separated JWT-style
 * tokens. The two static token readers follow the same steps: take the middle segment, turn
 * base64url into standard base64 with restored padding, decode the bytes as UTF-8 JSON with
 * Json.NET, and read one claim through a dynamic object.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Runtime.InteropServices;


namespace 联网
{
    public class DosClientConverter
    {
        public string GeneratePassword(int length)
        {
            byte[] salt = new byte[16]; // Buat salt sepanjang 128 bit
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }

            // The PBKDF2 stream is seeded with a fresh random salt on each call, so repeated calls
            // give different strings; each output character then pulls one further byte from that
            // stream.
            using (var pbkdf2 = new Rfc2898DeriveBytes("password", salt, 10000))
            {
                var bytes = pbkdf2.GetBytes(32);
                var sb = new StringBuilder(length);
                for (var i = 0; i < length; i++)
                {
                    // Scales a byte of 0 to 255 onto the 62-character alphabet, so the index is
                    // always between 0 and 61: byte 128 gives floor(62*128/256) = 31, which is
                    // 'f', and byte 255 gives 61, which is '9'.
                    var index = Convert.ToInt32(Math.Floor("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789".Length * pbkdf2.GetBytes(1)[0] / 256.0));
                    sb.Append("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789"[index]);
                }
                return sb.ToString();
            }
        }
        

        private DosClientConverter()
        {

        }

        /// <summary>
        /// Returns 0 and fills jwi and exp from the payload claims named jwi and exp when the token
        /// has at least three dot-separated parts. Otherwise it returns -1 and leaves both refs
        /// unchanged. Malformed base64 makes FromBase64String throw.
        /// </summary>
        public static int getJwiFromAccessToken(string accessToken, ref string jwi, ref long exp)
        {
            string[] accessTokenArr = accessToken.Split('.');
            int retVal = -1;
            if (accessTokenArr.Length > 2) {
                string accessTokenPlatload = accessTokenArr[1];
                accessTokenPlatload = accessTokenPlatload.Replace('-', '+').Replace('_', '/');
                // Restores stripped base64 padding: a 22-character segment has remainder 2, so y
                // is 2 and '==' is appended.
                if (accessTokenPlatload.Length % 4 != 0) {
                    int x = accessTokenPlatload.Length % 4;
                    int y = 4 - x;
                    string pading = "====";
                    accessTokenPlatload = accessTokenPlatload + pading.Substring(0, y);
                }
                byte[] accessTokenPlatloadBytes = System.Convert.FromBase64String(accessTokenPlatload);
                dynamic accessTokenJsonObj = JsonConvert.DeserializeObject(Encoding.UTF8.GetString(accessTokenPlatloadBytes));
                jwi = accessTokenJsonObj.jwi;
                exp = accessTokenJsonObj.exp;
                retVal = 0;
            }
            return retVal;

        }
        
        /// <summary>
        /// Decodes the payload the same way as getJwiFromAccessToken but returns the sub claim; a
        /// token with fewer than three parts yields an empty string.
        /// </summary>
        public static string getccFromIdToken(string idToken)
        {
            string[] accessTokenArr = idToken.Split('.');
            String ccToken = String.Empty;
            if (accessTokenArr.Length > 2) {
                string accessTokenPlatload = accessTokenArr[1];
                accessTokenPlatload = accessTokenPlatload.Replace('-', '+').Replace('_', '/');
                if (accessTokenPlatload.Length % 4 != 0) {
                    int x = accessTokenPlatload.Length % 4;
                    int y = 4 - x;
                    string pading = "====";
                    accessTokenPlatload = accessTokenPlatload + pading.Substring(0, y);
                }
                byte[] accessTokenPlatloadBytes = System.Convert.FromBase64String(accessTokenPlatload);
                dynamic accessTokenJsonObj = JsonConvert.DeserializeObject(Encoding.UTF8.GetString(accessTokenPlatloadBytes));
                ccToken = accessTokenJsonObj.sub;
            }
            return ccToken;

        }

    }
}
