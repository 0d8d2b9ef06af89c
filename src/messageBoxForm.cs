using System;
using System.Windows.Forms;

namespace 防盗编程器
{
    /// <summary>
    /// 消息框: the engine's message box with one, two or any number of buttons.
    /// </summary>
    public partial class messageBoxForm : Form
    {
        // 1 for the first button, 2 for the second and so on; 0 when closed otherwise.
        private int buttonId = 0;

        public messageBoxForm(string title, string text, string[] buttons, bool ar)
        {
            InitializeComponent();
            this.Text = title;
            titleLabel.Text = title;
            messageTextBox.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
            if (ar)
            {
                this.RightToLeft = RightToLeft.Yes;
            }
            for (int i = 0; i < buttons.Length; i++)
            {
                Button button = new Button { Text = buttons[i], AutoSize = true, Tag = i + 1 };
                button.Click += button_Click;
                buttonPanel.Controls.Add(button);
            }
        }

        public messageBoxForm(string title, string text, string button1, bool ar)
            : this(title, text, new string[] { button1 }, ar)
        {
        }

        public messageBoxForm(string title, string text, string button1, string button2, bool ar)
            : this(title, text, new string[] { button1, button2 }, ar)
        {
        }

        public int GetButtonId()
        {
            return buttonId;
        }

        private void button_Click(object sender, EventArgs e)
        {
            buttonId = (int)((Button)sender).Tag;
            this.DialogResult = DialogResult.OK;
        }
    }
}
