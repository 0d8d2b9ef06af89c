/*
 * Saves a set of session values held on MainForm to key/fc.dat under the application folder, and
 * loads them back. saveConfig builds a JSON object from MainForm's getters, DES-encrypts it to
 * Base64 and appends an 8-character SHA-256 check, then writes the file. getConfig reverses this:
 * it splits off the check, recomputes it and, only on a match, decrypts the JSON and pushes each
 * known property back through MainForm's setters. Both directions share one static DES instance
 * whose key and IV are set in the static constructor, so only text written by saveConfig decrypts
 * in getConfig.
 */
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

/// <summary>
/// 配置类
/// </summary>
namespace 防盗编程器.dos
{
    public class DosConfigUtil
    {
 

        /// <summary>
        /// One provider serves both encrypText and decrypText, and each call creates its own
        /// encryptor or decryptor from it.
        /// </summary>
        static DESCryptoServiceProvider des;
       

        static DosConfigUtil()
        {                 
            //使用DESCryptoServiceProvider类
              des = new DESCryptoServiceProvider();                  
              // DES needs an 8-byte key and an 8-byte IV; assigning any other length makes the Key
              // or IV setter throw when the type is first used.
              byte[] key = System.Text.Encoding.Default.GetBytes("KEY8BYTE");
              byte[] iv = System.Text.Encoding.Default.GetBytes("IV8BYTES");
              des.Key = key;
              des.IV = iv;
             


        }


        public static string encrypText(string text)
        {


                     // The same Encoding.Default is used when decrypText rebuilds the string, so
                     // text round-trips only for characters that encoding can represent.
                     byte[] inputByteArray = Encoding.Default.GetBytes(text);
                     //实例化内存流对象
                     MemoryStream ms = new MemoryStream();
                     //使用内存流实例化真实流（CryptoStream）对象
                     CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
                     cs.Write(inputByteArray, 0, inputByteArray.Length);
                     // Without this call the padded last block would never reach ms. With the
                     // default CBC mode and PKCS7 padding, 5 input bytes become 8 cipher bytes,
                     // which is 12 Base64 characters.
                     cs.FlushFinalBlock();
                     return Convert.ToBase64String(ms.ToArray());
               
         

        }

        public static string decrypText(string text)
        {
            // Input that is not valid Base64 throws a FormatException here.
            var data = Convert.FromBase64String(text);
            var ms = new MemoryStream();
            var cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);

            cs.Write(data, 0, data.Length);
            // Removes the padding; a wrong key or corrupted data makes this throw a
            // CryptographicException.
            cs.FlushFinalBlock();

            byte[] result = ms.ToArray();
            return Encoding.Default.GetString(result);
        }
        public static int saveConfig()
        {
            //界面扔到配置文件的东西

            string url = encrypText(activation.getUrlData());         
            // The url value is already ciphertext, so the whole object encrypted below holds it
            // encrypted twice.
            JObject joConfig = new JObject(
            new JProperty("url", url),           
            new JProperty("accessId", MainForm.accessIdAndSignKeyInfo.getAccessId()),
            new JProperty("accessToken", MainForm.accessIdAndSignKeyInfo.getAccssToken()),
            new JProperty("refresh_token", MainForm.curRefreshToken),           
            new JProperty("token", MainForm.accessIdAndSignKeyInfo.getCcToken()),
            new JProperty("jwi", MainForm.accessIdAndSignKeyInfo.getJwi()),
            new JProperty("exp", MainForm.accessIdAndSignKeyInfo.getExp()),
            new JProperty("timeStamp", MainForm.accessIdAndSignKeyInfo.getTimeStamp()),
            new JProperty("vciSn", MainForm.accessIdAndSignKeyInfo.getSerialNum())
            );

            string encryptedConfig = encrypText(joConfig.ToString());
            // The check is the first 8 lowercase hex characters of the hash of ciphertext plus
            // salt, appended with no separator; getConfig relies on that fixed length of 8.
            string encryConfigCheckSum = encryptedConfig + getSha256str(encryptedConfig + activation.DEVICE_ID_SALT).Substring(0, 8);
            string configPath = Path.Combine(                Application.StartupPath,            "key",            "fc.dat" );
            // This call sits outside the try, so an exception here reaches the caller instead of
            // becoming -1.
            Directory.CreateDirectory(Path.GetDirectoryName(configPath));
            try
            {
                // Any write failure returns -1, and success returns 0.
                File.WriteAllText(configPath, encryConfigCheckSum);
            }
            catch (Exception e)
            {
                return -1;
            }

            return 0;

        }

        public static int getConfig()
        {
            string szRead = "";
            string configPath = Path.Combine(Application.StartupPath, "key","fc.dat");
            Directory.CreateDirectory(Path.GetDirectoryName(configPath));
            try
            {
                // A missing or unreadable file is caught here and leaves szRead empty.
                szRead = File.ReadAllText(configPath);
            }
            catch (Exception e)
            {


            }
            // Content of 8 characters or fewer cannot hold both data and check, so the method
            // returns without changing any state.
            if (szRead.Length <= 8)
            {
                return 0;
            }
            //后8位校验
            string szConfig = szRead.Substring(0, szRead.Length - 8);
            // For a 52-character file, szConfig is the first 44 characters and the check is the
            // last 8.
            string encryConfigCheckSum = szRead.Substring(szRead.Length - 8);

            // getSha256str always yields 64 hex characters, so the Substring is in range; on a
            // mismatch nothing is decrypted or applied.
            if (encryConfigCheckSum != getSha256str(szConfig + activation.DEVICE_ID_SALT).Substring(0, 8))
            {
                return 0;
            }

            dynamic joConfig = JsonConvert.DeserializeObject<object>(decrypText(szConfig));

            // Each child is a property with a Name and a Value; names not matched below are
            // ignored, and names absent from the file leave the current values unchanged.
            foreach (var item in joConfig.Children())
            {

                string szName = item.Name.ToString();
                // For a string value, ToString gives the raw text without JSON quotes.
                string szValue = item.Value.ToString();
                //这几个是如果有变化的界面字段
                if (szName == "url")
                {
                    JsonConvert.DeserializeObject(decrypText(szValue));
                }
                else if (szName == "accessId")
                {
                    MainForm.accessIdAndSignKeyInfo.setAccessId(szValue);
                }
                else if (szName == "accessToken")
                {
                    MainForm.accessIdAndSignKeyInfo.setAccessToken(szValue);
                }
                else if (szName == "refresh_token")
                {
                    // The refresh token is written straight to a static field, not through a
                    // setter.
                    MainForm.curRefreshToken = szValue;
                }

                else if (szName == "token")
                {
                    MainForm.accessIdAndSignKeyInfo.setCcToken(szValue);
                }
                else if (szName == "jwi")
                {
                    MainForm.accessIdAndSignKeyInfo.setJwi(szValue);
                }
                else if (szName == "exp")
                {
                    // exp is parsed back to an int; a value that is not numeric throws a
                    // FormatException here.
                    MainForm.accessIdAndSignKeyInfo.setExp(Convert.ToInt32(szValue));
                }
                else if (szName == "timeStamp")
                {
                    MainForm.accessIdAndSignKeyInfo.setTimeStamp(szValue);
                }
                else if (szName == "vciSn")
                {
                    MainForm.accessIdAndSignKeyInfo.setSerialNum(szValue);
                }
                
                
            }

            return 0;
        }

        /**
        * sha256摘要
        * @param hash         输入字符串
        * @return             十六进制字符串
        */
        public static string getSha256str(string hash)
        {
            // The input is hashed as UTF-8, and the 32-byte digest becomes 64 hex characters
            // below.
            SHA256 sha256Hash = SHA256.Create();
            //将输入字符串转换为字节数组并计算哈希数据  
            byte[] data = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(hash));

            //创建一个StringBuilder来收集字节并创建字符串    
            StringBuilder sBuilder = new StringBuilder();

            //循环遍历哈希数据的每一个字节并格式化为十六进制字符串    
            for (int i = 0; i < data.Length; i++)
            {
                // Each byte gives two lowercase digits, so 10 becomes "0a".
                sBuilder.Append(data[i].ToString("x2"));
            }

            //返回十六进制字符串 
            return sBuilder.ToString();

        }
    }
}
