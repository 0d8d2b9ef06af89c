namespace 防盗编程器
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.button1 = new 防盗编程器.FuncRoundButton();
            this.button2 = new 防盗编程器.FuncRoundButton();
            this.button3 = new 防盗编程器.FuncRoundButton();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button7 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.PlatformButton = new 防盗编程器.FuncRoundButton();
            this.DealDataButton = new 防盗编程器.FuncRoundButton();
            this.SettingButton = new 防盗编程器.FuncRoundButton();
            this.listBox5 = new System.Windows.Forms.ListBox();
            this.BrandListBox = new System.Windows.Forms.ListBox();
            this.modelListBox = new System.Windows.Forms.ListBox();
            this.engineListBox = new System.Windows.Forms.ListBox();
            this.ecuListBox = new System.Windows.Forms.ListBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(86)))), ((int)(((byte)(150)))));
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1100, 50);
            this.panel1.TabIndex = 0;
            this.panel1.DoubleClick += new System.EventHandler(this.panel1_DoubleClick);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(12, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 26);
            this.label5.TabIndex = 0;
            this.label5.Text = "防盗编程器";
            // 
            // button1
            // 
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.LinearGradient = true;
            this.button1.RoundRadius = 8;
            this.button1.Location = new System.Drawing.Point(700, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(74, 40);
            this.button1.TabIndex = 1;
            this.button1.Text = "更新";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.LinearGradient = true;
            this.button2.RoundRadius = 8;
            this.button2.Location = new System.Drawing.Point(780, 5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(74, 40);
            this.button2.TabIndex = 2;
            this.button2.Text = "反馈";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.LinearGradient = true;
            this.button3.RoundRadius = 8;
            this.button3.Location = new System.Drawing.Point(860, 5);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(74, 40);
            this.button3.TabIndex = 3;
            this.button3.Text = "帮助";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.ForeColor = System.Drawing.Color.White;
            this.button4.Location = new System.Drawing.Point(960, 5);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(40, 40);
            this.button4.TabIndex = 4;
            this.button4.Text = "—";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.FlatAppearance.BorderSize = 0;
            this.button5.ForeColor = System.Drawing.Color.White;
            this.button5.Location = new System.Drawing.Point(1005, 5);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(40, 40);
            this.button5.TabIndex = 5;
            this.button5.Text = "□";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.FlatAppearance.BorderSize = 0;
            this.button6.ForeColor = System.Drawing.Color.White;
            this.button6.Location = new System.Drawing.Point(1050, 5);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(40, 40);
            this.button6.TabIndex = 6;
            this.button6.Text = "×";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(12, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 26);
            this.label6.TabIndex = 7;
            this.label6.Text = "全部";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.LightGray;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(112, 60);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(24, 26);
            this.pictureBox3.TabIndex = 8;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 16;
            this.listBox1.Items.AddRange(new object[] {
            "全部",
            "品牌",
            "车型",
            "ECU/TCU"});
            this.listBox1.Location = new System.Drawing.Point(12, 86);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(124, 68);
            this.listBox1.TabIndex = 9;
            this.listBox1.Visible = false;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(145, 60);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(260, 26);
            this.textBox1.TabIndex = 10;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(410, 58);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(70, 30);
            this.button7.TabIndex = 11;
            this.button7.Text = "搜索";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(690, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 26);
            this.label7.TabIndex = 12;
            this.label7.Text = "简体中文";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.LightGray;
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Location = new System.Drawing.Point(800, 60);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(24, 26);
            this.pictureBox4.TabIndex = 13;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 16;
            this.listBox2.Items.AddRange(new object[] {
            "简体中文",
            "English",
            "العربية"});
            this.listBox2.Location = new System.Drawing.Point(690, 86);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(134, 52);
            this.listBox2.TabIndex = 14;
            this.listBox2.Visible = false;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(832, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 26);
            this.label8.TabIndex = 15;
            this.label8.Text = "12";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.LightGray;
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Location = new System.Drawing.Point(882, 60);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(24, 26);
            this.pictureBox5.TabIndex = 16;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // listBox3
            // 
            this.listBox3.FormattingEnabled = true;
            this.listBox3.ItemHeight = 16;
            this.listBox3.Items.AddRange(new object[] {
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19"});
            this.listBox3.Location = new System.Drawing.Point(832, 86);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(74, 164);
            this.listBox3.TabIndex = 17;
            this.listBox3.Visible = false;
            this.listBox3.SelectedIndexChanged += new System.EventHandler(this.listBox3_SelectedIndexChanged);
            // 
            // listBox4
            // 
            this.listBox4.FormattingEnabled = true;
            this.listBox4.ItemHeight = 16;
            this.listBox4.Items.AddRange(new object[] {
            "蓝色",
            "绿色"});
            this.listBox4.Location = new System.Drawing.Point(920, 56);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(80, 36);
            this.listBox4.TabIndex = 18;
            this.listBox4.SelectedIndexChanged += new System.EventHandler(this.listBox4_SelectedIndexChanged);
            // 
            // PlatformButton
            // 
            this.PlatformButton.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.PlatformButton.ForeColor = System.Drawing.Color.White;
            this.PlatformButton.LinearGradient = true;
            this.PlatformButton.RoundRadius = 10;
            this.PlatformButton.Location = new System.Drawing.Point(10, 100);
            this.PlatformButton.Name = "PlatformButton";
            this.PlatformButton.Size = new System.Drawing.Size(150, 90);
            this.PlatformButton.TabIndex = 19;
            this.PlatformButton.Text = "论坛";
            this.PlatformButton.Click += new System.EventHandler(this.PlatformButton_Click);
            // 
            // DealDataButton
            // 
            this.DealDataButton.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.DealDataButton.ForeColor = System.Drawing.Color.White;
            this.DealDataButton.LinearGradient = true;
            this.DealDataButton.RoundRadius = 10;
            this.DealDataButton.Location = new System.Drawing.Point(10, 200);
            this.DealDataButton.Name = "DealDataButton";
            this.DealDataButton.Size = new System.Drawing.Size(150, 90);
            this.DealDataButton.TabIndex = 20;
            this.DealDataButton.Text = "数据处理";
            this.DealDataButton.Click += new System.EventHandler(this.DealDataButton_Click);
            // 
            // SettingButton
            // 
            this.SettingButton.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.SettingButton.ForeColor = System.Drawing.Color.White;
            this.SettingButton.LinearGradient = true;
            this.SettingButton.RoundRadius = 10;
            this.SettingButton.Location = new System.Drawing.Point(10, 300);
            this.SettingButton.Name = "SettingButton";
            this.SettingButton.Size = new System.Drawing.Size(150, 90);
            this.SettingButton.TabIndex = 21;
            this.SettingButton.Text = "设置";
            this.SettingButton.Click += new System.EventHandler(this.SettingButton_Click);
            // 
            // listBox5
            // 
            this.listBox5.FormattingEnabled = true;
            this.listBox5.ItemHeight = 16;
            this.listBox5.Location = new System.Drawing.Point(10, 400);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new System.Drawing.Size(150, 260);
            this.listBox5.TabIndex = 22;
            this.listBox5.Click += new System.EventHandler(this.listBox5_Click);
            // 
            // BrandListBox
            // 
            this.BrandListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.BrandListBox.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.BrandListBox.FormattingEnabled = true;
            this.BrandListBox.HorizontalScrollbar = true;
            this.BrandListBox.IntegralHeight = false;
            this.BrandListBox.ItemHeight = 26;
            this.BrandListBox.Location = new System.Drawing.Point(170, 100);
            this.BrandListBox.Name = "BrandListBox";
            this.BrandListBox.Size = new System.Drawing.Size(225, 560);
            this.BrandListBox.TabIndex = 23;
            this.BrandListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_DrawItem);
            // 
            // modelListBox
            // 
            this.modelListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.modelListBox.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.modelListBox.FormattingEnabled = true;
            this.modelListBox.HorizontalScrollbar = true;
            this.modelListBox.IntegralHeight = false;
            this.modelListBox.ItemHeight = 26;
            this.modelListBox.Location = new System.Drawing.Point(400, 100);
            this.modelListBox.Name = "modelListBox";
            this.modelListBox.Size = new System.Drawing.Size(225, 560);
            this.modelListBox.TabIndex = 24;
            this.modelListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_DrawItem);
            // 
            // engineListBox
            // 
            this.engineListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.engineListBox.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.engineListBox.FormattingEnabled = true;
            this.engineListBox.HorizontalScrollbar = true;
            this.engineListBox.IntegralHeight = false;
            this.engineListBox.ItemHeight = 26;
            this.engineListBox.Location = new System.Drawing.Point(630, 100);
            this.engineListBox.Name = "engineListBox";
            this.engineListBox.Size = new System.Drawing.Size(225, 560);
            this.engineListBox.TabIndex = 25;
            this.engineListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_DrawItem);
            // 
            // ecuListBox
            // 
            this.ecuListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ecuListBox.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.ecuListBox.FormattingEnabled = true;
            this.ecuListBox.HorizontalScrollbar = true;
            this.ecuListBox.IntegralHeight = false;
            this.ecuListBox.ItemHeight = 26;
            this.ecuListBox.Location = new System.Drawing.Point(860, 100);
            this.ecuListBox.Name = "ecuListBox";
            this.ecuListBox.Size = new System.Drawing.Size(230, 560);
            this.ecuListBox.TabIndex = 26;
            this.ecuListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_DrawItem);
            this.BrandListBox.SelectedIndexChanged += new System.EventHandler(this.BrandListBox_SelectedIndexChanged);
            this.modelListBox.SelectedIndexChanged += new System.EventHandler(this.modelListBox_SelectedIndexChanged);
            this.engineListBox.DoubleClick += new System.EventHandler(this.tcuListBox_DoubleClick);
            this.ecuListBox.DoubleClick += new System.EventHandler(this.ecuListBox_DoubleClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(1100, 670);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.listBox3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.listBox4);
            this.Controls.Add(this.PlatformButton);
            this.Controls.Add(this.DealDataButton);
            this.Controls.Add(this.SettingButton);
            this.Controls.Add(this.listBox5);
            this.Controls.Add(this.BrandListBox);
            this.Controls.Add(this.modelListBox);
            this.Controls.Add(this.engineListBox);
            this.Controls.Add(this.ecuListBox);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "防盗编程器";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;
        private 防盗编程器.FuncRoundButton button1;
        private 防盗编程器.FuncRoundButton button2;
        private 防盗编程器.FuncRoundButton button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.ListBox listBox3;
        private System.Windows.Forms.ListBox listBox4;
        private 防盗编程器.FuncRoundButton PlatformButton;
        private 防盗编程器.FuncRoundButton DealDataButton;
        private 防盗编程器.FuncRoundButton SettingButton;
        private System.Windows.Forms.ListBox listBox5;
        private System.Windows.Forms.ListBox BrandListBox;
        private System.Windows.Forms.ListBox modelListBox;
        private System.Windows.Forms.ListBox engineListBox;
        private System.Windows.Forms.ListBox ecuListBox;
    }
}
