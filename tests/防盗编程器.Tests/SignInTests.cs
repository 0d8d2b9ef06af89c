/*
 * Runs the sign-in, token refresh, saved-session and licence flows against StandInServer.Server,
 * which the fixture starts on a free loopback port and names in setting.ini for every service URL.
 * The tests share static state in MainForm (accessIdAndSignKeyInfo, curAccessToken,
 * curRefreshToken, curIdToken) and the session file key/fc.dat, so most of them reset that state
 * first. Modal dialogs are driven by Dialogs.Drive, with each step a lambda that types into
 * controls, queues button clicks or closes the CustomMessageBox that appears. SignIn gives the
 * four tokens the later tests build on.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using 防盗编程器.dos;
using 联网;

namespace 防盗编程器.Tests
{
    // Starts the stand-in server on a free 127.0.0.1 port and points setting.ini beside the tests
    // at it (the shipped file comes back afterwards).
    public class StandInServerFixture : IDisposable
    {
        string ini = Path.Combine(Application.StartupPath, "setting.ini");
        string shipped;
        public readonly string Url;

        public StandInServerFixture()
        {
            // Port 0 lets the OS pick a free port; the listener is stopped again so the server can
            // bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            StandInServer.Server.Start(url);
            // When no setting.ini existed beforehand, shipped stays null and Dispose leaves the
            // written file in place.
            shipped = File.Exists(ini) ? File.ReadAllText(ini) : null;
            File.WriteAllText(ini, "[setting]\r\nlan=zh\r\nversion=1.0.0\r\n[service]\r\nsignin=" + url + "signin\r\nlicence=" + url
                + "licence\r\ndiagnostic=" + url + "diagnostic\r\nshop=" + url + "shop/\r\n");
        }

        public void Dispose()
        {
            StandInServer.Server.Stop();
            if (shipped != null)
            {
                File.WriteAllText(ini, shipped);
            }
        }
    }

    public class SignInTests : IClassFixture<StandInServerFixture>
    {
        const string Sn = "98804191234567";
        readonly StandInServerFixture server;

        public SignInTests(StandInServerFixture server)
        {
            this.server = server;
        }

        static void Click(Form f, string button)
        {
            // BeginInvoke queues the click on the form's message loop, so it runs inside
            // ShowDialog's modal loop instead of on the step's caller.
            f.BeginInvoke((Action)(() => Priv.Get<Button>(f, button).PerformClick()));
        }

        static CustomMessageBox OpenMessage()
        {
            // Null when no message box is open, which the steps read as "nothing was refused".
            return Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault();
        }

        static DialogResult Drive(Form dlg, params Func<bool>[] steps)
        {
            DialogResult r = DialogResult.None;
            // ShowDialog returns only once the dialog closes, so its result is captured in r
            // through the closure and returned after Dialogs.Drive finishes.
            Dialogs.Drive(() => r = dlg.ShowDialog(), steps);
            return r;
        }

        static string Token(string payloadJson)
        {
            // Base64url form of the payload: padding dropped, '+' to '-', '/' to '_'; header and
            // signature are fixed text.
            string p = Convert.ToBase64String(Encoding.UTF8.GetBytes(payloadJson)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            return "eyJhbGciOiJIUzI1NiJ9." + p + ".c2ln";
        }

        static string[] SignIn()
        {
            // Filled in order as access token, id token, refresh token and a fourth value that
            // later tests pass on unchanged.
            string[] t = { "", "", "", "" };
            Assert.Equal(0, new activation(false).GetOidcLogin_password("demo@example.com", "demo123", Sn, ref t[0], ref t[1], ref t[2], ref t[3]));
            return t;
        }

        [Fact]
        public void TokenDecoding_ReadsJwiExpAndCc()
        {
            // the payload needs padding and its base64url form holds '_' and '-'
            string jwi = "", none = "unchanged";
            // Preset values let the empty-token case show that a failed decode leaves both ref
            // arguments untouched.
            long exp = 0, noExp = 7;
            Assert.Equal(0, activation.getJwiFromAccessToken(Token("{\"jwi\":\"?>?>\",\"exp\":1700000123}"), ref jwi, ref exp));
            Assert.Equal("?>?>", jwi);
            Assert.Equal(1700000123L, exp);
            Assert.Equal("CC12", activation.getccFromIdToken(Token("{\"sub\":\"CC12\"}")));
            // An empty token returns -1 and does not overwrite the ref values; an empty id token
            // yields an empty CC.
            Assert.Equal(-1, activation.getJwiFromAccessToken("", ref none, ref noExp));
            Assert.Equal("unchanged", none);
            Assert.Equal("", activation.getccFromIdToken(""));
        }

        [Fact]
        public void LoginNew_RefusesWrongPassword_ThenHandsOnAndSavesTheSession()
        {
            // Clears the global session and removes fc.dat so the reload at the end can only find
            // what this sign-in saved.
            MainForm.setAccessIdAndSignKeyInfo(new AccessIdAndSignKeyInfo());
            MainForm.accessIdAndSignKeyInfo.setSerialNum(Sn);
            MainForm.curAccessToken = "";
            string path = Path.Combine(Application.StartupPath, "key", "fc.dat");
            File.Delete(path);
            bool refused = false, stayedOpen = false;
            LoginNew dlg = new LoginNew(0);
            // The masked account matches the form getAccountBySn returns for this serial number.
            dlg.setInfo("d**o@e*****e.com", "", "d**o@e*****e.com");
            // Step one submits a wrong password, step two expects and closes the refusal message,
            // step three checks the dialog is still open with no message showing and submits the
            // right password.
            DialogResult r = Drive(dlg,
                () => { Priv.Get<TextBox>(dlg, "accountTextBox").Text = "demo@example.com"; Priv.Get<TextBox>(dlg, "pwdTextBox").Text = "wrong"; Click(dlg, "okButton"); return true; },
                () => { CustomMessageBox box = OpenMessage(); refused = box != null; box?.Close(); return refused; },
                () => { stayedOpen = dlg.Visible && OpenMessage() == null; Priv.Get<TextBox>(dlg, "pwdTextBox").Text = "demo123"; Click(dlg, "okButton"); return true; });
            Assert.True(refused && stayedOpen);
            Assert.Equal(DialogResult.OK, r);
            string jwi = "";
            long exp = 0;
            activation.getJwiFromAccessToken(MainForm.curAccessToken, ref jwi, ref exp);
            // The jwi is 64 lowercase hex digits.
            Assert.Matches("^[0-9a-f]{64}$", jwi);
            Assert.True(exp > DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            Assert.StartsWith("CC", activation.getccFromIdToken(MainForm.curIdToken));
            Assert.NotEqual("", MainForm.curRefreshToken);
            AccessIdAndSignKeyInfo info = MainForm.accessIdAndSignKeyInfo;
            Assert.Equal(MainForm.curAccessToken, info.getAccssToken());
            Assert.Equal(jwi, info.getJwi());
            Assert.Equal(exp, info.getExp());
            Assert.StartsWith("CC", info.getCC());
            Assert.Matches("^[0-9a-f]{64}$", info.getCcToken());
            Assert.Equal("Bearer", info.getAuthorizationValuePrefix());
            // Emptying the in-memory session and reloading with getConfig proves the login also
            // wrote the session to fc.dat.
            MainForm.setAccessIdAndSignKeyInfo(new AccessIdAndSignKeyInfo());
            DosConfigUtil.getConfig();
            Assert.Equal(info.getAccssToken(), MainForm.accessIdAndSignKeyInfo.getAccssToken());
            Assert.Equal(info.getCcToken(), MainForm.accessIdAndSignKeyInfo.getCcToken());
        }

        [Fact]
        public void Refresh_RenewsAnIssuedToken_RefusesAnUnknownOne()
        {
            string[] t = SignIn();
            activation login = new activation(false);
            string refresh = t[2], access = "", id = "", cc = "";
            // The refresh token is passed by ref and replaced, so both it and the access token
            // must differ from the originals.
            Assert.Equal(0, login.GetOidcLogin_refreshToken(ref refresh, Sn, ref access, ref id, ref cc));
            Assert.NotEqual(t[0], access);
            Assert.NotEqual(t[2], refresh);
            // Neither an access token used as a refresh token nor a self-built refresh-shaped
            // token with a far-future exp is accepted, and the access argument keeps its "keep"
            // value.
            foreach (string unknown in new[] { t[0], Token("{\"typ\":\"refresh\",\"sub\":\"demo@example.com\",\"sn\":\"" + Sn + "\",\"exp\":4000000000}") })
            {
                string r = unknown, a = "keep";
                Assert.NotEqual(0, login.GetOidcLogin_refreshToken(ref r, Sn, ref a, ref id, ref cc));
                Assert.Equal("keep", a);
            }
            // an issued token refreshes only for its own box
            string other = t[2];
            // The same issued refresh token fails when sent with a different serial number.
            Assert.NotEqual(0, login.GetOidcLogin_refreshToken(ref other, "98770123456789", ref access, ref id, ref cc));
        }

        [Fact]
        public void NearExpiry_TheEngineGetsTheSessionRenewedByGetNewcc()
        {
            string[] t = SignIn();
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            MainForm.setAccessIdAndSignKeyInfo(new AccessIdAndSignKeyInfo());
            MainForm.accessIdAndSignKeyInfo.setSerialNum(Sn);
            MainForm.accessIdAndSignKeyInfo.setAccessToken(t[0]);
            // An expiry 30 seconds away marks the token as near expiry; afterwards the expiry must
            // lie more than 60 seconds ahead, which only a renewal through curRefreshToken can
            // give.
            MainForm.accessIdAndSignKeyInfo.setExp(now + 30);
            MainForm.curRefreshToken = t[2];
            // The engine call fills StringBuilders rather than returning strings.
            StringBuilder access = new StringBuilder(), jwi = new StringBuilder(), cc = new StringBuilder();
            MainForm.CGetAccessTokenAndJwiCC(access, jwi, cc);
            Assert.NotEqual(t[0], access.ToString());
            Assert.Equal(MainForm.curAccessToken, access.ToString());
            Assert.True(MainForm.accessIdAndSignKeyInfo.getExp() > now + 60);
            Assert.StartsWith("CC", cc.ToString());
            Assert.NotEqual("", jwi.ToString());
        }

        // As MainForm_Shown turns the masked account into a pattern.
        static string Pattern(string accountEncry)
        {
            // Runs of asterisks collapse to one, repeating because one Replace turns "*****" into
            // "***": "d**o@e*****e.com" becomes "d*o@e*e.com".
            while (accountEncry.Contains("**"))
            {
                accountEncry = accountEncry.Replace("**", "*");
            }
            accountEncry = accountEncry.Replace("*", ".*");
            // Regex.Escape also escapes the ".*" just inserted, so it is turned back into a
            // wildcard: the example ends as "^d.*o@e.*e\.com$".
            return "^" + Regex.Escape(accountEncry).Replace("\\.\\*", ".*") + "$";
        }

        [Fact]
        public void MaskedAccount_MatchesTheBoxAccountOnly()
        {
            string account = "", pwd = "", email = "";
            activation.getAccountBySn(Sn, ref account, ref pwd, ref email, "t");
            Assert.Equal("d**o@e*****e.com", account);
            Assert.Equal("d**o@e*****e.com", email);
            Assert.Matches(Pattern(account), "demo@example.com");
            Assert.DoesNotMatch(Pattern(account), "clone_user");
            activation.getAccountBySn("98770123456789", ref account, ref pwd, ref email, "t");
            Assert.Matches(Pattern(account), "clone_user");
            // A serial number the server does not know leaves the account null.
            activation.getAccountBySn("12345678901234", ref account, ref pwd, ref email, "t");
            Assert.Null(account);
        }

        [Fact]
        public void SavedSession_RoundTripsAndRefreshes_TamperedFileIsIgnored()
        {
            string[] t = SignIn();
            string jwi = "";
            long exp = 0;
            activation.getJwiFromAccessToken(t[0], ref jwi, ref exp);
            AccessIdAndSignKeyInfo info = new AccessIdAndSignKeyInfo();
            info.setAccessId(activation.getccFromIdToken(t[1]));
            info.setSignKey(jwi);
            info.setAccessToken(t[0]);
            info.setExp(exp);
            info.setSerialNum(Sn);
            MainForm.setAccessIdAndSignKeyInfo(info);
            MainForm.curRefreshToken = t[2];
            // Writes the session now in MainForm to fc.dat.
            DosConfigUtil.saveConfig();

            MainForm.setAccessIdAndSignKeyInfo(new AccessIdAndSignKeyInfo());
            MainForm.curRefreshToken = "";
            DosConfigUtil.getConfig();
            Assert.Equal(t[0], MainForm.accessIdAndSignKeyInfo.getAccssToken());
            Assert.Equal(jwi, MainForm.accessIdAndSignKeyInfo.getJwi());
            Assert.Equal(exp, MainForm.accessIdAndSignKeyInfo.getExp());
            Assert.Equal(Sn, MainForm.accessIdAndSignKeyInfo.getSerialNum());
            // a token saved before the sign-in service restarts is still taken
            StandInServer.Server.Stop();
            StandInServer.Server.Start(server.Url);
            string access = "", id = "", cc = "";
            Assert.Equal(0, new activation(false).GetOidcLogin_refreshToken(ref MainForm.curRefreshToken, Sn, ref access, ref id, ref cc));

            string path = Path.Combine(Application.StartupPath, "key", "fc.dat");
            char[] data = File.ReadAllText(path).ToCharArray();
            // Swapping character 10 between 'A' and 'B' (anything else becomes 'A') always alters
            // the file, after which getConfig must leave the session empty.
            data[10] = data[10] == 'A' ? 'B' : 'A';
            File.WriteAllText(path, new string(data));
            MainForm.setAccessIdAndSignKeyInfo(new AccessIdAndSignKeyInfo());
            MainForm.curRefreshToken = "";
            DosConfigUtil.getConfig();
            Assert.Equal("", MainForm.accessIdAndSignKeyInfo.getAccssToken());
            Assert.Equal("", MainForm.curRefreshToken);
        }

        [Fact]
        public void Licence_RefusesEveryCheck_AndActivationCodeStaysNonZero()
        {
            string[] t = SignIn();
            string jwi = "";
            long exp = 0;
            activation.getJwiFromAccessToken(t[0], ref jwi, ref exp);
            string cc = activation.getccFromIdToken(t[1]);
            activation login = new activation(false);
            login.SetSerialNo(Sn);
            bool invalid = true;
            // With a valid token the check is refused but invalid stays false; with an altered
            // token it is refused and invalid turns true.
            Assert.NotEqual(0, login.getRegisteredProductsForPad(cc, "PC_G3CLONE", "", ref invalid, true, t[0], jwi));
            Assert.False(invalid);
            Assert.NotEqual(0, login.getRegisteredProductsForPad(cc, "PC_G3CLONE", "", ref invalid, true, t[0] + "x", jwi));
            Assert.True(invalid);
            Assert.NotEqual(0, login.validDS(cc, Sn, "IMMOPROG_PC", t[3], t[0], jwi));

            // The activation dialog reads the session set here and the account data given by
            // SetData before the code is submitted.
            activation.setAccessTokenAndJwi(t[0], jwi);
            login.SetData(cc, "demo@example.com", "demo123", t[3]);
            bool refused = false;
            Drive(login,
                () => { Priv.Get<TextBox>(login, "codeTextBox").Text = "1234-5678"; Click(login, "okButton"); return true; },
                () => { CustomMessageBox box = OpenMessage(); refused = box != null; box?.Close(); return refused; },
                () => { Click(login, "cancelButton"); return true; });
            Assert.True(refused);
            // Cancelling after the refused code leaves activationCode nonzero.
            Assert.NotEqual(0, login.activationCode);
        }
    }
}
