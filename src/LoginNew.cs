using System;
using System.Windows.Forms;

namespace 防盗编程器
{
    /// <summary>
    /// 登录窗口: signs in with account and password through activation for the box's serial and
    /// hands the session on to MainForm (tokens, jwi, cc, accessIdAndSignKeyInfo) and saves it in key/fc.dat.
    /// </summary>
    public partial class LoginNew : Form
    {
        private int lanIndex;
        private string failStr;

        public LoginNew(int lanIndex)
        {
            InitializeComponent();
            this.lanIndex = lanIndex;
            if (lanIndex == 14)
            {
                this.RightToLeft = RightToLeft.Yes;
            }
            this.Text = MainForm.LanText(lanIndex, "LoginNew.Text");
            accountLabel.Text = MainForm.LanText(lanIndex, "LoginNew.accountLabel");
            pwdLabel.Text = MainForm.LanText(lanIndex, "LoginNew.pwdLabel");
            okButton.Text = MainForm.LanText(lanIndex, "OkStr");
            cancelButton.Text = MainForm.LanText(lanIndex, "cancelStr");
            failStr = MainForm.LanText(lanIndex, "LoginNew.failStr");
        }

        //显示遮掩的账号和邮箱
        public void setInfo(string account, string pwd, string email)
        {
            infoLabel.Text = account + "\r\n" + email;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string tokenStr = "";
            int ret;
            using (activation login = new activation(lanIndex == 14))
            {
                ret = login.GetOidcLogin_password(accountTextBox.Text.Trim(), pwdTextBox.Text, MainForm.accessIdAndSignKeyInfo.getSerialNum(), ref MainForm.curAccessToken, ref MainForm.curIdToken, ref MainForm.curRefreshToken, ref tokenStr);
            }
            if (ret != 0)
            {
                new CustomMessageBox(this.Text, failStr, MainForm.OkStr, lanIndex == 14).ShowDialog();
                return;
            }
            MainForm.accessIdAndSignKeyInfo.setCcToken(tokenStr);
            MainForm.accessIdAndSignKeyInfo.setAuthorizationValuePrefix("Bearer");
            MainForm.setSessionFromTokens();
            this.DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
