using System;
using System.Windows.Forms;

namespace 防盗编程器
{
    /// <summary>
    /// 等待框: the non-modal wait dialog; at most one is open, a new one replaces the open one.
    /// flag true lets the user close it (its close button shows); type 1 shows a running progress
    /// bar under the text, any other type the text alone. MainForm's (…, false, 1) is thus a wait
    /// the user cannot dismiss, with a running bar.
    /// </summary>
    public partial class waitMessageForm : Form
    {
        private static waitMessageForm curForm = null;

        public waitMessageForm(string title, string text, bool flag, int type)
        {
            InitializeComponent();
            this.Text = title;
            titleLabel.Text = title;
            messageLabel.Text = text;
            closeButton.Visible = flag;
            progressBar.Visible = 1 == type;
            CCloseForm();
            curForm = this;
            this.FormClosed += (s, e) => { if (curForm == this) curForm = null; };
        }

        public static void CCloseForm()
        {
            waitMessageForm form = curForm;
            curForm = null;
            if (form != null)
            {
                form.Close();
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
