/*
 * Runs the main window's startup sequence and holds the small helpers behind its settings pickers.
 * When the form is first shown, MainForm_Shown registers the form's callbacks with ImmoProgClass,
 * polls until the device reports a connection, and reads the device serial. It then restores or
 * re-creates a token session in this order: refresh token, then the credentials stored on the
 * device, then an interactive login dialog. The resulting tokens go into the shared static
 * accessIdAndSignKeyInfo before registered products are checked and activation may run. The other
 * methods encrypt and Base64-encode small text files under the key folder with the form's des
 * transform, update list boxes from any thread, react to the language, brand, font and theme
 * pickers, and score string similarity by edit distance.
 */
#region Using Directives

using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Net;
using log4netTest;
using 防盗编程器.dos;

#endregion

namespace 防盗编程器
{ 
	public partial class MainForm : Form
	{
        /// <summary>
        /// Drives the whole startup once the form appears: callbacks, device connection, serial,
        /// login, product check, activation and final validation. Before each modal dialog the wait
        /// window is closed, and it is reopened afterwards so it never sits over the dialog. Cancel
        /// on the connection prompt returns early and leaves the form open with no session set up.
        /// A failed serial read and a failed activation end the process instead.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The delegates are stored in members of the form rather than in locals, so they stay
            // reachable for as long as the form does after ImmoProgClass has been given them.
            CGetLanIndex1 = new ImmoProgClass.CallbackGetLanIndex(CGetLanIndex);
            ImmoProgClass.initCallbackGetLanIndex(CGetLanIndex1);

            ShowMessageBoxForm1 = new ImmoProgClass.CallbackShowMessageBoxForm(ShowMessageBoxForm);
            ShowMessageBoxFormOne1 = new ImmoProgClass.CallbackShowMessageBoxFormOne(ShowMessageBoxFormOne);
            ShowMessageBoxFormTwo1 = new ImmoProgClass.CallbackShowMessageBoxFormTwo(ShowMessageBoxFormTwo);
            CCloseForm1 = new ImmoProgClass.CallbackCloseForm(waitMessageForm.CCloseForm);
            GetAccessTokenAndJwiCC1 = new ImmoProgClass.CallbackGetAccessTokenAndJwiCC(CGetAccessTokenAndJwiCC);
            CWaitForm1 = new ImmoProgClass.CallbackWaitForm(CWaitForm);
            DosSendUrl1 = new ImmoProgClass.CallbackDosSendUrl(DosSend);

            // Registration comes before every other ImmoProgClass call in this method, including
            // CheckPCBoxConnect, closeWaitForm and wwaitForm.
            ImmoProgClass.initCallbackShowMessageBoxForm(ShowMessageBoxForm1);
            ImmoProgClass.initCallbackShowMessageBoxFormOne(ShowMessageBoxFormOne1);
            ImmoProgClass.initCallbackShowMessageBoxFormTwo(ShowMessageBoxFormTwo1);
            ImmoProgClass.initCallbackWaitForm(CWaitForm1);
            ImmoProgClass.initCallbackCloseWaitForm(CCloseForm1);
            ImmoProgClass.initCallbackGetAccessTokenAndJwiCC(GetAccessTokenAndJwiCC1);
            ImmoProgClass.initCallbackDosSendUrl(DosSendUrl1);
            // GC.KeepAlive keeps each delegate reachable at least up to this point; the member
            // fields keep them reachable after that.
            GC.KeepAlive(CGetLanIndex1);
            GC.KeepAlive(ShowMessageBoxForm1);
            GC.KeepAlive(ShowMessageBoxFormOne1);
            GC.KeepAlive(ShowMessageBoxFormTwo1);
            GC.KeepAlive(CWaitForm1);
            GC.KeepAlive(CCloseForm1);
            GC.KeepAlive(GetAccessTokenAndJwiCC1);
            GC.KeepAlive(DosSendUrl1);
            //获取  设置:语言
            string lanStr = Files.FilesINI.INIRead("setting", "lan", Application.StartupPath + "\\setting.ini");
            // Lower-casing means a setting of "AR" or "Ar" still turns on the lanStr == "ar" flag
            // passed to the message boxes below.
            lanStr = lanStr.ToLower();


            // Polls the device until it reports a connection, and DoEvents keeps the form painting
            // between polls. A non-zero CheckPCBoxConnect result means connected and leaves the
            // loop. On zero the user is asked: Cancel abandons startup by returning, and any other
            // result loops back to poll again.
            while (true)
            {
                Application.DoEvents();
                //判断是否连接设备
                int connectSuccess = ImmoProgClass.CheckPCBoxConnect();

                if (connectSuccess != 0)
                {
                    // Delay pumps messages, so other UI events can run during this second before
                    // the wait window is closed.
                    Delay(1000);
                    ImmoProgClass.closeWaitForm();
                    this.BringToFront();
                    new CustomMessageBox(curDlg.Text, tipStrConnectedSuccess, MainForm.OkStr, (lanStr == "ar")).ShowDialog();
                    break;
                }
                else
                {
                    Delay(1000);
                    ImmoProgClass.closeWaitForm();
                    DialogResult dlgResult = new CustomMessageBox(tipStrNotConnected, tipStrConfirmConnect, retryStr, cancelStr, (lanStr == "ar"), MessageBoxButtons.OKCancel, false).ShowDialog();
                    if (DialogResult.Cancel == dlgResult)
                    {
                        // Returning here skips the serial read and login, so the form stays open
                        // without any session data.
                        return;
                    }
                    else if (DialogResult.Retry == dlgResult)
                    {
                        LogHelper.LogInfo("not connect Box");
                    }
                }
            }
            // Shows a red warning before any work begins; if it returns OK the process ends at
            // once through Environment.Exit.
            DialogResult dr = new CustomMessageBox(label5.Text, warningStr, cancelStr, OkStr, (lanStr == "ar"), "checksum", Color.Red, MessageBoxButtons.OKCancel).ShowDialog();
            if (DialogResult.OK == dr)
            {
                Environment.Exit(0);
                this.Close();
            }
            // Reopens the wait window for the serial read and the login steps.
            CWaitForm(waitTitleStr, dealingData, false, 1);
            ImmoProgClass.wwaitForm(waitTitleStr, dealingData, false, 1);

            // GetPCSerial fills sn and updates len. Both the buffer capacity and len start at 15,
            // and a len of zero or less after the call counts as failure, which ends the process.
            StringBuilder sn = new StringBuilder(15);
            int len = 15;
            ImmoProgClass.GetPCSerial(sn, ref len);
            if (len <= 0)
            {
                LogHelper.LogError("Get Serial Number error");
                ImmoProgClass.closeWaitForm();
                new CustomMessageBox(this.Text, getSerialNoFail, MainForm.OkStr, (lanIndex == 14)).ShowDialog();
                Environment.Exit(0);
                this.Close();
                return;
            }
            DosConfigUtil.getConfig();
            // tmpSn is captured after getConfig and before setSerialNum replaces the value, so it
            // holds the serial that accessIdAndSignKeyInfo carried before this run. Comparing it
            // with the device serial later decides whether existing tokens belong to this device.
            string tmpSn = accessIdAndSignKeyInfo.getSerialNum();

            accessIdAndSignKeyInfo.setSerialNum(sn.ToString());
            string userStr = "";
            string pwdStr = "";
            string id = "";
            string passwd = "";
            // These are buffers for the user name (15) and password (10) read from the device,
            // with the lengths passed by reference. A userLen above zero after the call selects
            // the stored-credential login path below.
            StringBuilder user = new StringBuilder(15);
            StringBuilder pwd = new StringBuilder(10);
            int userLen = 15;
            int pwdLen = 10;
            ImmoProgClass.GetUserInfo(user, ref userLen, pwd, ref pwdLen);

            // The activation object is created up front because its token methods serve every
            // login path below; it is disposed only at the end of this method.
            activation login = new activation((lanIndex == 14));
            login.SetSerialNo(sn.ToString());
            login.Owner = this;
            login.SetLan(lanIndex);

            // A serial whose sixth character is '9' turns button3 into the mall button and sets
            // mallFlag. The empty check comes first so no character is read from an empty serial.
            if ("" != sn.ToString() && sn.ToString()[5] == '9')
            {
                button3.Text = mallStr;
                button3.NormalIconImage = Properties.Resources.商城_2x;
                button3.HoverIconImage = Properties.Resources.商城鼠标选中_2x;
                mallFlag = true;
            }
            string tokenStr = "";
            bool getTokenFailFlag = false;
            bool validDsFlag = false;
            bool activationFlag = false;
            string iuserStr = "";
            // curSerialNo must be set here because the getAccountBySn calls below look the account
            // up by it.
            curSerialNo = sn.ToString();
            userStr = user.ToString();
            pwdStr = pwd.ToString();
            login.SetIuser(iuserStr);
            // First path: a refresh token exists, the refresh returns 0, and the earlier serial
            // matches the device. Because && evaluates left to right, the refresh request is sent
            // whenever a refresh token exists. If the serials then differ, control falls to the
            // next branch.
            if ("" != curRefreshToken &&
                0 == login.GetOidcLogin_refreshToken(ref curRefreshToken, sn.ToString(), ref curAccessToken, ref curIdToken, ref tokenStr) && tmpSn == sn.ToString())
            {
                // Derives curJwi and curExp from the access token and curCc from the ID token,
                // then copies them into accessIdAndSignKeyInfo with a Bearer prefix. Each
                // successful branch below repeats this derive-then-store sequence.
                activation.getJwiFromAccessToken(curAccessToken, ref curJwi, ref curExp);
                curCc = activation.getccFromIdToken(curIdToken);
                activation.setAccessTokenAndJwi(curAccessToken, curJwi);
                accessIdAndSignKeyInfo.setAccessId(curCc);
                accessIdAndSignKeyInfo.setSignKey(curJwi);
                accessIdAndSignKeyInfo.setAccessToken(curAccessToken);
                accessIdAndSignKeyInfo.setExp(curExp);
                accessIdAndSignKeyInfo.setAuthorizationValuePrefix("Bearer");

                // saveConfig is called only on this silent-refresh path.
                DosConfigUtil.saveConfig();
                validDsFlag = true;
            }
            else if (userLen > 0)
            {
                bool loginflag = true;
                // The session belongs to this device, so the refresh token is tried once more. The
                // stored password is used instead when there is no token or this refresh fails
                // too.
                if (tmpSn == sn.ToString())
                {
                    userStr = user.ToString();
                    pwdStr = pwd.ToString();
                    login.SetIuser(iuserStr);

                    bool usePwdFlag = false;
                    if ("" != curRefreshToken)
                    {
                        int ret = login.GetOidcLogin_refreshToken(ref curRefreshToken, sn.ToString(), ref curAccessToken, ref curIdToken, ref tokenStr);
                        if (ret != 0)
                        {
                            LogHelper.LogInfo("refreshToken fail");
                            usePwdFlag = true;
                        }
                    }
                    if ("" == curRefreshToken || (usePwdFlag == true))
                    {
                        string accountEncry = "";
                        string pwdEncry = "";
                        string email = "";
                        // getAccountBySn fills the masked account, masked password and email for
                        // curSerialNo; a null account is then treated as an empty mask.
                        activation.getAccountBySn(curSerialNo, ref accountEncry, ref pwdEncry, ref email, this.Text);
                        if (accountEncry != null)
                        {
                            // The account arrives masked. Runs of '*' collapse to a single '*',
                            // which then becomes the regex wildcard ".*"; for example
                            // "ab***@x.com" becomes "ab*@x.com" and then "ab.*@x.com".
                            while (accountEncry.Contains("**"))
                            {
                                accountEncry = accountEncry.Replace("**", "*");
                            }
                            accountEncry = accountEncry.Replace("*", ".*");
                        }
                        else
                        {
                            accountEncry = "";
                        }
                        if (System.Text.RegularExpressions.Regex.IsMatch(userStr, "^" + System.Text.RegularExpressions.Regex.Escape(accountEncry).Replace("\\.\\*", ".*") + "$") && accountEncry != "")
                        {
                            // The stored name fits the masked account, so a password login is made
                            // with the device credentials. A non-zero result is only logged, and
                            // the derive-and-store step below still runs.
                            int ret = login.GetOidcLogin_password(user.ToString(), pwd.ToString(), sn.ToString(), ref curAccessToken, ref curIdToken, ref curRefreshToken, ref tokenStr);
                            if (ret != 0)
                            {
                                LogHelper.LogError("login fail");
                            }
                        }
                        else
                        {
                            // The stored name doesn't fit the account, so the user logs in through
                            // LoginNew, prefilled with the masked account, password and email.
                            // Setting loginflag to false skips the derive-and-store step that
                            // follows.
                            loginflag = false;
                            ImmoProgClass.closeWaitForm();
                            LoginNew loginDlg = new LoginNew(lanIndex);
                            loginDlg.setInfo(accountEncry, pwdEncry, email);
                            loginDlg.ShowDialog();
                            CWaitForm(waitTitleStr, dealingData, false, 1);
                            ImmoProgClass.wwaitForm(waitTitleStr, dealingData, false, 1);
                        }
                    }
                    if (loginflag)
                    {
                        activation.getJwiFromAccessToken(curAccessToken, ref curJwi, ref curExp);
                        curCc = activation.getccFromIdToken(curIdToken);
                        activation.setAccessTokenAndJwi(curAccessToken, curJwi);
                        accessIdAndSignKeyInfo.setAccessId(curCc);
                        accessIdAndSignKeyInfo.setSignKey(curJwi);
                        accessIdAndSignKeyInfo.setAccessToken(curAccessToken);
                        accessIdAndSignKeyInfo.setExp(curExp);
                        accessIdAndSignKeyInfo.setAuthorizationValuePrefix("Bearer");
                    }
                }
                else
                {
                    // The earlier session belongs to a different serial, so the refresh token is
                    // not tried and login goes straight to the masked-account check.
                    userStr = user.ToString();
                    pwdStr = pwd.ToString();
                    bool usePwdFlag = true;
                    string accountEncry = "";
                    string pwdEncry = "";
                    string email = "";
                    activation.getAccountBySn(curSerialNo, ref accountEncry, ref pwdEncry, ref email, this.Text);
                    if (accountEncry != null)
                    {
                        while (accountEncry.Contains("**"))
                        {
                            accountEncry = accountEncry.Replace("**", "*");
                        }
                        accountEncry = accountEncry.Replace("*", ".*");
                    }
                    else
                    {
                        accountEncry = "";
                    }
                    if (System.Text.RegularExpressions.Regex.IsMatch(userStr, "^" + System.Text.RegularExpressions.Regex.Escape(accountEncry).Replace("\\.\\*", ".*") + "$") && accountEncry != "")
                    {
                        login.GetOidcLogin_password(user.ToString(), pwd.ToString(), sn.ToString(), ref curAccessToken, ref curIdToken, ref curRefreshToken, ref tokenStr);
                    }
                    else
                    {
                        usePwdFlag = false;
                        LoginNew loginDlg = new LoginNew(lanIndex);
                        loginDlg.setInfo(accountEncry, pwdEncry, email);
                        ImmoProgClass.closeWaitForm();
                        loginDlg.ShowDialog();
                        CWaitForm(waitTitleStr, dealingData, false, 1);
                        ImmoProgClass.wwaitForm(waitTitleStr, dealingData, false, 1);
                    }

                    // These derivations run on both outcomes of the check above. Only the password
                    // path (usePwdFlag) also stores the values and tokenStr in
                    // accessIdAndSignKeyInfo.
                    activation.getJwiFromAccessToken(curAccessToken, ref curJwi, ref curExp);
                    curCc = activation.getccFromIdToken(curIdToken);
                    activation.setAccessTokenAndJwi(curAccessToken, curJwi);
                    if (usePwdFlag)
                    {
                        activation.getJwiFromAccessToken(curAccessToken, ref curJwi, ref curExp);
                        curCc = activation.getccFromIdToken(curIdToken);
                        activation.setAccessTokenAndJwi(curAccessToken, curJwi);
                        accessIdAndSignKeyInfo.setAccessId(curCc);
                        accessIdAndSignKeyInfo.setSignKey(curJwi);
                        accessIdAndSignKeyInfo.setAccessToken(curAccessToken);
                        accessIdAndSignKeyInfo.setCcToken(tokenStr);
                        accessIdAndSignKeyInfo.setAuthorizationValuePrefix("Bearer");
                    }
                }
                validDsFlag = true;
            }
            else if ("" != id)
            {
                if (tmpSn == sn.ToString())
                {
                    userStr = user.ToString();
                    pwdStr = pwd.ToString();
                    login.SetIuser(iuserStr);
                    login.GetOidcLogin_refreshToken(ref curRefreshToken, sn.ToString(), ref curAccessToken, ref curIdToken, ref tokenStr);
                    activation.getJwiFromAccessToken(curAccessToken, ref curJwi, ref curExp);
                    curCc = activation.getccFromIdToken(curIdToken);
                    activation.setAccessTokenAndJwi(curAccessToken, curJwi);
                }
                else
                {
                    login.GetOidcLogin_password(id, passwd, sn.ToString(), ref curAccessToken, ref curIdToken, ref curRefreshToken, ref tokenStr);

                    activation.getJwiFromAccessToken(curAccessToken, ref curJwi, ref curExp);
                    curCc = activation.getccFromIdToken(curIdToken);
                    activation.setAccessTokenAndJwi(curAccessToken, curJwi);
                }
                accessIdAndSignKeyInfo.setAccessId(curCc);
                accessIdAndSignKeyInfo.setSignKey(curJwi);
                accessIdAndSignKeyInfo.setToken(curAccessToken);
                accessIdAndSignKeyInfo.setCcToken(tokenStr);
                accessIdAndSignKeyInfo.setAuthorizationValuePrefix("Bearer");
                validDsFlag = true;
            }
            else
            {
                // This branch is reached when none of the earlier login paths applied.
                getTokenFailFlag = true;
            }
            if (getTokenFailFlag)
            {
                // Every session field is cleared before LoginNew opens, so nothing from an earlier
                // session carries over. validDsFlag is still set so the product check runs
                // afterwards.
                curAccessToken = "";
                curIdToken = "";
                curRefreshToken = "";
                curJwi = "";
                curExp = 0;
                curCc = "";
                LoginNew loginDlg = new LoginNew(lanIndex);
                ImmoProgClass.closeWaitForm();
                loginDlg.ShowDialog();
                validDsFlag = true;
                CWaitForm(waitTitleStr, dealingData, false, 1);
                ImmoProgClass.wwaitForm(waitTitleStr, dealingData, false, 1);
            }

            if (validDsFlag)
            {
                //获取已登记的产品
                string productType = "";
                // IndexOf(...) == 0 tests whether the serial starts with the prefix. A serial
                // starting "98804" selects PC_G3CLONE; any other serial, whether it starts with
                // "98770" or not, selects PC_CLONE.
                if (sn.ToString().IndexOf("98770") == 0)
                {
                    productType = "PC_CLONE";
                }
                else if (sn.ToString().IndexOf("98804") == 0)
                {
                    productType = "PC_G3CLONE";
                }
                else
                {
                    productType = "PC_CLONE";
                }
                bool invalid = false;
                // A non-zero return means the registered-products lookup failed. The invalid flag
                // reports whether the session itself was rejected: that case gets one fresh login
                // and one retry, while any other failure goes straight to activation.
                if (login.getRegisteredProductsForPad(accessIdAndSignKeyInfo.getCC(), productType, "", ref invalid, true, accessIdAndSignKeyInfo.getAccssToken(), accessIdAndSignKeyInfo.getJwi()) != 0)
                {
                    if (invalid)
                    {
                        curAccessToken = "";
                        curIdToken = "";
                        curRefreshToken = "";
                        curJwi = "";
                        curExp = 0;
                        curCc = "";
                        string accountEncry = "";
                        string pwdEncry = "";
                        string email = "";
                        activation.getAccountBySn(curSerialNo, ref accountEncry, ref pwdEncry, ref email, this.Text);
                        LoginNew loginDlg = new LoginNew(lanIndex);
                        loginDlg.setInfo(accountEncry, pwdEncry, email);
                        loginDlg.ShowDialog();
                        // The retry takes the cur* fields and tokenStr rather than the values in
                        // accessIdAndSignKeyInfo; a second failure means activation is required.
                        if (login.getRegisteredProductsForPad(curCc, productType, tokenStr, ref invalid, false, curAccessToken, curJwi) != 0)
                        {
                            activationFlag = true;
                            LogHelper.LogDebug("get Registered failed twice");
                        }
                    }
                    else
                    {
                        activationFlag = true;
                    }

                }
            }

            // The form background is dimmed to grey 143 while the activation dialog is open and
            // restored to 243 afterwards; a non-zero activationCode ends the process.
            if (activationFlag)
            {
                login.SetData(accessIdAndSignKeyInfo.getCC(), userStr, pwdStr, tokenStr);
                this.BackColor = Color.FromArgb(143, 143, 143);
                ImmoProgClass.closeWaitForm();
                login.ShowDialog();
                if (login.activationCode != 0)
                {
                    login.Dispose();
                    Environment.Exit(0);
                    this.Close();
                    CWaitForm(waitTitleStr, dealingData, false, 1);
                }
                this.BackColor = Color.FromArgb(243, 243, 243);
            }
            string funcType = "";
            // This uses the same prefix test as productType, but here it chooses the function type
            // passed to validDS.
            if (sn.ToString().IndexOf("98770") == 0)
            {
                funcType = "ECUCLONE_PC";
            }
            else if (sn.ToString().IndexOf("98804") == 0)
            {
                funcType = "IMMOPROG_PC";
            }
            else
            {
                funcType = "ECUCLONE_PC";
            }

            // validDS runs on every path that reaches this point, including after a failed product
            // lookup followed by activation; login is disposed only after it.
            login.validDS(curCc, sn.ToString(), funcType, accessIdAndSignKeyInfo.getCcToken(), accessIdAndSignKeyInfo.getAccssToken(), accessIdAndSignKeyInfo.getJwi());
            login.Dispose();
            ImmoProgClass.closeWaitForm();
        }

        /// <summary>
        /// Replaces the static instance shared by all MainForm code, so later token reads go
        /// through the new object.
        /// </summary>
        public static void setAccessIdAndSignKeyInfo(联网.AccessIdAndSignKeyInfo accessIdAndSignKeyInfo)
        {
            MainForm.accessIdAndSignKeyInfo = accessIdAndSignKeyInfo;
        }
        /// <summary>
        /// Stores a user name and password in key/&lt;key&gt; under the startup folder.
        /// File.Create(...).Dispose() creates or empties the file first. The text
        /// "name&lt;TAB&gt;password" is encoded with Encoding.Default, encrypted with des,
        /// Base64-encoded and written as one line, which readUser reverses. The method returns 0,
        /// and failures surface as exceptions.
        /// </summary>
        private int writeUser(string key, string userName, string passwd)
        {
            string keyPath = Path.Combine(Application.StartupPath, "key");
            if (!Directory.Exists(keyPath))
            {
                Directory.CreateDirectory(keyPath);
            }
            string userPath = Path.Combine(keyPath, key ?? "");
            File.Create(userPath).Dispose();
            string text = userName + "\t" + passwd;

            // readUser decodes with Encoding.Default as well, so non-ASCII names only round-trip
            // when both ends run under the same default encoding.
            byte[] data = System.Text.Encoding.Default.GetBytes(text);   //明文的byte[]

            MemoryStream ms = new MemoryStream();        //加密后密文存放在这儿
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(data, 0, data.Length);          //写入
            // FlushFinalBlock writes the final block into ms; without it the last block would be
            // missing and decryption would fail.
            cs.FlushFinalBlock();
            string cipherText = Convert.ToBase64String(ms.ToArray());

            using (StreamWriter writer = new StreamWriter(userPath))
            {
                writer.Write(cipherText);
            }
            return 0;
        }
        /// <summary>
        /// Uses the same encryption as writeUser but writes to any path. StreamWriter overwrites an
        /// existing file, so no separate truncation step is needed.
        /// </summary>
        private int writeData(string filePath, string text)
        {
            byte[] data = System.Text.Encoding.Default.GetBytes(text);   //明文的byte[]

            MemoryStream ms = new MemoryStream();        //加密后密文存放在这儿
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(data, 0, data.Length);          //写入
            cs.FlushFinalBlock();
            string cipherText = Convert.ToBase64String(ms.ToArray());

            using (StreamWriter writer = new StreamWriter(filePath))
            {
                writer.Write(cipherText);
            }
            return 0;
        }
        /// <summary>
        /// Returns the encrypted Base64 text without writing it anywhere; for the same text it
        /// equals what writeData would write.
        /// </summary>
        public string getEnText(string text)
        {
            byte[] data = System.Text.Encoding.Default.GetBytes(text);   //明文的byte[]

            MemoryStream ms = new MemoryStream();        //加密后密文存放在这儿
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(data, 0, data.Length);          //写入
            cs.FlushFinalBlock();

            return Convert.ToBase64String(ms.ToArray());
        }
        /// <summary>
        /// Reverses writeUser: reads the first line of key/&lt;key&gt;, Base64-decodes it, decrypts
        /// it with des and splits at the first tab. Returns -1 when the folder or file is missing
        /// or the text has no tab; userName and passwd are set only on success. Because only the
        /// first tab splits, "bob&lt;TAB&gt;pa&lt;TAB&gt;ss" gives bob and "pa&lt;TAB&gt;ss".
        /// </summary>
        private int readUser(string key, ref string userName, ref string passwd)
        {
            string keyPath = Path.Combine(Application.StartupPath, "key");
            if (!Directory.Exists(keyPath))
            {
                return -1;
            }
            string username_passwd;
            string userPath = Path.Combine(keyPath, key ?? "");
            if (!File.Exists(userPath))
            {
                return -1;
            }
            using (StreamReader reader = File.OpenText(userPath))
            {
                username_passwd = reader.ReadLine();
            }

            byte[] bb = Convert.FromBase64String(username_passwd);   //密文的byte[]
            MemoryStream msDe = new MemoryStream();        //解密后密文存放在这
            CryptoStream csDe = new CryptoStream(msDe, des.CreateDecryptor(), CryptoStreamMode.Write);
            csDe.Write(bb, 0, bb.Length);            //开始解密
            csDe.FlushFinalBlock();                  //清空缓存
            byte[] desdata = msDe.ToArray();        //字符的byte[]
            string str = System.Text.Encoding.Default.GetString(desdata);
            int index = -1;
            if (-1 != (index = str.IndexOf("\t")))
            {
                userName = str.Substring(0, index);
                passwd = str.Substring(index + 1, str.Length - index - 1);
            }
            else
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Clears the list on its UI thread. When called from another thread, Invoke marshals the
        /// work over and waits for it to finish. Returns 0 in every case.
        /// </summary>
        public int clearListBox(ListBox listbox)
        {
            if (listbox.InvokeRequired)
            {
                Action act = () =>
                {
                    listbox.Items.Clear();
                };
                listbox.Invoke(act);
            }
            else
            {
                listbox.Items.Clear();
            }
            return 0;
        }
        /// <summary>
        /// Adds one item, going through Invoke when called off the UI thread, so the item is in the
        /// list by the time the call returns.
        /// </summary>
        public int addListBoxText(ListBox listbox, string text)
        {
            if (listbox.InvokeRequired)
            {
                Action<string> act = (string x) =>
                {
                    listbox.Items.Add(x);
                };
                listbox.Invoke(act, text);
            }
            else
            {
                listbox.Items.Add(text);
            }
            return 0;
        }
        /// <summary>
        /// Loads saved search keys from key/searchKey into listBox5, appending to whatever the list
        /// already holds. Decrypted text containing a tab is split on tabs, text without one is
        /// added as a single entry, and empty text returns -1.
        /// </summary>
        private int readKey()
        {
            string keyPath = Path.Combine(Application.StartupPath, "key");
            if (!Directory.Exists(keyPath))
            {
                return -1;
            }
            string searchKeyPath = Path.Combine(keyPath, "searchKey");
            if (!File.Exists(searchKeyPath))
            {
                return -1;
            }
            string keyStr;
            using (StreamReader reader = File.OpenText(searchKeyPath))
            {
                keyStr = reader.ReadLine();
            }

            byte[] bb = Convert.FromBase64String(keyStr);   //密文的byte[]
            MemoryStream msDe = new MemoryStream();        //解密后密文存放在这
            CryptoStream csDe = new CryptoStream(msDe, des.CreateDecryptor(), CryptoStreamMode.Write);
            csDe.Write(bb, 0, bb.Length);            //开始解密
            csDe.FlushFinalBlock();                  //清空缓存
            byte[] desdata = msDe.ToArray();        //字符的byte[]
            string str = System.Text.Encoding.Default.GetString(desdata);
            int index = -1;
            if (-1 != (index = str.IndexOf("\t")))
            {
                // Split keeps empty pieces, so two adjacent tabs add an empty item. For example
                // "a<TAB>b" splits into a and b.
                string[] list = str.Split('\t');
                foreach (string oneStr in list)
                {
                    addListBoxText(this.listBox5, oneStr);
                }
            }
            else if ("" != str)
            {
                addListBoxText(this.listBox5, str);
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Saves the listBox5 entries to key/searchKey, encrypted the same way as in writeUser; an
        /// empty list returns -1 and leaves the file untouched.
        /// </summary>
        private int writeKey()
        {
            if (listBox5.Items.Count <= 0)
            {
                return -1;
            }
            string keyPath = Path.Combine(Application.StartupPath, "key");
            if (!Directory.Exists(keyPath))
            {
                Directory.CreateDirectory(keyPath);
            }
            string searchKeyPath = Path.Combine(keyPath, "searchKey");
            File.Create(searchKeyPath).Dispose();
            string text = "";
            // The i <= 10 test caps the save at 11 entries (indexes 0 to 10), however many the
            // list holds.
            for (int i = 0; i < listBox5.Items.Count && i <= 10; i++)
            {
                text += listBox5.Items[i].ToString() + "\t";
            }
            // TrimEnd drops the trailing tab, plus any trailing spaces of the last entry, so
            // "a<TAB>b<TAB>" becomes "a<TAB>b".
            text = text.TrimEnd();
            byte[] data = System.Text.Encoding.Default.GetBytes(text);   //明文的byte[]
            MemoryStream ms = new MemoryStream();        //加密后密文存放在这儿
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(data, 0, data.Length);          //写入
            cs.FlushFinalBlock();
            string cipherText = Convert.ToBase64String(ms.ToArray());

            using (StreamWriter writer = new StreamWriter(searchKeyPath))
            {
                writer.Write(cipherText);
            }
            return 0;
        }
        private string encrypText(string text)
        {
            return "";
        }
        private int saveData()
        {
            activation.getUrlData();
            return 0;
        }
        /// <summary>
        /// Checks only that a public host name resolves through DNS. Success gives true and a
        /// SocketException gives false; other exception types reach the caller. The calling thread
        /// blocks until the lookup finishes or fails.
        /// </summary>
        public bool IsInternetAvailable()
        {
            try
            {
                Dns.GetHostEntry("www.baidu.com");
                return true;
            }
            catch (System.Net.Sockets.SocketException)// if is not connected to the Internet
            {
                return false;
            }
        }
        //***************************窗体切换加载*************************//
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            // Toggles the brand list: brandIsVisible mirrors listBox1.Visible, and focus moves to
            // the list when it opens.
            if (!brandIsVisible)
            {
                listBox1.Visible = true;
                this.brandIsVisible = true;
                listBox1.Focus();
            }
            else
            {
                listBox1.Visible = false;
                this.brandIsVisible = false;
            }
        }

        /// <summary>
        /// Applies a language pick. lanIndexIndexDic maps list positions to language indexes. When
        /// the map is empty, lanIndex keeps its value; when the position is missing from it,
        /// lanIndex becomes 0. Texts, menus and fonts are rebuilt only when the result differs from
        /// curLanIndex.
        /// </summary>
        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = listBox2.SelectedIndex;
            // A Ctrl+click that takes the selection off leaves nothing to show.
            if (index < 0)
            {
                return;
            }
            label7.Text = listBox2.Items[index].ToString();
            listBox2.Visible = false;
            lanIsVisible = false;
            int set = 0;
            if (lanIndexIndexDic.Count > 0)
            {
                if (lanIndexIndexDic.ContainsKey(index))
                {
                    set = lanIndexIndexDic[index];
                }
                lanIndex = set;
            }

            if (curLanIndex != lanIndex)
            {
                SetLanText(lanIndex);
                UpdateMenu(lanIndex);
                SetAllFont(curDlg);
            }
            curLanIndex = set;
        }

        /// <summary>
        /// Applies a brand pick: shows it in label6, hides the list and records the list position
        /// in searchIndex.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = listBox1.SelectedIndex;
            // A Ctrl+click that takes the selection off leaves nothing to show.
            if (index < 0)
            {
                return;
            }
            label6.Text = listBox1.Items[index].ToString();
            listBox1.Visible = false;
            brandIsVisible = false;
            searchIndex = index;
        }
        /// <summary>
        /// Busy-waits for milliSecond milliseconds while pumping messages. The UI keeps painting,
        /// but any queued event handler, including a click, can run inside the wait, and the thread
        /// stays busy throughout.
        /// </summary>
        public static void Delay(int milliSecond)
        {
            int start = Environment.TickCount;
            while (Math.Abs(Environment.TickCount - start) < milliSecond)  //毫秒
                Application.DoEvents();
        }

        /// <summary>
        /// Applies a font-size pick. Positions 0 to 9 map to point sizes 10 to 19, so position 3
        /// gives 13. Higher positions keep curFont but still set fontIndex.
        /// </summary>
        private void listBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = listBox3.SelectedIndex;
            // A Ctrl+click that takes the selection off leaves nothing to show.
            if (index < 0)
            {
                return;
            }
            label8.Text = listBox3.Items[index].ToString();
            if (index <= 9)
            {
                int size = index + 10;
                curFont = new Font(curFont.FontFamily, size);
            }
            fontIndex = index;
            listBox3.Visible = false;
            fontIsVisible = false;
        }
        /// <summary>
        /// Applies colour theme 1 or 2 to the six buttons and to the enter, leave and platform
        /// colours stored for later use; any other index changes no colours. The four lists are
        /// invalidated in every case so they repaint.
        /// </summary>
        private void listBox4_SelectedIndexChanged(int index)
        {
            if (1 == index)
            {
                this.PlatformButton.Begin_bgcolor = MouseLeavePreColor1;
                this.PlatformButton.End_bgcolor = MouseLeaveTailColor1;
                this.DealDataButton.Begin_bgcolor = MouseLeavePreColor1;
                this.DealDataButton.End_bgcolor = MouseLeaveTailColor1;
                this.SettingButton.Begin_bgcolor = MouseLeavePreColor1;
                this.SettingButton.End_bgcolor = MouseLeaveTailColor1;
                this.button1.Begin_bgcolor = MouseLeavePreColor1;
                this.button1.End_bgcolor = MouseLeaveTailColor1;
                this.button2.Begin_bgcolor = MouseLeavePreColor1;
                this.button2.End_bgcolor = MouseLeaveTailColor1;
                this.button3.Begin_bgcolor = MouseLeavePreColor1;
                this.button3.End_bgcolor = MouseLeaveTailColor1;

                preLeaveColor = MouseLeavePreColor1;
                tailLeaveColor = MouseLeaveTailColor1;
                preEnterColor = MouseEnterPreColor1;
                tailEnterColor = MouseEnterTailColor1;
                PlatformColor1 = startColor1;
                PlatformColor2 = endColor1;
                SetButtonBkColor(PlatformColor1);

            }
            else if (2 == index)
            {
                this.PlatformButton.Begin_bgcolor = MouseLeavePreColor2;
                this.PlatformButton.End_bgcolor = MouseLeaveTailColor2;
                this.DealDataButton.Begin_bgcolor = MouseLeavePreColor2;
                this.DealDataButton.End_bgcolor = MouseLeaveTailColor2;
                this.SettingButton.Begin_bgcolor = MouseLeavePreColor2;
                this.SettingButton.End_bgcolor = MouseLeaveTailColor2;
                this.button1.Begin_bgcolor = MouseLeavePreColor2;
                this.button1.End_bgcolor = MouseLeaveTailColor2;
                this.button2.Begin_bgcolor = MouseLeavePreColor2;
                this.button2.End_bgcolor = MouseLeaveTailColor2;
                this.button3.Begin_bgcolor = MouseLeavePreColor2;
                this.button3.End_bgcolor = MouseLeaveTailColor2;

                preLeaveColor = MouseLeavePreColor2;
                tailLeaveColor = MouseLeaveTailColor2;
                preEnterColor = MouseEnterPreColor2;
                tailEnterColor = MouseEnterTailColor2;
                PlatformColor1 = startColor2;
                PlatformColor2 = endColor2;
                SetButtonBkColor(PlatformColor1);
            }

            BrandListBox.Invalidate();
            modelListBox.Invalidate();
            engineListBox.Invalidate();
            ecuListBox.Invalidate();
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            if (!lanIsVisible)
            {
                listBox2.Visible = true;
                this.lanIsVisible = true;
                listBox2.Focus();
            }
            else
            {
                listBox2.Visible = false;
                this.lanIsVisible = false;
            }
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
            if (!fontIsVisible)
            {
                listBox3.Visible = true;
                this.fontIsVisible = true;
                listBox3.Focus();
            }
            else
            {
                listBox3.Visible = false;
                this.fontIsVisible = false;
            }
        }

        public int GetLanIndex()
        {
            return lanIndex;
        }
        /// <summary>
        /// Static entry point handed to ImmoProgClass in MainForm_Shown. It reads lanIndex through
        /// the static curDlg, so curDlg has to be set before ImmoProgClass calls it.
        /// </summary>
        public static int CGetLanIndex()
        {
            return curDlg.GetLanIndex();
        }
        /// <summary>
        /// Returns 1 minus the Levenshtein edit distance divided by the longer length: 1.0 for
        /// equal strings and 0.0 if either string is null or empty. For "kitten" and "sitting" the
        /// distance is 3 and the longer length is 7, giving about 0.571.
        /// </summary>
        private float GetRetSimilarity(string pre, string tail)
        {
            if (string.IsNullOrEmpty(pre))
                return 0.0f;
            if (string.IsNullOrEmpty(tail))
                return 0.0f;
            int s_preLen = pre.Length;
            int s_tailLen = tail.Length;
            int s_MaxLen = s_preLen;
            if (s_tailLen > s_preLen) s_MaxLen = s_tailLen;
            // matrix[i, j] holds the edit distance between the first i characters of pre and the
            // first j characters of tail. Row 0 and column 0 hold the cost of inserting or
            // deleting everything.
            int[,] matrix = new int[s_preLen + 1, s_tailLen + 1];
            for (int i = 0; i <= s_preLen; i++)
            {
                matrix[i, 0] = i;
            }
            for (int j = 0; j <= s_tailLen; j++)
            {
                matrix[0, j] = j;
            }
            //  Calculate matrix.  
            int cost = 0;

            for (int i = 1; i <= s_preLen; i++)
            {
                for (int j = 1; j <= s_tailLen; j++)
                {
                    if (pre[i - 1] == tail[j - 1])
                    {
                        cost = 0;
                    }
                    else
                    {
                        cost = 1;
                    }
                    // Each cell takes the cheapest of substitution (free when the characters
                    // match), insertion and deletion.
                    matrix[i, j] = Math.Min(matrix[i - 1, j - 1] + cost, Math.Min(matrix[i, j - 1] + 1, matrix[i - 1, j] + 1));
                }
            }

            int distance = matrix[s_preLen, s_tailLen];
            // The distance never exceeds the longer length, so dividing by it keeps the result
            // between 0 and 1.
            return 1.0f - ((float)distance / s_MaxLen);
        }
	}
}
