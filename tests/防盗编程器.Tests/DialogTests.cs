using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static 防盗编程器.Tests.Dialogs;

namespace 防盗编程器.Tests
{
    /// <summary>
    /// The message-box and wait-form callbacks of MainForm that the engine calls (with a MainForm
    /// built, as the program builds it, for curDlg).
    /// </summary>
    public class DialogTests : IDisposable
    {
        readonly MainForm main;

        public DialogTests()
        {
            main = new MainForm();
        }

        public void Dispose()
        {
            main.Dispose();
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

        // The start's warning box, as MainForm_Shown builds it, shows "checksum" in red, also right
        // to left in Arabic with its right-to-left mark; with no word to colour it is still built.
        [Fact]
        public void StartWarningBoxColoursTheKeyword()
        {
            foreach (bool ar in new[] { false, true })
            {
                using (CustomMessageBox box = new CustomMessageBox("t", ar ? "\u200Fلا تكتب بيانات فشل فيها checksum." : "Never write data whose checksum fails.", "Cancel", "OK", ar, "checksum", Color.Red, MessageBoxButtons.OKCancel))
                {
                    RichTextBox text = Priv.Get<RichTextBox>(box, "messageRichTextBox");
                    text.Select(text.Text.IndexOf("checksum"), 8);
                    Assert.Equal(Color.Red.ToArgb(), text.SelectionColor.ToArgb());
                }
            }
            new CustomMessageBox("t", "Never write data whose checksum fails.", "Cancel", "OK", false, "", Color.Red, MessageBoxButtons.OKCancel).Dispose();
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
