using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;
using 联网;

namespace 防盗编程器.Tests
{
    /// <summary>
    /// The dialogs, and the engine's callbacks joined to MainForm's static methods as MainForm_Shown
    /// registers them (with a MainForm built, as the program builds it, for curDlg).
    /// </summary>
    public class DialogTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        readonly MainForm main;
        readonly List<Form> used = new List<Form>();

        public DialogTests()
        {
            main = new MainForm();
            ImmoProgClass.initCallbackGetLanIndex(MainForm.CGetLanIndex);
            ImmoProgClass.initCallbackShowMessageBoxForm(MainForm.ShowMessageBoxForm);
            ImmoProgClass.initCallbackShowMessageBoxFormOne(MainForm.ShowMessageBoxFormOne);
            ImmoProgClass.initCallbackShowMessageBoxFormTwo(MainForm.ShowMessageBoxFormTwo);
            ImmoProgClass.initCallbackWaitForm(MainForm.CWaitForm);
            ImmoProgClass.initCallbackCloseWaitForm(waitMessageForm.CCloseForm);
            ImmoProgClass.initCallbackGetAccessTokenAndJwiCC(MainForm.CGetAccessTokenAndJwiCC);
            ImmoProgClass.initCallbackDosSendUrl(MainForm.DosSend);
        }

        public void Dispose()
        {
            main.Dispose();
        }

        // Runs run (which shows a dialog) while a timer does each step once it returns true; after
        // 20 s every open form is closed.
        void Drive(Action run, params Func<bool>[] steps)
        {
            int i = 0, start = Environment.TickCount;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (Environment.TickCount - start > 20000)
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                }
                else if (i < steps.Length && steps[i]())
                {
                    i++;
                }
            };
            timer.Start();
            run();
            timer.Stop();
            timer.Dispose();
            Assert.Equal(steps.Length, i);
        }

        // Clicks a button of the shown form of type T not handled yet; before is done first.
        Func<bool> Press<T>(Func<T, Button> button, Action<T> before = null) where T : Form
        {
            return () =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !used.Contains(f));
                if (form == null) return false;
                used.Add(form);
                before?.Invoke(form);
                form.BeginInvoke((Action)(() => button(form).PerformClick()));
                return true;
            };
        }

        // Presses button id (1-based; 0: the close button) of the next message box, keeping its text.
        Func<bool> Box(int id, Action<string> text = null)
        {
            return Press<messageBoxForm>(f => id == 0 ? Priv.Get<Button>(f, "closeButton") : (Button)Priv.Get<FlowLayoutPanel>(f, "buttonPanel").Controls[id - 1],
                f => text?.Invoke(Priv.Get<TextBox>(f, "messageTextBox").Text));
        }

        [Fact]
        public void MessageBoxCallbacksReturnThePressedButton()
        {
            int id = -1;
            Drive(() => id = MainForm.ShowMessageBoxForm("t", "x", 3, "a\tb\tc"), Box(3));
            Assert.Equal(3, id);
            Drive(() => id = MainForm.ShowMessageBoxFormTwo("t", "x", "a", "b"), Box(2));
            Assert.Equal(2, id);
            Drive(() => id = MainForm.ShowMessageBoxFormOne("t", "x", "a"), Box(1));
            Assert.Equal(1, id);
            Drive(() => id = MainForm.ShowMessageBoxFormTwo("t", "x", "a", "b"), Box(0));
            Assert.Equal(0, id);
        }

        [Fact]
        public void SelectModeGivesTheChosenModeOrCancel()
        {
            List<string> modes = new List<string> { "OBD", "Bench" };
            SelectModeForm ok = new SelectModeForm("EDC17", modes, false);
            DialogResult result = DialogResult.None;
            Drive(() => result = ok.ShowDialog(), Press<SelectModeForm>(f => Priv.Get<Button>(f, "okButton"), f => Priv.Get<ListBox>(f, "modeListBox").SelectedIndex = 1));
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("Bench", ok.curString);

            SelectModeForm cancel = new SelectModeForm("EDC17", modes, false);
            Drive(() => result = cancel.ShowDialog(), Press<SelectModeForm>(f => Priv.Get<Button>(f, "cancelButton")));
            Assert.Equal(DialogResult.Cancel, result);
        }

        [Fact]
        public void FunctionStartSendsTheTaskThroughDosSendAndShowsTheReply()
        {
            MainForm.accessIdAndSignKeyInfo = new AccessIdAndSignKeyInfo();
            MainForm.accessIdAndSignKeyInfo.setAccessToken("tok-1");
            MainForm.accessIdAndSignKeyInfo.setCC("cc-1");
            FunctionForm function = new FunctionForm("Audi > EDC17", "Audi\nA4\nEDC17", 17, 0, false);
            string reply = "";
            Drive(() => function.ShowDialog(),
                Press<FunctionForm>(f => Priv.Get<Button>(f, "startButton")),
                Box(1),
                Box(1, t => reply = t),
                () => { function.BeginInvoke((Action)(() => Priv.Get<Button>(function, "closeButton").PerformClick())); return true; });
            JObject echo = JObject.Parse(reply);
            Assert.Equal("POST", (string)echo["method"]);
            Assert.Equal("/diagnostic/task/17", (string)echo["path"]);
            Assert.Equal("Bearer tok-1", (string)echo["headers"]["Authorization"]);
            Assert.Equal("17", (string)echo["form"]["taskId"]);
            Assert.Equal("Audi\nA4\nEDC17", (string)echo["form"]["param"]);
            Assert.Equal("cc-1", (string)echo["form"]["cc"]);
            Assert.Empty(Application.OpenForms.OfType<waitMessageForm>());
        }

        [Fact]
        public void DealFormHandsTheFileToTheEngineAndCloses()
        {
            string file = Path.Combine(Application.StartupPath, "deal.bin");
            File.WriteAllBytes(file, new byte[] { 1, 2, 0xFF });
            dealForm deal = new dealForm(false);
            DialogResult result = DialogResult.None;
            string reply = "";
            Drive(() => result = deal.ShowDialog(),
                Press<dealForm>(f => Priv.Get<Button>(f, "dealButton"), f => Priv.Get<TextBox>(f, "pathTextBox").Text = file),
                Box(1, t => reply = t));
            Assert.Equal(DialogResult.OK, result);
            Assert.Contains("deal.bin", reply);
            Assert.Contains("3 字节", reply);
            Assert.Contains("0102", reply);
        }

        [Fact]
        public void WaitFormIsReplacedAndClosed()
        {
            MainForm.CWaitForm("a", "b", false, 1);
            MainForm.CWaitForm("a", "c", false, 1);
            Assert.Single(Application.OpenForms.OfType<waitMessageForm>());
            waitMessageForm.CCloseForm();
            waitMessageForm.CCloseForm();
            Assert.Empty(Application.OpenForms.OfType<waitMessageForm>());
        }
    }
}
