/*
 * Draws a filled rounded or pointed shape with centred text and an optional outline over the
 * normal label painting. Each property stores its value in a field and, apart from the getters,
 * calls Invalidate. OnPaint reads those fields on every paint and passes them to the
 * GraphicsExtension2 helpers, which build the fill and outline paths. The sign of the radius picks
 * the mode both in OnPaint and in the BackColor setter, so the two must stay in step.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace 防盗编程器
{
    /// <summary>
    /// Label counterpart of FuncRoundButton: the same rounded or pointed fill, text and border,
    /// without icon, disabled, image or margin handling.
    /// </summary>
    public class FuncRoundLabel : System.Windows.Forms.Label
    {

        /// <summary>
        /// Solid fill colour, used whenever linearGradient is false.
        /// </summary>
        private Color roundNormalColor = SystemColors.Control;
        /// <summary>
        /// Serves both as the pen width and as the total inset of the painted shape; at zero no
        /// outline is drawn.
        /// </summary>
        private int roundBorderSize = 0;
        private Color roundBorderColor = Color.MediumSlateBlue;
        private bool linearGradient = false;
        /// <summary>
        /// Positive at construction, so the constructor's BackColor assignment always stores
        /// Transparent.
        /// </summary>
        private int roundRadius = 20;
        /// <summary>
        /// The two gradient end colours and the direction are read only when linearGradient is
        /// true.
        /// </summary>
        private Color begin_bgcolor = Color.FromArgb(0x48, 0x8d, 0xff);
        private Color end_bgcolor = Color.FromArgb(0x42, 0x79, 0xd3);
        private LinearGradientMode gradientMode = LinearGradientMode.Vertical;
        /// <summary>
        /// Left at the enum's default value; it shapes both the fill and the outline path.
        /// </summary>
        private GraphicsExtension2.RoundState roundState;
        private bool cusp = false;
        /// <summary>
        /// Only the fill call receives this, together with cusp; the outline ignores both.
        /// </summary>
        private GraphicsExtension2.RectangleAlign rectAlign = GraphicsExtension2.RectangleAlign.RightTop;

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
                // The BackColor is not revisited here, so changing from 20 to -1 keeps the
                // Transparent back colour until BackColor is set again.
                roundRadius = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// While RoundRadius is positive any assigned colour becomes Transparent so the parent
        /// shows outside the painted shape.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }

            set
            {
                // The result depends on the radius at the moment of assignment, so a colour set
                // while the radius is still positive is lost.
                if (RoundRadius > 0)
                {
                    base.BackColor = Color.Transparent;
                }
                else
                {
                    base.BackColor = value;
                    // Only this branch calls Invalidate explicitly.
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
                // A wider border shrinks the fill and text area as well as thickening the outline.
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

        public FuncRoundLabel()
            : base()
        {
            // The radius field already holds 20 here, so the overridden setter stores Transparent
            // whatever is passed.
            BackColor = Color.Transparent;
            this.Padding = new Padding(0);
            // Auto sizing is turned off so the painted shape follows the size set in the designer,
            // not the text size.
            AutoSize = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The standard label painting runs first; the custom fill and the text are then drawn
            // on top of it.
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Zero still paints with square corners; a negative radius leaves only the base label
            // drawing.
            if (RoundRadius >= 0)
            {
                // The pen is created even at border width zero, but it is used only when the width
                // is positive.
                using (Pen pen = new Pen(roundBorderColor, roundBorderSize))
                {
                    // Inset by half the border width so a centred pen stays inside the client
                    // area. Example: 120x30 with border 2 gives (1,1,118,28).
                    Rectangle rect = new Rectangle(this.ClientRectangle.X + roundBorderSize / 2, this.ClientRectangle.Y + roundBorderSize / 2, this.ClientRectangle.Width - roundBorderSize, this.ClientRectangle.Height - roundBorderSize);
                    // Enabled is not checked, so a disabled label paints with the same colours as
                    // an enabled one.
                    if (linearGradient)
                        GraphicsExtension2.DrawRoundRectAndCusp(e.Graphics, rect, RoundRadius, begin_bgcolor, end_bgcolor, cusp, gradientMode, roundState, rectAlign);
                    else
                        GraphicsExtension2.DrawRoundRectAndCusp(e.Graphics, rect, RoundRadius, roundNormalColor, cusp, roundState, rectAlign);

                    // ForeColor is used as is, with no disabled colour.
                    Brush brush = new SolidBrush(this.ForeColor);
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    // Only BottomCenter and TopCenter change the vertical placement; any other
                    // TextAlign is centred both ways.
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
                    // Text is laid out inside the inset shape, so a border of 2 on a 120x30 label
                    // leaves a 118x28 text box.
                    e.Graphics.DrawString(this.Text, this.Font, brush, rect, format);
                    brush.Dispose();
                    format.Dispose();
                    // The border is drawn after the text and inset 1 px more so the anti-aliased
                    // edge is not clipped. Any cusp is not outlined.
                    if (roundBorderSize > 0)
                    {
                        // Shrinking happens after the text is drawn, so only the outline moves
                        // inward. Example: (1,1,118,28) becomes (2,2,116,26).
                        rect.Inflate(-1, -1);
                        using (GraphicsPath path = GraphicsExtension2.GetRoundedRectPath(rect, RoundRadius, roundState))
                            e.Graphics.DrawPath(pen, path);
                    }
                }
            }
        }

    }
}
