/*
 * Drives MainForm's job handlers end to end. Each test gets a fresh window with its Shown start-up
 * detached, the engine's callbacks joined to MainForm's static methods, and a fixed access token.
 * It starts a handler through Priv.Click inside Dialogs.Drive, whose timer then answers each
 * dialog in the order given, and it reads the results from the captured message-box text or from
 * the form's private fields. Processes the handlers start are observed through the files they
 * write. The token, DosUrlConfig.urlDic and the files beside the program are shared across tests,
 * so each test resets what it changes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;
using 联网;
using static 防盗编程器.Tests.Dialogs;

namespace 防盗编程器.Tests
{
    /// <summary>
    /// The main window's jobs through its handlers: a task started from the menu, and the function
    /// and menu buttons, with the engine's callbacks joined as MainForm_Shown joins them and the
    /// stand-in server behind DosSend and the shop address.
    /// </summary>
    public class MainFormJobTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        readonly MainForm form;

        public MainFormJobTests()
        {
            form = new MainForm();
            // CallToChildThread shows the window again; the start-up of MainForm_Shown is not run here.
            typeof(Form).GetEvent("Shown").RemoveEventHandler(form, Delegate.CreateDelegate(typeof(EventHandler), form, "MainForm_Shown"));
            // Without this, the engine's message boxes, wait form, token request and DosSend would
            // not reach MainForm's static methods as they do in the running program.
            JoinEngine();
            // The token is static and outlives the test, so it is replaced here; the DosSend test
            // expects it back as "Bearer tok-9".
            MainForm.accessIdAndSignKeyInfo = new AccessIdAndSignKeyInfo();
            MainForm.accessIdAndSignKeyInfo.setAccessToken("tok-9");
        }

        public void Dispose()
        {
            form.Dispose();
        }

        ListBox List(string name)
        {
            return Priv.Get<ListBox>(form, name);
        }

        /// <summary>
        /// Unlike Press, this ignores the list of forms already handled, so it can close the same
        /// FunctionForm an earlier step pressed Start on. BeginInvoke lets the step return at once
        /// while the click runs later on the message loop.
        /// </summary>
        static Func<bool> CloseFunctionForm()
        {
            return () =>
            {
                FunctionForm f = Application.OpenForms.OfType<FunctionForm>().First();
                f.BeginInvoke((Action)(() => Priv.Get<Button>(f, "closeButton").PerformClick()));
                return true;
            };
        }

        [Fact]
        public void EcuDoubleClickRunsTheChosenModesTaskThroughDosSend()
        {
            List("ecuListBox").SelectedItem = "Bosch MED17.1";
            uint taskId = 0;
            string reply = "";
            // The steps run in order: choose Boot and confirm, record the task id and press Start,
            // answer the first box, keep the second box's text (the server's reply), then close
            // the function form.
            Drive(() => Priv.Click(form, "ecuListBox_DoubleClick"),
                Press<SelectModeForm>(f => Priv.Get<Button>(f, "okButton"), f => Priv.Get<ListBox>(f, "modeListBox").SelectedItem = "Boot"),
                Press<FunctionForm>(f => Priv.Get<Button>(f, "startButton"), f => taskId = Priv.Get<uint>(f, "taskId")),
                Box(1),
                Box(1, t => reply = t),
                CloseFunctionForm());
            Assert.Equal(1012u, taskId);
            JObject echo = JObject.Parse(reply);
            Assert.Equal("/diagnostic/task/1012", (string)echo["path"]);
            Assert.Equal("Bearer tok-9", (string)echo["headers"]["Authorization"]);
            Assert.StartsWith("DosAgentPc-", (string)echo["headers"]["User-Agent"]);
            // The param field joins brand, model and ECU with newlines.
            Assert.Equal("Audi\nA4 B8 2008-2015\nBosch MED17.1", (string)echo["form"]["param"]);
            // The test never showed the window; running the task showed it again.
            Assert.True(form.Visible);

            // A relative path goes to the address configured for the request's feature.
            string diagnostic = File.ReadAllLines(Path.Combine(Application.StartupPath, "setting.ini")).First(l => l.StartsWith("diagnostic=")).Substring(11);
            DosUrlConfig.urlDic["DiagnosticOnline"] = diagnostic;
            try
            {
                // This calls DosSend directly with only a relative path, so the address must come
                // from urlDic; the reply is read from ImmoProgClass's private static dosBackText.
                MainForm.DosSend(new JObject { { "method", "POST" }, { "urlRelatviePath", "/task/1012" }, { "form", new JArray(new JObject { { "type", "text" }, { "name", "taskId" }, { "value", "1012" } }) }, { "expectReturnType", "text" } }.ToString());
                Assert.Equal("/diagnostic/task/1012", (string)JObject.Parse(Priv.Get<string>(typeof(ImmoProgClass), "dosBackText"))["path"]);
            }
            finally
            {
                // urlDic is static; clearing it keeps this address out of the other tests.
                DosUrlConfig.urlDic.Clear();
            }
        }

        [Fact]
        public void TcuModeIdsComeFromTheTcuTableAndAUnitWithoutModesOpensDirectly()
        {
            List("BrandListBox").SelectedItem = "BMW";
            List("engineListBox").SelectedItem = "GS6-37BZ";
            uint taskId = 0;
            // With the BMW GS6-37BZ unit selected, the Bench mode must give task id 2121.
            Drive(() => Priv.Click(form, "tcuListBox_DoubleClick"),
                Press<SelectModeForm>(f => Priv.Get<Button>(f, "okButton"), f => Priv.Get<ListBox>(f, "modeListBox").SelectedItem = "Bench"),
                Press<FunctionForm>(f => Priv.Get<Button>(f, "closeButton"), f => taskId = Priv.Get<uint>(f, "taskId")));
            Assert.Equal(2121u, taskId);

            List("ecuListBox").SelectedItem = "Siemens MSV80";
            // Siemens MSV80 has no mode to choose, so the only step is the function form itself.
            Drive(() => Priv.Click(form, "ecuListBox_DoubleClick"),
                Press<FunctionForm>(f => Priv.Get<Button>(f, "closeButton"), f => taskId = Priv.Get<uint>(f, "taskId")));
            Assert.Equal(1101u, taskId);
            // The ECU path must leave no engine selected after the TCU case selected one.
            Assert.Equal(-1, List("engineListBox").SelectedIndex);
        }

        [Fact]
        public void CancelInTheModeDialogStartsNothing()
        {
            List("ecuListBox").SelectedItem = "Bosch MED17.1";
            // Only the Cancel step is given; Drive still checks that it ran.
            Drive(() => Priv.Click(form, "ecuListBox_DoubleClick"),
                Press<SelectModeForm>(f => Priv.Get<Button>(f, "cancelButton")));
            // CallToChildThread would have shown the (never shown) main window after the task.
            Assert.False(form.Visible);
            Assert.Empty(Application.OpenForms.OfType<FunctionForm>());
        }

        [Fact]
        public void SettingButtonWritesTheSettingsToTheBox()
        {
            string text = "";
            // The first box is answered with its first button; the second box's text must carry
            // the confirmation and the value 98804191234567.
            Drive(() => Priv.Click(form, "SettingButton_Click"), Box(1), Box(1, t => text = t));
            Assert.Contains("设置已写入设备", text);
            Assert.Contains("98804191234567", text);
        }

        [Fact]
        public void FeedbackButtonSavesTheFeedbackLog()
        {
            string text = "";
            // The first box is answered with its second button, and the text of the box that
            // follows is kept.
            Drive(() => Priv.Click(form, "button2_Click"), Box(2), Box(1, t => text = t));
            Assert.Contains("反馈日志已保存", text);
        }

        [Theory]
        [InlineData("button3_Click", "帮助文档")]
        [InlineData("PlatformButton_Click", "防盗论坛")]
        public void HelpAndForumButtonsAskTheEngine(string handler, string answer)
        {
            string text = "";
            // mallFlag keeps the value the constructor gave it, so button3_Click asks the engine
            // here instead of opening the shop.
            Drive(() => Priv.Click(form, handler), Box(1, t => text = t));
            Assert.Contains(answer, text);
        }

        /// <summary>
        /// Polls up to 100 times at 100 ms (about 10 s), then waits another 100 ms so the writer
        /// can finish. If the file never appears, ReadAllText throws and the test fails.
        /// </summary>
        static string WaitForFile(string path)
        {
            for (int i = 0; i < 100 && !File.Exists(path); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            System.Threading.Thread.Sleep(100);
            return File.ReadAllText(path).Trim();
        }

        [Fact]
        public void ShopButtonHandsTheShopAddressOfTheLanguageToTheSystem()
        {
            string dir = Path.Combine(Path.GetTempPath(), "shop-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string browser = Path.Combine(dir, "browser"), opened = Path.Combine(dir, "opened");
            // The script records its first argument in opened; the test relies on the address
            // being opened through the program named in BROWSER.
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            Process.Start("chmod", "+x " + browser).WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", browser);
            // With mallFlag set, button3_Click opens the shop; lanIndex 14 is the language whose
            // shop path ends in /ar.
            Priv.Set(form, "mallFlag", true);
            Priv.Set(form, "lanIndex", 14);
            Priv.Click(form, "button3_Click");
            string shop = File.ReadAllLines(Path.Combine(Application.StartupPath, "setting.ini")).First(l => l.StartsWith("shop=")).Substring(5);
            // For example, shop=X/ gives X/ar: the trailing slash is trimmed before the language
            // is added.
            Assert.Equal(shop.TrimEnd('/') + "/ar", WaitForFile(opened));
        }

        [Fact]
        public void UpdateButtonStartsTheUpdaterWithTheSettings()
        {
            string args = Path.Combine(Application.StartupPath, "upgrade-args.txt");
            // Removing the previous run's file makes WaitForFile see only the line the updater
            // writes now.
            File.Delete(args);
            Priv.Click(form, "button1_Click");
            try
            {
                // The arguments come in updater order: name, code string, version, language.
                Assert.Equal("防盗编程器 IMMOPROG_PC_SETUP_MELNETO 1.0.0 zh", WaitForFile(args));
            }
            finally
            {
                foreach (string proc in Directory.GetDirectories("/proc").Where(d => File.Exists(d + "/cmdline")))
                {
                    try
                    {
                        if (File.ReadAllText(proc + "/cmdline").Contains("防盗编程器Upgrade.exe"))
                            Process.GetProcessById(int.Parse(Path.GetFileName(proc))).Kill();
                    }
                    catch (Exception) { }
                }
            }
        }

        [Fact]
        public void DealDataButtonHandsTheChosenFileToTheEngine()
        {
            string file = Path.Combine(Application.StartupPath, "deal.bin");
            // Three known bytes, so the reply can be checked for the size and the hex of the first
            // two bytes.
            File.WriteAllBytes(file, new byte[] { 1, 2, 0xFF });
            string reply = "";
            Drive(() => Priv.Click(form, "DealDataButton_Click"),
                Press<dealForm>(f => Priv.Get<Button>(f, "dealButton"), f => Priv.Get<TextBox>(f, "pathTextBox").Text = file),
                Box(1, t => reply = t));
            Assert.Contains("deal.bin", reply);
            Assert.Contains("3 字节", reply);
            Assert.Contains("0102", reply);
            Assert.Empty(Application.OpenForms.OfType<dealForm>());
        }

        // After a switch to العربية the dialogs the handlers open, and the sign-in and activation
        // dialogs as MainForm_Shown makes them, take language.ini's Arabic texts, right to left.
        [Fact]
        public void InArabicTheDialogsShowArabicTextsRightToLeft()
        {
            List("listBox2").SelectedIndex = 2;
            List("ecuListBox").SelectedItem = "Bosch MED17.1";
            Form[] dialogs = new Form[5];
            string[] texts = new string[5];
            Drive(() => Priv.Click(form, "ecuListBox_DoubleClick"),
                Press<SelectModeForm>(f => Priv.Get<Button>(f, "okButton"), f => { dialogs[0] = f; texts[0] = Priv.Get<Label>(f, "promptLabel").Text + Priv.Get<Button>(f, "okButton").Text; }),
                Press<FunctionForm>(f => Priv.Get<Button>(f, "closeButton"), f => { dialogs[1] = f; texts[1] = Priv.Get<Label>(f, "brandLabel").Text + Priv.Get<Button>(f, "startButton").Text; }));
            Drive(() => Priv.Click(form, "DealDataButton_Click"),
                Press<dealForm>(f => Priv.Get<Button>(f, "closeButton"), f => { dialogs[2] = f; texts[2] = f.Text + Priv.Get<Button>(f, "browseButton").Text; }));
            // These two dialogs are built directly because the Shown start-up that makes them is
            // detached in the constructor.
            LoginNew login = new LoginNew(form.GetLanIndex());
            // The flag passed is true only for lanIndex 14.
            activation activation = new activation(form.GetLanIndex() == 14);
            activation.SetLan(form.GetLanIndex());
            dialogs[3] = login;
            dialogs[4] = activation;
            texts[3] = login.Text + Priv.Get<Label>(login, "pwdLabel").Text + Priv.Get<string>(login, "failStr");
            texts[4] = activation.Text + Priv.Get<Label>(activation, "codeLabel").Text + Priv.Get<string>(activation, "failStr");
            Assert.Equal(new[] { "اختر الأسلاك / الوضع:موافق", "العلامة: Audiابدأ", "معالجة البياناتاستعراض...",
                "تسجيل الدخولكلمة المرور:الحساب أو كلمة المرور غير صحيحة", "التفعيلرمز التفعيل:فشل التفعيل" }, texts);
            // All five dialogs, from the handlers and built directly, must be right to left.
            Assert.All(dialogs, f => Assert.Equal(RightToLeft.Yes, f.RightToLeft));
        }
    }
}
