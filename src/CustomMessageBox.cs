using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using 防盗编程器;

/// <summary>
/// 描述：自定义MessageBox
/// </summary>
public class CustomMessageBox : Form
{
    FuncRoundPanel panel;
    Label titleLabel;
    Button closeButton;
    LabelEx messageLabel;
    RichTextBox messageRichTextBox;
    Button okButton;
    Button cancelButton;


    /// <summary>
    /// Set only between a press and a release on the title bar; oldMousePosition holds the press
    /// point in the pressed control's own coordinates.
    /// </summary>
    bool moving = false;
    Point oldMousePosition;

    /// <summary>
    /// Two-button dialog with a plain label. speFlag shows the message in red, left-aligned and
    /// wider.
    /// </summary>
    public CustomMessageBox(string title, string message, string okButtonText, string cancelButtonText, bool arFlag, MessageBoxButtons buttons = MessageBoxButtons.OKCancel, bool speFlag = false)
    {
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ControlBox = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

        this.Size = new System.Drawing.Size(340, 170);
        this.ShowInTaskbar = false;
        this.Text = title;
        this.TopMost = true;
        // Gradient title bar across the full form width and 50 high. Content starts at y 60, just
        // below it.
        panel = new FuncRoundPanel() { Size = new System.Drawing.Size(this.Width, 50) };
        this.Controls.Add(panel);
        panel.Location = new Point(0, 0);
        panel.RoundRadius = 0;
        panel.LinearGradient = true;
        panel.Begin_bgcolor = Color.FromArgb(26, 156, 218);
        panel.End_bgcolor = Color.FromArgb(22, 79, 122);
        // The panel and the title label share the drag handlers, so dragging on the title text
        // also moves the form.
        panel.MouseDown += panel_MouseDown;
        panel.MouseMove += panel_MouseMove;
        panel.MouseUp += panel_MouseUp;

        titleLabel = new System.Windows.Forms.Label();
        titleLabel.AutoSize = true;
        titleLabel.Text = title;
        if (arFlag)
        {
            titleLabel.RightToLeft = RightToLeft.Yes;
            // U+200F is the right-to-left mark. Once the control itself is set to right-to-left,
            // the mark is stripped from the shown text.
            title = title.Replace("\u200F", "");
            titleLabel.Text = title;
        }
        titleLabel.Font = new System.Drawing.Font("Lucida Sans Unicode", 14F, System.Drawing.FontStyle.Bold);
        titleLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
        panel.Controls.Add(titleLabel);
        titleLabel.Location = new System.Drawing.Point(0, 9);
        titleLabel.MouseDown += panel_MouseDown;
        titleLabel.MouseMove += panel_MouseMove;
        titleLabel.MouseUp += panel_MouseUp;

        closeButton = new System.Windows.Forms.Button();
        closeButton.Font = new System.Drawing.Font("Lucida Sans Unicode", 12F);
        panel.Controls.Add(closeButton);
        closeButton.Size = new System.Drawing.Size(32, 32);

        closeButton.BackColor = Color.Transparent;

        closeButton.BackgroundImage = global::防盗编程器.Properties.Resources.操作键_删除_2x;
        closeButton.BackgroundImageLayout = ImageLayout.Center;
        // Swaps the close icon on hover and back on leave.
        closeButton.MouseEnter += closeButton_MouseEnter;
        closeButton.MouseLeave += closeButton_MouseLeave;
        closeButton.FlatStyle = FlatStyle.Flat;
        closeButton.FlatAppearance.BorderSize = 0;
        closeButton.Location = new System.Drawing.Point(this.Width - closeButton.Width - 10, 9);
        closeButton.UseVisualStyleBackColor = true;

        // If the title and close button need more than the form width less 5, the form and title
        // bar are widened to fit them plus 5. The close button then sits 40 from the right edge,
        // which is its 32 width plus an 8 margin. A 320-wide title gives a width of 357 and a
        // button at 317.
        if (titleLabel.Width + closeButton.Width > this.Width - 5)
        {
            this.Width = titleLabel.Width + closeButton.Width + 5;
            panel.Width = titleLabel.Width + closeButton.Width + 5;
            closeButton.Location = new System.Drawing.Point(panel.Width - 40, 9);
        }

        messageLabel = new LabelEx();
        messageLabel.Font = new Font("Lucida Sans Unicode", 13F);
        // The message label starts at x 10. The form is widened later if the label does not fit.
        int maxWidth = 320;
        if (speFlag)
        {
            messageLabel.ForeColor = System.Drawing.Color.Red;
            maxWidth = 340;
            // The wider red message also widens the title bar by 20.
            panel.Width += 20;
        }

        // Turns the two-character sequence backslash-n into a real line break, so message strings
        // can carry line breaks as plain text.
        message = message.Replace("\\n", "\r\n");
        messageLabel.Text = message;
        messageLabel.Location = new Point(10, 60);
        messageLabel.Size = new Size(maxWidth, 70);

        messageLabel.TextAlign = ContentAlignment.MiddleCenter;
        if (speFlag)
        {
            messageLabel.TextAlign = ContentAlignment.MiddleLeft;
        }
        if (arFlag)
        {
            messageLabel.RightToLeft = RightToLeft.Yes;
            message = message.Replace("\u200F", "");
            messageLabel.Text = message;
        }

        okButton = new Button();
        okButton.Font = new Font("Lucida Sans Unicode", 12F);
        okButton.Text = okButtonText;
        if (arFlag)
        {
            okButton.RightToLeft = RightToLeft.Yes;
            okButtonText = okButtonText.Replace("\u200F", "");
            okButton.Text = okButtonText;
        }
        okButton.Location = new Point(40, 140);
        okButton.AutoSize = true;

        cancelButton = new Button();
        cancelButton.Font = new Font("Lucida Sans Unicode", 12F);
        cancelButton.Text = cancelButtonText;
        if (arFlag)
        {
            cancelButton.RightToLeft = RightToLeft.Yes;
            cancelButtonText = cancelButtonText.Replace("\u200F", "");
            cancelButton.Text = cancelButtonText;
        }
        cancelButton.AutoSize = true;
        cancelButton.Location = new Point(160, 140);
        // A button with a DialogResult closes a ShowDialog call with that result. The close button
        // gives the negative answer. Any other MessageBoxButtons value leaves all three at None,
        // so they do not close the form.
        if (MessageBoxButtons.OKCancel == buttons)
        {
            okButton.DialogResult = DialogResult.OK;
            cancelButton.DialogResult = DialogResult.Cancel;
            closeButton.DialogResult = DialogResult.Cancel;
        }
        else if (MessageBoxButtons.YesNo == buttons)
        {
            okButton.DialogResult = DialogResult.Yes;
            cancelButton.DialogResult = DialogResult.No;
            closeButton.DialogResult = DialogResult.No;
        }
        else if (MessageBoxButtons.RetryCancel == buttons)
        {
            okButton.DialogResult = DialogResult.Retry;
            cancelButton.DialogResult = DialogResult.Cancel;
            closeButton.DialogResult = DialogResult.Cancel;
        }

        #region 根据自己的数量来设置窗口大小
        // Grows the form to fit its content but never shrinks it. The title bar width is set only
        // above.
        if (this.Width <= messageLabel.Width)
        {
            this.Width = messageLabel.Width + 10;
        }

        if (this.Width <= okButton.Width + cancelButton.Width + 10)
        {
            this.Width = okButton.Width + cancelButton.Width + 20;
        }

        // 85 covers the 60 title area above the message, the 10 gap and the bottom margin.
        if (this.Height <= messageLabel.Height + okButton.Height + 85)
        {
            this.Height = messageLabel.Height + okButton.Height + 85;
        }

        messageLabel.Location = new Point((this.Width - messageLabel.Width) / 2, 60);
        // Both buttons are centred as a group with a 30 gap. Width 340 with buttons 80 and 90 puts
        // OK at (340-80-90-30)/2 = 70 and Cancel at 70+80+30 = 180.
        okButton.Location = new Point((this.Width - okButton.Width - cancelButton.Width - 30) / 2, 60 + messageLabel.Height + 10);
        cancelButton.Location = new Point((okButton.Location.X + okButton.Width + 30), 60 + messageLabel.Height + 10);
        #endregion

        this.Controls.Add(messageLabel);
        this.Controls.Add(okButton);
        this.Controls.Add(cancelButton);
    }

    /// <summary>
    /// One-button dialog. Both the OK and close buttons return Yes, so any way of closing gives the
    /// same answer.
    /// </summary>
    public CustomMessageBox(string title, string message, string okButtonText, bool arFlag)
    {
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ControlBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

        this.Size = new System.Drawing.Size(300, 170);
        this.Text = title;
        this.TopMost = true;
        panel = new FuncRoundPanel() { Size = new System.Drawing.Size(300, 50) };
        this.Controls.Add(panel);
        panel.Location = new Point(0, 0);
        panel.RoundRadius = 0;
        panel.LinearGradient = true;
        panel.Begin_bgcolor = Color.FromArgb(26, 156, 218);
        panel.End_bgcolor = Color.FromArgb(22, 79, 122);
        panel.MouseDown += panel_MouseDown;
        panel.MouseMove += panel_MouseMove;
        panel.MouseUp += panel_MouseUp;

        titleLabel = new System.Windows.Forms.Label();
        titleLabel.AutoSize = true;
        titleLabel.Text = title;
        if (arFlag)
        {
            titleLabel.RightToLeft = RightToLeft.Yes;
            title = title.Replace("\u200F", "");
            titleLabel.Text = title;
        }
        titleLabel.Font = new System.Drawing.Font("Lucida Sans Unicode", 18F, System.Drawing.FontStyle.Bold);
        titleLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
        panel.Controls.Add(titleLabel);
        titleLabel.Location = new System.Drawing.Point(0, 9);
        titleLabel.MouseDown += panel_MouseDown;
        titleLabel.MouseMove += panel_MouseMove;
        titleLabel.MouseUp += panel_MouseUp;

        closeButton = new System.Windows.Forms.Button();
        closeButton.Font = new System.Drawing.Font("Lucida Sans Unicode", 12F);
        panel.Controls.Add(closeButton);
        closeButton.Size = new System.Drawing.Size(32, 32);
        closeButton.BackgroundImage = global::防盗编程器.Properties.Resources.操作键_删除_2x;
        closeButton.BackgroundImageLayout = ImageLayout.Center;
        closeButton.MouseEnter += closeButton_MouseEnter;
        closeButton.MouseLeave += closeButton_MouseLeave;
        closeButton.FlatStyle = FlatStyle.Flat;
        closeButton.FlatAppearance.BorderSize = 0;
        closeButton.Location = new System.Drawing.Point(260, 9);
        closeButton.UseVisualStyleBackColor = true;

        if (titleLabel.Width + closeButton.Width > 298)
        {
            this.Width = titleLabel.Width + closeButton.Width + 5;
            panel.Width = titleLabel.Width + closeButton.Width + 5;
            closeButton.Location = new System.Drawing.Point(panel.Width - 40, 9);
        }

        message = message.Replace("\\n", "\r\n");
        messageLabel = new LabelEx();
        messageLabel.Font = new Font("Lucida Sans Unicode", 12F);
        messageLabel.Text = message;
        messageLabel.Location = new Point(10, 60);
        messageLabel.Size = new Size(280, 70);

        messageLabel.TextAlign = ContentAlignment.MiddleCenter;
        if (arFlag)
        {
            messageLabel.RightToLeft = RightToLeft.Yes;
            message = message.Replace("\u200F", "");
            messageLabel.Text = message;
        }

        okButton = new Button();
        okButton.Font = new Font("Lucida Sans Unicode", 12F);
        okButton.Text = okButtonText;
        if (arFlag)
        {
            okButton.RightToLeft = RightToLeft.Yes;
            okButtonText = okButtonText.Replace("\u200F", "");
            okButton.Text = okButtonText;
        }
        okButton.AutoSize = true;
        okButton.Location = new Point(120, 140);
        okButton.DialogResult = DialogResult.Yes;
        closeButton.DialogResult = DialogResult.Yes;

        #region 根据自己的数量来设置窗口大小
        if (this.Width <= messageLabel.Width)
        {
            this.Width = messageLabel.Width + 10;
        }

        if (this.Width <= okButton.Width + 10)
        {
            this.Width = okButton.Width + 20;
        }

        // This layout uses a bottom margin of 70 instead of the 85 used with two buttons.
        if (this.Height <= messageLabel.Height + okButton.Height + 70)
        {
            this.Height = messageLabel.Height + okButton.Height + 70;
        }

        messageLabel.Location = new Point((this.Width - messageLabel.Width) / 2, 60);
        // The single button is centred under the message.
        okButton.Location = new Point((this.Width - okButton.Width) / 2, 60 + messageLabel.Height + 10);
        #endregion

        this.Controls.Add(messageLabel);
        this.Controls.Add(okButton);
    }

    /// <summary>
    /// 构造函数1
    /// </summary>
    /// <param name="title">标题内容</param>
    /// <param name="message">消息内容</param>
    /// <param name="okButtonText">确定按钮内容</param>
    /// <param name="cancelButtonText">取消按钮内容</param>
    /// <param name="arFlag">是否从右往左</param>
    /// <param name="selectText">选中高亮颜色的文字</param>
    /// <param name="textSelectColor">高亮颜色</param>
    /// <param name="buttons">消息框按钮类型</param>
    public CustomMessageBox(string title, string message, string okButtonText, string cancelButtonText, bool arFlag,
                            string selectText, System.Drawing.Color textSelectColor,
                            MessageBoxButtons buttons = MessageBoxButtons.OKCancel)
    {
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ControlBox = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

        this.Size = new System.Drawing.Size(360, 170);
        this.ShowInTaskbar = false;
        this.Text = title;
        this.TopMost = true;

        panel = new FuncRoundPanel() { Size = new System.Drawing.Size(this.Width, 50) };
        this.Controls.Add(panel);
        panel.Location = new Point(0, 0);
        panel.RoundRadius = 0;
        panel.LinearGradient = true;
        panel.Begin_bgcolor = Color.FromArgb(26, 156, 218);
        panel.End_bgcolor = Color.FromArgb(22, 79, 122);
        panel.MouseDown += panel_MouseDown;
        panel.MouseMove += panel_MouseMove;
        panel.MouseUp += panel_MouseUp;

        titleLabel = new System.Windows.Forms.Label();
        titleLabel.AutoSize = true;
        titleLabel.Text = title;
        if (arFlag)
        {
            titleLabel.RightToLeft = RightToLeft.Yes;
            title = title.Replace("\u200F", "");
            titleLabel.Text = title;
        }
        titleLabel.Font = new System.Drawing.Font("Lucida Sans Unicode", 14F, System.Drawing.FontStyle.Bold);
        titleLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
        panel.Controls.Add(titleLabel);
        titleLabel.Location = new System.Drawing.Point(0, 9);
        titleLabel.MouseDown += panel_MouseDown;
        titleLabel.MouseMove += panel_MouseMove;
        titleLabel.MouseUp += panel_MouseUp;

        closeButton = new System.Windows.Forms.Button();
        closeButton.Font = new System.Drawing.Font("Lucida Sans Unicode", 12F);
        panel.Controls.Add(closeButton);
        closeButton.Size = new System.Drawing.Size(32, 32);
        closeButton.BackColor = Color.Transparent;
        closeButton.BackgroundImage = global::防盗编程器.Properties.Resources.操作键_删除_2x;
        closeButton.BackgroundImageLayout = ImageLayout.Center;
        closeButton.MouseEnter += closeButton_MouseEnter;
        closeButton.MouseLeave += closeButton_MouseLeave;
        closeButton.FlatStyle = FlatStyle.Flat;
        closeButton.FlatAppearance.BorderSize = 0;
        closeButton.Location = new System.Drawing.Point(this.Width - closeButton.Width - 10, 9);
        closeButton.UseVisualStyleBackColor = true;

        if (titleLabel.Width + closeButton.Width > this.Width - 5)
        {
            this.Width = titleLabel.Width + closeButton.Width + 5;
            panel.Width = titleLabel.Width + closeButton.Width + 5;
            closeButton.Location = new System.Drawing.Point(panel.Width - 40, 9);
        }

        // The rich text box is borderless and takes the form's back colour, so it looks like a
        // label but can colour single words.
        messageRichTextBox = new System.Windows.Forms.RichTextBox();
        messageRichTextBox.Font = new Font("Lucida Sans Unicode", 13.5F);
        messageRichTextBox.BorderStyle = BorderStyle.None;
        messageRichTextBox.BackColor = this.BackColor;
        // The rich text box is 340 wide in a 360 form, leaving 10 on each side after centring.
        int maxWidth = 340;
        message = message.Replace("\\n", "\r\n");
        messageRichTextBox.Text = message;
        messageRichTextBox.Location = new Point(10, 60);
        messageRichTextBox.Size = new Size(maxWidth, 70);
        // The right-to-left mark is stripped before the keywords are coloured; setting Text again
        // afterwards would wipe the colouring and alignment.
        if (arFlag)
        {
            messageRichTextBox.RightToLeft = RightToLeft.Yes;
            message = message.Replace("\u200F", "");
            messageRichTextBox.Text = message;
        }
        // The search runs on the message after the line-break conversion, so the indices match the
        // text in the box.
        List<int> selectIndexList = FindWordIgnoringCase(message, selectText);
        foreach (int item in selectIndexList)
        {
            messageRichTextBox.Select(item, selectText.Length);
            messageRichTextBox.SelectionColor = textSelectColor;
        }

        // Measures the word-wrapped height at the box width. The box only ever grows from 70 and
        // never shrinks.
        Size size = TextRenderer.MeasureText(message, messageRichTextBox.Font,
                   messageRichTextBox.Size, TextFormatFlags.WordBreak);

        if (size.Height > messageRichTextBox.Height)
        {
            messageRichTextBox.Height = size.Height;
        }
        // SelectionAlignment acts on the paragraphs of the current selection, which after the loop
        // is the last keyword hit.
        messageRichTextBox.SelectionAlignment = HorizontalAlignment.Center;
        // With keywords to colour the text is left-aligned. Otherwise it is centred.
        if (selectText != string.Empty)
        {
            messageRichTextBox.SelectionAlignment = HorizontalAlignment.Left;
        }

        okButton = new Button();
        okButton.Font = new Font("Lucida Sans Unicode", 12F);
        okButton.Text = okButtonText;
        if (arFlag)
        {
            okButton.RightToLeft = RightToLeft.Yes;
            okButtonText = okButtonText.Replace("\u200F", "");
            okButton.Text = okButtonText;
        }
        okButton.Location = new Point(40, 140);
        okButton.AutoSize = true;

        cancelButton = new Button();
        cancelButton.Font = new Font("Lucida Sans Unicode", 12F);
        cancelButton.Text = cancelButtonText;
        if (arFlag)
        {
            cancelButton.RightToLeft = RightToLeft.Yes;
            cancelButtonText = cancelButtonText.Replace("\u200F", "");
            cancelButton.Text = cancelButtonText;
        }
        cancelButton.AutoSize = true;
        cancelButton.Location = new Point(160, 140);
        if (MessageBoxButtons.OKCancel == buttons)
        {
            okButton.DialogResult = DialogResult.OK;
            cancelButton.DialogResult = DialogResult.Cancel;
            closeButton.DialogResult = DialogResult.Cancel;
        }
        else if (MessageBoxButtons.YesNo == buttons)
        {
            okButton.DialogResult = DialogResult.Yes;
            cancelButton.DialogResult = DialogResult.No;
            closeButton.DialogResult = DialogResult.No;
        }
        else if (MessageBoxButtons.RetryCancel == buttons)
        {
            okButton.DialogResult = DialogResult.Retry;
            cancelButton.DialogResult = DialogResult.Cancel;
            closeButton.DialogResult = DialogResult.Cancel;
        }

        #region 根据自己的数量来设置窗口大小
        if (this.Width <= messageRichTextBox.Width)
        {
            this.Width = messageRichTextBox.Width + 10;
        }

        if (this.Width <= okButton.Width + cancelButton.Width + 10)
        {
            this.Width = okButton.Width + cancelButton.Width + 20;
        }

        if (this.Height <= messageRichTextBox.Height + okButton.Height + 85)
        {
            this.Height = messageRichTextBox.Height + okButton.Height + 85;
        }

        // The same centring as the label layout, based on the rich text box size.
        messageRichTextBox.Location = new Point((this.Width - messageRichTextBox.Width) / 2 , 60);
        okButton.Location = new Point((this.Width - okButton.Width - cancelButton.Width - 30) / 2, 60 + messageRichTextBox.Height + 10);
        cancelButton.Location = new Point((okButton.Location.X + okButton.Width + 30), 60 + messageRichTextBox.Height + 10);
        #endregion

        this.Controls.Add(messageRichTextBox);
        this.Controls.Add(okButton);
        this.Controls.Add(cancelButton);
    }

    /// <summary>
    /// 全文找某关键词
    /// </summary>
    List<int> FindWordIgnoringCase(string text, string substring)
    {
        List<int> selectIndexList = new List<int>();
        // The next search starts one character after the last hit, so overlapping matches are all
        // found: "aa" in "aaa" gives 0 and 1. The comparison is ordinal, so the indices line up
        // with the characters of text. substring must not be null; an empty one gives no hits.
        for (int index = text.IndexOf(substring, StringComparison.OrdinalIgnoreCase);
            index != -1 && substring.Length > 0;
            index = text.IndexOf(substring, index + 1, StringComparison.OrdinalIgnoreCase))
        {
             selectIndexList.Add(index);
        }
        return selectIndexList;
    }
    #region 实现窗体拖动事件

    private void panel_MouseDown(object sender, MouseEventArgs e)
    {
        // A maximized form is not dragged.
        if (this.WindowState == FormWindowState.Maximized)
            return;
        oldMousePosition = e.Location;
        this.moving = true;
    }

    private void panel_MouseUp(object sender, MouseEventArgs e)
    {
        this.moving = false;
    }

    private void panel_MouseMove(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left && this.moving)
        {
            // e.Location is relative to the pressed control, which keeps the mouse capture until
            // release, so this is the pointer's offset from the press point. Moving the form by it
            // keeps the pointer over the same spot: pressed at (50,20), now at (55,18), so the
            // form moves by (5,-2).
            Point offset = new Point(e.Location.X - oldMousePosition.X, e.Location.Y - oldMousePosition.Y);
            this.Location += new System.Drawing.Size(offset);
        }
    }

    #endregion
    /// <summary>
    /// 关闭按钮鼠标进入
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void closeButton_MouseEnter(object sender, EventArgs e)
    {
        (sender as Button).BackgroundImage = global::防盗编程器.Properties.Resources.操作键_删除鼠标选中_2x;
    }

    /// <summary>
    /// 关闭按钮鼠标离开
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void closeButton_MouseLeave(object sender, EventArgs e)
    {
        (sender as Button).BackgroundImage = global::防盗编程器.Properties.Resources.操作键_删除_2x;
    }
}


/// <summary>
/// Label that paints its own text with no wrapping and no clipping, and asks for a transparent
/// window via the extended style.
/// </summary>
public class LabelEx : Label
{
    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            // The styles are set each time the window parameters are read. The OR keeps the base
            // extended styles and adds 0x20.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.StandardClick | ControlStyles.Selectable | ControlStyles.ContainerControl, true);
            cp.ExStyle |= 0x20;
            return cp;
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        // Nothing is drawn until the label has a parent.
        if (Parent == null) 
            return;

        Rectangle rect = new Rectangle(0, 0, Width, Height);

        // NoWrap means lines break only at the line breaks inside Text, such as those made from
        // backslash-n in the dialog.
        using (SolidBrush brush = new SolidBrush(ForeColor))
        using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip))
            e.Graphics.DrawString(Text, Font, brush, rect, format);
    }
}
