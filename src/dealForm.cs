using System;
using System.Drawing;
using System.Windows.Forms;

namespace 防盗编程器
{
    /// <summary>
    /// 数据处理: the user picks a data file and hands it to the engine, which answers through its
    /// callbacks; then the dialog closes.
    /// </summary>
    public partial class dealForm : Form
    {
        public dealForm(bool ar)
        {
            InitializeComponent();
            if (ar)
            {
                this.RightToLeft = RightToLeft.Yes;
            }
        }

        // Title bar gradient, then the buttons' colour and their colour under the mouse.
        public void setColor(Color color1, Color color2, Color leaveColor, Color enterColor)
        {
            titlePanel.Begin_bgcolor = color1;
            titlePanel.End_bgcolor = color2;
            foreach (Button button in new Button[] { browseButton, dealButton })
            {
                button.FlatStyle = FlatStyle.Flat;
                button.ForeColor = Color.White;
                button.BackColor = leaveColor;
                button.FlatAppearance.MouseOverBackColor = enterColor;
            }
        }

        public void setFont(Font font)
        {
            this.Font = font;
        }

        public void SetLan(int lanIndex)
        {
            this.Text = titleLabel.Text = MainForm.LanText(lanIndex, "dealForm.Text");
            promptLabel.Text = MainForm.LanText(lanIndex, "dealForm.promptLabel");
            browseButton.Text = MainForm.LanText(lanIndex, "dealForm.browseButton");
            dealButton.Text = MainForm.LanText(lanIndex, "dealForm.dealButton");
            if (lanIndex == 14)
            {
                this.RightToLeft = RightToLeft.Yes;
            }
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                pathTextBox.Text = openFileDialog.FileName;
            }
        }

        private void dealButton_Click(object sender, EventArgs e)
        {
            if (pathTextBox.Text.Trim() == "")
            {
                return;
            }
            ImmoProgClass.DealData(pathTextBox.Text.Trim());
            this.DialogResult = DialogResult.OK;
        }
    }
}
