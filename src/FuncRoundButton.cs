/*
 * Draws a flat WinForms button as a filled rounded shape, painting over the standard button in
 * OnPaint. The shape can have a gradient fill, a cusp, an icon, padded text and a border. Each
 * appearance property stores into a private field, and most of them call Invalidate, so the next
 * OnPaint reads the current values. The icon, hover flag and text margins are read only at paint
 * time. A RoundRadius below zero skips all custom drawing and leaves the base button painting.
 * Painting runs in a fixed order (fill, background image, icon, text, border), so each later step
 * draws over the earlier ones.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace 防盗编程器
{
    public class FuncRoundButton : System.Windows.Forms.Button
    {

        /// <summary>
        /// Fill colour used while the button is enabled and LinearGradient is off.
        /// </summary>
        private Color roundNormalColor = SystemColors.Control;
        /// <summary>
        /// Border pen width in pixels. It also insets the shape rectangle by half this amount on
        /// each side, and a border is stroked only when it is above zero.
        /// </summary>
        private int roundBorderSize = 0;
        private Color roundBorderColor = Color.MediumSlateBlue;
        private bool linearGradient = false;
        /// <summary>
        /// Above zero gives rounded corners, zero gives square corners, and below zero leaves only
        /// the stock button painting; the BackColor setter also reads it.
        /// </summary>
        private int roundRadius = 20;
        /// <summary>
        /// Gradient start and end colours are used only when linearGradient is true and the button
        /// is enabled.
        /// </summary>
        private Color begin_bgcolor = Color.FromArgb(0x48, 0x8d, 0xff);
        private Color end_bgcolor = Color.FromArgb(0x42, 0x79, 0xd3);
        private LinearGradientMode gradientMode = LinearGradientMode.Vertical;
        private GraphicsExtension2.RoundState roundState;
        /// <summary>
        /// The cusp flag, cusp alignment and roundState are passed unchanged to the fill helper on
        /// every paint.
        /// </summary>
        private bool cusp = false;
        private GraphicsExtension2.RectangleAlign rectAlign = GraphicsExtension2.RectangleAlign.RightTop;

        private Image normalIconImage;
        private Image hoverIconImage;
        /// <summary>
        /// Picks which icon OnPaint draws: hoverIconImage when true, normalIconImage otherwise. In
        /// this file only the Hover property sets it.
        /// </summary>
        private bool bHover;

        /// <summary>
        /// The four margins shrink the text rectangle inside the inset shape; for example, left 5
        /// and right 5 on a 96-wide rect leave 86 pixels for text.
        /// </summary>
        private int textMarginLeft = 0;
        private int textMarginTop = 0;
        private int textMarginRight = 0;
        private int textMarginBottom = 0;

        [Category("Appearance")]
        [Description("启用 渐变色 时 开始颜色")]
        public Color Begin_bgcolor
        {
            get { return begin_bgcolor; }
            set
            {
                begin_bgcolor = value;
                this.Invalidate();
            }
        }
        [Category("Appearance")]
        [Description("启用 渐变色 时 结束颜色")]
        public Color End_bgcolor
        {
            get { return end_bgcolor; }
            set
            {
                end_bgcolor = value;
                this.Invalidate();
            }
        }
        [Category("Appearance")]
        [Description("启用 渐变色 时 渐变方向")]
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode
        {
            get { return gradientMode; }
            set
            {
                gradientMode = value;
                this.Invalidate();
            }
        }
        [Category("Appearance")]
        [Description("是否 启用 渐变色")]
        public bool LinearGradient
        {
            get { return linearGradient; }
            set
            {
                linearGradient = value;
                this.Invalidate();
            }
        }

        [Category("Layout")]
        [DefaultValue(20)]
        [Description("圆角半径，>0时启用圆角按钮，等于0为直角，<0时使用默认控件样式")]
        public int RoundRadius
        {
            get { return roundRadius; }
            set
            {
                roundRadius = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// While RoundRadius is above zero, any assigned colour is replaced by Transparent so the
        /// area outside the rounded shape shows the parent. The given value is kept only for square
        /// or stock buttons.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }

            set
            {
                if (RoundRadius > 0)
                {
                    base.BackColor = Color.Transparent;
                }
                else
                {
                    base.BackColor = value;
                    this.Invalidate();
                }
            }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "SystemColors.Control")]
        [Description("启用Radius圆角(RoundRadius>0)时按钮标准颜色")]
        public Color RoundNormalColor
        {
            get { return roundNormalColor; }
            set
            {
                roundNormalColor = value;
                this.Invalidate();
            }
        }
        [Category("Appearance")]
        [DefaultValue(0)]
        [Description("启用Radius圆角(RoundRadius>0)时边框宽度，默认0")]
        public int RoundBorderWidth
        {
            get { return roundBorderSize; }
            set
            {
                roundBorderSize = value;
                this.Invalidate();
            }
        }
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Color.MediumSlateBlue")]
        [Description("启用Radius圆角(RoundRadius>0)时边框颜色")]
        public Color RoundBorderColor
        {
            get { return roundBorderColor; }
            set
            {
                roundBorderColor = value;
                this.Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("圆角的位置，四个角的组合")]
        public GraphicsExtension2.RoundState RoundState
        {
            get { return roundState; }
            set
            {
                roundState = value;
                this.Invalidate();
            }
        }
        [Category("Appearance")]
        [Description("是否启用 尖角")]
        public bool Cusp
        {
            get { return cusp; }
            set
            {
                cusp = value;
                this.Invalidate();
            }
        }
        [Category("Appearance")]
        [Description("尖角的方向位置")]
        public GraphicsExtension2.RectangleAlign RectAlign
        {
            get { return rectAlign; }
            set
            {
                rectAlign = value;
                this.Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("图标:正常状态")]
        public Image NormalIconImage
        {
            get { return normalIconImage; }
            set
            {
                normalIconImage = value;
            }
        }
        [Category("Appearance")]
        [Description("图标:鼠标经过状态")]
        public Image HoverIconImage
        {
            get { return hoverIconImage; }
            set
            {
                hoverIconImage = value;
            }
        }

        [Category("Appearance")]
        [Description("鼠标经过状态")]
        public bool Hover
        {
            get { return bHover; }
            set
            {
                bHover = value;
            }
        }

        [Category("Appearance")]
        [DefaultValue(0)]
        [Description("文本左边距")]
        public int TextMarginLeft
        {
            get { return textMarginLeft; }
            set
            {
                textMarginLeft = value;
            }
        }

        [Category("Appearance")]
        [DefaultValue(0)]
        [Description("文本上边距")]
        public int TextMarginTop
        {
            get { return textMarginTop; }
            set
            {
                textMarginTop = value;
            }
        }

        [Category("Appearance")]
        [DefaultValue(0)]
        [Description("文本右边距")]
        public int TextMarginRight
        {
            get { return textMarginRight; }
            set
            {
                textMarginRight = value;
            }
        }

        [Category("Appearance")]
        [DefaultValue(0)]
        [Description("文本下边距")]
        public int TextMarginBottom
        {
            get { return textMarginBottom; }
            set
            {
                textMarginBottom = value;
            }
        }

        /// <summary>
        /// The BackColor assignment runs after the field initializers, so roundRadius is already 20
        /// and the setter stores Transparent. Flat style, a zero border and transparent mouse-over
        /// and mouse-down colours stop the base button from drawing its own frame or state colours
        /// under the custom shape.
        /// </summary>
        public FuncRoundButton()
            : base()
        {
            BackColor = Color.Transparent;
            this.Padding = new Padding(0);

            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base button paints first, and everything below draws over it.
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // A negative radius skips every custom step, including icon and text.
            if (RoundRadius >= 0)
            {
                using (Pen pen = new Pen(roundBorderColor, roundBorderSize))
                {
                    // Inset by half the pen width so a centred stroke stays inside the client
                    // area; with border 4 on a 100x40 control, rect is (2, 2, 96, 36). Integer
                    // division rounds the offset down for odd widths: width 3 gives offset 1 while
                    // the size still shrinks by 3.
                    Rectangle rect = new Rectangle(this.ClientRectangle.X + roundBorderSize / 2, this.ClientRectangle.Y + roundBorderSize / 2, this.ClientRectangle.Width - roundBorderSize, this.ClientRectangle.Height - roundBorderSize);
                    // Fill choice order: a disabled button always gets Gray, even with a gradient
                    // set; otherwise the gradient colours are used, then the plain normal colour.
                    if (!Enabled)
                        GraphicsExtension2.DrawRoundRectAndCusp(e.Graphics, rect, RoundRadius, Color.Gray, cusp, roundState, rectAlign);
                    else if (linearGradient)
                        GraphicsExtension2.DrawRoundRectAndCusp(e.Graphics, rect, RoundRadius, begin_bgcolor, end_bgcolor, cusp, gradientMode, roundState, rectAlign);
                    else
                        GraphicsExtension2.DrawRoundRectAndCusp(e.Graphics, rect, RoundRadius, roundNormalColor, cusp, roundState, rectAlign);

                    // The background image is stretched to the whole client rectangle, drawn over
                    // the fill rather than fitted to the inset shape.
                    if (this.BackgroundImage != null)
                    {
                        e.Graphics.DrawImage(this.BackgroundImage, this.ClientRectangle);
                    }

                    Rectangle textRect = rect;
                    textRect.X += textMarginLeft;
                    textRect.Y += textMarginTop;
                    textRect.Width -= textMarginLeft + textMarginRight;
                    textRect.Height -= textMarginTop + textMarginBottom;


                    // The icon is centred horizontally at a fixed top offset of 10. With an
                    // 80-wide control and a 32-wide icon, x is 24; an icon as wide as the control
                    // or wider gets x 0.
                    Image iconValue = bHover ? hoverIconImage : normalIconImage;
                    if (iconValue != null)
                    {
                        int x = (this.Width - iconValue.Width) <= 0 ? 0 : (this.Width - iconValue.Width) / 2;
                        Point point = new Point(x, 10);
                        e.Graphics.DrawImage(iconValue, point);

                        // The text area moves down by the icon height and loses the same height,
                        // so text is laid out below the icon within the margins.
                        textRect.Y += iconValue.Height;
                        textRect.Height = textRect.Height - iconValue.Height;
                    }

                    // Disabled text is drawn in black; the ForeColor brush is disposed before it
                    // is replaced.
                    Brush brush = new SolidBrush(this.ForeColor);
                    if (!this.Enabled)
                    {
                        brush.Dispose();
                        brush = new SolidBrush(Color.Black);
                    }

                    // Horizontal alignment is always centred. Only TopCenter and BottomCenter
                    // change the vertical placement, and every other TextAlign value, including
                    // left or right ones, is drawn centred both ways.
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    if (ContentAlignment.BottomCenter == this.TextAlign)
                    {
                        format.LineAlignment = StringAlignment.Far;
                    }
                    else if (ContentAlignment.TopCenter == this.TextAlign)
                    {
                        format.LineAlignment = StringAlignment.Near;
                    }
                    else
                    {
                        format.LineAlignment = StringAlignment.Center;
                    }
                    e.Graphics.DrawString(this.Text, this.Font, brush, textRect, format);
                    brush.Dispose();
                    format.Dispose();


                    // The border is stroked last so it sits over fill, image and text. The
                    // rectangle shrinks one more pixel per side first, and the path is built from
                    // the radius and roundState only.
                    if (roundBorderSize > 0)
                    {
                        rect.Inflate(-1, -1);
                        using (GraphicsPath path = GraphicsExtension2.GetRoundedRectPath(rect, RoundRadius, roundState))
                            e.Graphics.DrawPath(pen, path);
                    }
                }
            }
            // Calling this with false on every paint, together with the override below, keeps the
            // button out of the default-button state.
            NotifyDefault(false);
        }
        /// <summary>
        /// Ignores value and always passes false to the base, so the button never takes the
        /// default-button look, even when a form makes it its AcceptButton.
        /// </summary>
        public override void NotifyDefault(bool value)
        {
            base.NotifyDefault(false);
        }

    }
}
