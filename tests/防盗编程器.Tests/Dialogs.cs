using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace 防盗编程器.Tests
{
    /// <summary>
    /// Drives modal dialogs from a timer, as a user would answer them.
    /// </summary>
    static class Dialogs
    {
        static readonly List<Form> used = new List<Form>();

        /// <summary>
        /// Joins the engine's callbacks to MainForm's static methods as MainForm_Shown does.
        /// </summary>
        public static void JoinEngine()
        {
            ImmoProgClass.initCallbackGetLanIndex(MainForm.CGetLanIndex);
            ImmoProgClass.initCallbackShowMessageBoxForm(MainForm.ShowMessageBoxForm);
            ImmoProgClass.initCallbackShowMessageBoxFormOne(MainForm.ShowMessageBoxFormOne);
            ImmoProgClass.initCallbackShowMessageBoxFormTwo(MainForm.ShowMessageBoxFormTwo);
            ImmoProgClass.initCallbackWaitForm(MainForm.CWaitForm);
            ImmoProgClass.initCallbackCloseWaitForm(waitMessageForm.CCloseForm);
            ImmoProgClass.initCallbackGetAccessTokenAndJwiCC(MainForm.CGetAccessTokenAndJwiCC);
            ImmoProgClass.initCallbackDosSendUrl(MainForm.DosSend);
        }

        /// <summary>
        /// Runs run (which shows a dialog) while a timer does each step once it returns true; after
        /// 20 s every open form is closed. Every step must have been done.
        /// </summary>
        public static void Drive(Action run, params Func<bool>[] steps)
        {
            int i = 0, start = Environment.TickCount;
            used.Clear();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (Environment.TickCount - start > 20000)
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).ToList()) f.Close();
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

        /// <summary>
        /// Clicks a button of the shown form of type T not handled yet; before is done first.
        /// </summary>
        public static Func<bool> Press<T>(Func<T, Button> button, Action<T> before = null) where T : Form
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

        /// <summary>
        /// Presses button id (1-based; 0: the close button) of the next message box, keeping its text.
        /// </summary>
        public static Func<bool> Box(int id, Action<string> text = null)
        {
            return Press<messageBoxForm>(f => id == 0 ? Priv.Get<Button>(f, "closeButton") : (Button)Priv.Get<FlowLayoutPanel>(f, "buttonPanel").Controls[id - 1],
                f => text?.Invoke(Priv.Get<TextBox>(f, "messageTextBox").Text));
        }
    }
}
