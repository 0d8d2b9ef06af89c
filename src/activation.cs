using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using 联网;

namespace 防盗编程器
{
    /// <summary>
    /// 激活窗口: the activation-code dialog, and the calls to the sign-in and licence services
    /// (addresses from setting.ini [service] signin / licence / shop).
    /// Every reply is JSON; licence replies carry "code", 0 meaning registered / accepted.
    /// </summary>
    public partial class activation : Form
    {
        public static string DEVICE_ID_SALT = "防盗编程器DeviceId";

        //激活结果: 0 = 服务端已接受
        public int activationCode = -1;

        private static string accessToken = "";
        private static string jwi = "";
        private bool arFlag;
        private string serialNo = "";
        private string iuser = "";
        private string cc = "";
        private string user = "";
        private string token = "";
        private string failStr = "";

        public activation(bool ar)
        {
            InitializeComponent();
            arFlag = ar;
            if (ar)
            {
                this.RightToLeft = RightToLeft.Yes;
            }
        }

        private static string getService(string key)
        {
            return Files.FilesINI.INIRead("service", key, Application.StartupPath + "\\setting.ini").TrimEnd('/');
        }

        //有表单项时 POST, 否则 GET; 回复不是 JSON 时返回 null
        private static JObject send(string url, Dictionary<string, string> fields, string bearer, ref int status)
        {
            HttpRequest request = new HttpRequest(url);
            request.setExpectReturnType(HttpReturnTypeEnum.TEXT.getHttpReturnType());
            if (fields != null)
            {
                List<TypeNameValue> items = new List<TypeNameValue>();
                foreach (KeyValuePair<string, string> kvp in fields)
                {
                    items.Add(new TypeNameValue(kvp.Key, kvp.Value ?? ""));
                }
                request.setFormItems(items);
            }
            if (!string.IsNullOrEmpty(bearer))
            {
                request.addHeader(HttpHeaders.AUTHORIZATION, "Bearer " + bearer);
            }
            HttpResponse response = new HttpBase(request).sendUrl();
            status = response.getHttpStatusCode();
            try
            {
                return JObject.Parse(response.getReturnValue() as string);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static int getCode(JObject reply)
        {
            return (reply == null || reply["code"] == null) ? -1 : (int)reply["code"];
        }

        private static int getToken(Dictionary<string, string> fields, ref string accessToken, ref string idToken, ref string refreshToken, ref string tokenStr)
        {
            int status = 0;
            JObject reply = send(getService("signin") + "/token", fields, null, ref status);
            if (status != 200 || reply == null || reply["access_token"] == null)
            {
                return -1;
            }
            accessToken = (string)reply["access_token"];
            idToken = (string)reply["id_token"];
            refreshToken = (string)reply["refresh_token"];
            tokenStr = (string)reply["cc_token"];
            return 0;
        }

        public int GetOidcLogin_password(string user, string pwd, string sn, ref string accessToken, ref string idToken, ref string refreshToken, ref string tokenStr)
        {
            Dictionary<string, string> fields = new Dictionary<string, string> { { "grant_type", "password" }, { "username", user }, { "password", pwd }, { "sn", sn } };
            return getToken(fields, ref accessToken, ref idToken, ref refreshToken, ref tokenStr);
        }

        public int GetOidcLogin_refreshToken(ref string refreshToken, string sn, ref string accessToken, ref string idToken, ref string tokenStr)
        {
            Dictionary<string, string> fields = new Dictionary<string, string> { { "grant_type", "refresh_token" }, { "refresh_token", refreshToken }, { "sn", sn } };
            return getToken(fields, ref accessToken, ref idToken, ref refreshToken, ref tokenStr);
        }

        //按序列号取账号: 账号和邮箱都以 * 遮掩
        public static void getAccountBySn(string sn, ref string accountEncry, ref string pwdEncry, ref string email, string title)
        {
            int status = 0;
            JObject reply = send(getService("signin") + "/account?sn=" + Uri.EscapeDataString(sn), null, null, ref status);
            if (reply == null)
            {
                new CustomMessageBox(title, MainForm.tipStrCheckInternet, MainForm.OkStr, false).ShowDialog();
            }
            else if (status == 200)
            {
                accountEncry = (string)reply["account"];
                email = (string)reply["email"];
            }
        }

        public static int getJwiFromAccessToken(string accessToken, ref string jwi, ref long exp)
        {
            return DosClientConverter.getJwiFromAccessToken(accessToken, ref jwi, ref exp);
        }

        public static string getccFromIdToken(string idToken)
        {
            return DosClientConverter.getccFromIdToken(idToken);
        }

        public static void setAccessTokenAndJwi(string accessToken, string jwi)
        {
            activation.accessToken = accessToken ?? "";
            activation.jwi = jwi ?? "";
        }

        //所用服务地址 (JSON)
        public static string getUrlData()
        {
            JObject urls = new JObject();
            foreach (string key in new string[] { "signin", "licence", "diagnostic", "shop" })
            {
                urls[key] = getService(key);
            }
            return urls.ToString();
        }

        //商城: 按语言打开
        public static void mallLink(int lanIndex)
        {
            string lan = lanIndex == 0 ? "zh" : (lanIndex == 14 ? "ar" : "en");
            string url = getService("shop") + "/" + lan;
            // Mono's shell execute hands no address to the desktop's opener; xdg-open does.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Process.Start(url);
            }
            else
            {
                Process.Start("xdg-open", url);
            }
        }

        public void SetSerialNo(string sn)
        {
            serialNo = sn;
            snLabel.Text = sn;
        }

        public void SetLan(int lanIndex)
        {
            this.Text = MainForm.LanText(lanIndex, "activation.Text");
            snTitleLabel.Text = MainForm.LanText(lanIndex, "activation.snTitleLabel");
            codeLabel.Text = MainForm.LanText(lanIndex, "activation.codeLabel");
            okButton.Text = MainForm.LanText(lanIndex, "OkStr");
            cancelButton.Text = MainForm.LanText(lanIndex, "cancelStr");
            failStr = MainForm.LanText(lanIndex, "activation.failStr");
        }

        public void SetIuser(string iuser)
        {
            this.iuser = iuser;
        }

        public void SetData(string cc, string user, string pwd, string token)
        {
            this.cc = cc;
            this.user = user;
            this.token = token;
        }

        public int validDS(string cc, string sn, string funcType, string ccToken, string accessToken, string jwi)
        {
            int status = 0;
            Dictionary<string, string> fields = new Dictionary<string, string> { { "cc", cc }, { "sn", sn }, { "funcType", funcType }, { "token", ccToken }, { "jwi", jwi } };
            return getCode(send(getService("licence") + "/validds", fields, accessToken, ref status));
        }

        //已登记产品: 0 = 已登记; 令牌无效时 invalid = true
        public int getRegisteredProductsForPad(string cc, string productType, string token, ref bool invalid, bool flag, string accessToken, string jwi)
        {
            int status = 0;
            Dictionary<string, string> fields = new Dictionary<string, string> { { "cc", cc }, { "productType", productType }, { "token", token }, { "jwi", jwi }, { "sn", serialNo } };
            JObject reply = send(getService("licence") + "/products", fields, accessToken, ref status);
            invalid = (status == 401);
            return getCode(reply);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            int status = 0;
            Dictionary<string, string> fields = new Dictionary<string, string> { { "code", codeTextBox.Text.Trim() }, { "cc", cc }, { "sn", serialNo }, { "user", user }, { "iuser", iuser }, { "token", token }, { "jwi", jwi } };
            activationCode = getCode(send(getService("licence") + "/activate", fields, accessToken, ref status));
            if (activationCode != 0)
            {
                new CustomMessageBox(this.Text, failStr, MainForm.OkStr, arFlag).ShowDialog();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
