/*
 * Holds the credential strings used for networked requests: access id, signing key, several
 * tokens, an expiry in seconds, a serial number and a timestamp. Two field pairs are kept equal.
 * Every constructor and setter that writes accessId also writes cc, and the reverse. The same
 * holds for signKey and jwi. Most setters ignore null and keep the previous value; setExp and
 * setTimeStamp store whatever they get. getToken is the only getter with a side effect: near
 * expiry, it calls MainForm.getNewcc() before returning the token.
 */
using System;
using 防盗编程器;

namespace 联网
{
    /**
 * 授权码和签名密钥信息类
 */
    public class AccessIdAndSignKeyInfo
    {
        /// <summary>
        /// The expiry is in whole seconds since the Unix epoch, the unit getToken compares it in.
        /// Zero means no expiry is known and turns off the refresh check.
        /// </summary>
        private long exp = 0;
        private string accessId = "";
        private string signKeyType = "";
        private string signKey = "";
        private string token = "";
        private string ccToken = ""; // CC_TOKEN;
        private string authorizationValuePrefix = "";
        private string cc = "";//CC
        private string accessToken = ""; //API请求令牌
        private string idToken = ""; //JWT令牌
        private string serialNo = ""; //vciSN
        private string jwi = "";//JWT令牌 jwi
        private string timeStamp = "";  //当前时间戳

        public AccessIdAndSignKeyInfo()
        {
        }

        /// <summary>
        /// Null arguments leave the empty-string defaults in place, so the getters never return
        /// null for these fields.
        /// </summary>
        public AccessIdAndSignKeyInfo(string accessId, string signKey)
            : this()
        {
            if (accessId != null)
            {
                this.accessId = accessId;
                this.cc = accessId;
            }
            if (signKey != null)
            {
                this.signKey = signKey;
                this.jwi = signKey;
            }
        }

        /// <summary>
        /// Each argument is checked separately, so a null in one position does not stop the others
        /// from being stored.
        /// </summary>
        public AccessIdAndSignKeyInfo(string accessId, string signKeyType, string signKey, string token, string authorizationValuePrefix)
            : this()
        {
            if (accessId != null)
            {
                this.accessId = accessId;
                this.cc = accessId;
            }
            if (signKey != null)
            {
                this.signKey = signKey;
                this.jwi = signKey;
            }
            if (signKeyType != null)
            {
                this.signKeyType = signKeyType;
            }
            if (token != null)
            {
                this.token = token;
            }
            if (authorizationValuePrefix != null)
            {
                this.authorizationValuePrefix = authorizationValuePrefix;
            }
        }

        public string getAccessId()
        {
            return accessId;
        }

        public void setAccessId(string accessId)
        {
            if (accessId != null)
            {
                this.accessId = accessId;
                this.cc = accessId;
            }
        }

        public string getCC()
        {
            return cc;
        }

        /// <summary>
        /// Writing accessId too keeps the accessId/cc pair identical whichever setter is used.
        /// </summary>
        public void setCC(string cc)
        {
            if (cc != null)
            {
                this.cc = cc;
                this.accessId = cc;
            }
        }


        public string getSignKeyType()
        {
            return signKeyType;
        }

        public void setSignKeyType(string signKeyType)
        {
            if (signKeyType != null)
            {
                this.signKeyType = signKeyType;
            }
        }

        public string getSignKey()
        {
            return signKey;
        }

        public void setSignKey(string signKey)
        {
            if (signKey != null)
            {
                this.signKey = signKey;
                this.jwi = signKey;
            }
        }
        public string getJwi()
        {
            return jwi;
        }

        /// <summary>
        /// This mirrors setSignKey, so signKey and jwi stay identical.
        /// </summary>
        public void setJwi(string jwi)
        {
            if (jwi != null)
            {
                this.jwi = jwi;
                this.signKey = jwi;
            }
        }
        public string getToken()
        {
            long curUtcSecond;

            DateTime localDate;
            localDate = DateTime.Now.ToUniversalTime();
            // 621355968000000000 is the tick count of 1970-01-01 UTC. A tick is 100 ns, so
            // dividing by 10,000,000 gives Unix seconds. For example, 60 seconds of ticks past
            // that mark gives 60.
            curUtcSecond = (localDate.Ticks - 621355968000000000L) / 10000000L;

            // The refresh fires when fewer than 60 seconds remain, or when the expiry has already
            // passed. For example, exp 1000 and now 950 gives 50, which triggers it. The token
            // field is read only after the call returns.
            if ((this.exp - curUtcSecond) < 60 && exp != 0)
            {
                MainForm.getNewcc();
            }

            return token;
        }

        public void setToken(string token)
        {
            if (token != null)
            {
                this.token = token;
            }
        }

        public string getCcToken()
        {
            return ccToken;
        }

        public void setCcToken(string ccToken)
        {
            if (ccToken != null)
            {
                this.ccToken = ccToken;
            }
        }

        public string getAuthorizationValuePrefix()
        {
            return authorizationValuePrefix;
        }

        public void setAuthorizationValuePrefix(string authorizationValuePrefix)
        {
            if (authorizationValuePrefix != null)
            {
                this.authorizationValuePrefix = authorizationValuePrefix;
            }
        }

        public string getAccssToken()
        {
            return accessToken;
        }

        public void setAccessToken(string accessToken)
        {
            if (accessToken != null)
            {
                this.accessToken = accessToken;
            }
        }

        public string getIdToken()
        {
            return idToken;
        }

        public void setIdToken(string idToken)
        {
            if (idToken != null)
            {
                this.idToken = idToken;
            }
        }

        public long getExp()
        {
            return exp;
        }

        public void setExp(long exp)
        {
            this.exp = exp;
        }
        /// <summary>
        /// An empty serial number is reported as the literal "vciSn". The field can never be null,
        /// because the setter rejects null.
        /// </summary>
        public string getSerialNum()
        {
            if ("" == serialNo)
            {
                return "vciSn";
            }
            else
            {
                return serialNo;
            }
        }
        public void setSerialNum(string serialNo)
        {
            if (serialNo != null)
            {
                this.serialNo = serialNo;
            }
        }
        public string getTimeStamp()
        {
            return timeStamp;
        }
        /// <summary>
        /// Unlike most setters here, null is stored as is, so getTimeStamp can return null.
        /// </summary>
        public void setTimeStamp(string timeStamp)
        {
            this.timeStamp = timeStamp;
        }
    }
}
