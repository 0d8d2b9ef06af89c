using System;
using System.Drawing;
using System.Windows.Forms;

namespace 防盗编程器
{
    /// <summary>
    /// 功能窗口: shows the brand, model and ECU of a task (param holds them on three lines) and runs
    /// the task through the engine when the user starts it.
    /// </summary>
    public partial class FunctionForm : Form
    {
        private string param;
        private uint taskId;
        private string[] names = { "", "", "" };        // brand, model, ECU
        private string[] captions = { "", "", "" };

        public FunctionForm(string title, string param, uint taskId, int unused, bool ar)
        {
            InitializeComponent();
            this.param = param;
            this.taskId = taskId;
            titleLabel.Text = title;
            string[] parts = param.Split('\n');
            Array.Copy(parts, names, Math.Min(parts.Length, names.Length));
            if (ar)
            {
                this.RightToLeft = RightToLeft.Yes;
            }
            ShowNames();
        }

        public void setColor(Color color1, Color color2)
        {
            titlePanel.Begin_bgcolor = color1;
            titlePanel.End_bgcolor = color2;
        }

        public void setFont(Font font)
        {
            this.Font = font;
        }

        public void SetLan(int lanIndex)
        {
            captions = MainForm.LanText(lanIndex, "FunctionForm.captions").Split('|');
            startButton.Text = MainForm.LanText(lanIndex, "FunctionForm.startButton");
            if (lanIndex == 14)
            {
                this.RightToLeft = RightToLeft.Yes;
            }
            ShowNames();
        }

        public void setECU(string ecu)
        {
            names[2] = ecu;
            ShowNames();
        }

        private void ShowNames()
        {
            brandLabel.Text = captions[0] + " " + names[0];
            modelLabel.Text = captions[1] + " " + names[1];
            ecuLabel.Text = captions[2] + " " + names[2];
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            ImmoProgClass.StartFunction(taskId, param);
        }
    }
}
