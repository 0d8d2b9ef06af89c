namespace 防盗编程器
{
    partial class activation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.snTitleLabel = new System.Windows.Forms.Label();
            this.snLabel = new System.Windows.Forms.Label();
            this.codeLabel = new System.Windows.Forms.Label();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // snTitleLabel
            // 
            this.snTitleLabel.Location = new System.Drawing.Point(20, 20);
            this.snTitleLabel.Name = "snTitleLabel";
            this.snTitleLabel.Size = new System.Drawing.Size(110, 23);
            // 
            // snLabel
            // 
            this.snLabel.Location = new System.Drawing.Point(130, 20);
            this.snLabel.Name = "snLabel";
            this.snLabel.Size = new System.Drawing.Size(210, 23);
            // 
            // codeLabel
            // 
            this.codeLabel.Location = new System.Drawing.Point(20, 55);
            this.codeLabel.Name = "codeLabel";
            this.codeLabel.Size = new System.Drawing.Size(110, 23);
            // 
            // codeTextBox
            // 
            this.codeTextBox.Location = new System.Drawing.Point(130, 52);
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new System.Drawing.Size(210, 23);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(130, 100);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 30);
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(240, 100);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 30);
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // activation
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(360, 150);
            this.Controls.Add(this.snTitleLabel);
            this.Controls.Add(this.snLabel);
            this.Controls.Add(this.codeLabel);
            this.Controls.Add(this.codeTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "activation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label snTitleLabel;
        private System.Windows.Forms.Label snLabel;
        private System.Windows.Forms.Label codeLabel;
        private System.Windows.Forms.TextBox codeTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
