using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace 防盗编程器
{
    /// <summary>
    /// 线束与模式选择框: lists an ECU's wiring/modes; OK gives DialogResult.OK with the chosen mode
    /// in curString, Cancel gives DialogResult.Cancel.
    /// </summary>
    public partial class SelectModeForm : Form
    {
        public string curString = "";

        public SelectModeForm(string ecu, List<string> modes, bool ar)
        {
            InitializeComponent();
            this.Text = ecu;
            titleLabel.Text = ecu;
            foreach (string mode in modes)
            {
                modeListBox.Items.Add(mode);
            }
            if (modeListBox.Items.Count > 0)
            {
                modeListBox.SelectedIndex = 0;
            }
            if (ar)
            {
                this.RightToLeft = RightToLeft.Yes;
            }
        }

        public void setColor(Color color1, Color color2)
        {
            titlePanel.Begin_bgcolor = color1;
            titlePanel.End_bgcolor = color2;
        }

        public void SetLan(int lanIndex)
        {
            promptLabel.Text = MainForm.LanText(lanIndex, "SelectModeForm.promptLabel");
            okButton.Text = MainForm.LanText(lanIndex, "OkStr");
            cancelButton.Text = MainForm.LanText(lanIndex, "cancelStr");
            if (lanIndex == 14)
            {
                this.RightToLeft = RightToLeft.Yes;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (modeListBox.SelectedIndex < 0)
            {
                return;
            }
            curString = modeListBox.SelectedItem.ToString();
            this.DialogResult = DialogResult.OK;
        }
    }
}
