namespace 防盗编程器
{
    partial class FunctionForm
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
            this.titlePanel = new 防盗编程器.FuncRoundPanel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.brandLabel = new System.Windows.Forms.Label();
            this.modelLabel = new System.Windows.Forms.Label();
            this.ecuLabel = new System.Windows.Forms.Label();
            this.startButton = new System.Windows.Forms.Button();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.Begin_bgcolor = System.Drawing.Color.FromArgb(26, 156, 218);
            this.titlePanel.End_bgcolor = System.Drawing.Color.FromArgb(22, 79, 122);
            this.titlePanel.LinearGradient = true;
            this.titlePanel.RoundRadius = 0;
            this.titlePanel.Controls.Add(this.closeButton);
            this.titlePanel.Controls.Add(this.titleLabel);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(440, 50);
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Font = new System.Drawing.Font("Lucida Sans Unicode", 14F, System.Drawing.FontStyle.Bold);
            this.titleLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.titleLabel.Location = new System.Drawing.Point(10, 12);
            this.titleLabel.Name = "titleLabel";
            // 
            // closeButton
            // 
            this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.closeButton.Location = new System.Drawing.Point(398, 9);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(32, 32);
            this.closeButton.Text = "×";
            // 
            // brandLabel
            // 
            this.brandLabel.Location = new System.Drawing.Point(20, 70);
            this.brandLabel.Name = "brandLabel";
            this.brandLabel.Size = new System.Drawing.Size(400, 30);
            // 
            // modelLabel
            // 
            this.modelLabel.Location = new System.Drawing.Point(20, 105);
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.Size = new System.Drawing.Size(400, 30);
            // 
            // ecuLabel
            // 
            this.ecuLabel.Location = new System.Drawing.Point(20, 140);
            this.ecuLabel.Name = "ecuLabel";
            this.ecuLabel.Size = new System.Drawing.Size(400, 30);
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(160, 190);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(120, 36);
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // FunctionForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(440, 245);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.ecuLabel);
            this.Controls.Add(this.modelLabel);
            this.Controls.Add(this.brandLabel);
            this.Controls.Add(this.titlePanel);
            this.Font = new System.Drawing.Font("Lucida Sans Unicode", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FunctionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private 防盗编程器.FuncRoundPanel titlePanel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label brandLabel;
        private System.Windows.Forms.Label modelLabel;
        private System.Windows.Forms.Label ecuLabel;
        private System.Windows.Forms.Button startButton;
    }
}
