using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace 防盗编程器
{
    /// <summary>
    /// Panel counterpart of FuncRoundLabel: a rounded or square fill, plain or gradient, behind its
    /// child controls.
    /// </summary>
    public class FuncRoundPanel : System.Windows.Forms.Panel
    {
        private bool linearGradient = false;
        private int roundRadius = 20;
        private Color begin_bgcolor = Color.FromArgb(0x48, 0x8d, 0xff);
        private Color end_bgcolor = Color.FromArgb(0x42, 0x79, 0xd3);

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
        [Description("圆角半径，>0时启用圆角，等于0为直角，<0时使用默认控件样式")]
        public int RoundRadius
        {
            get { return roundRadius; }
            set
            {
                roundRadius = value;
                this.Invalidate();
            }
        }

        public FuncRoundPanel()
            : base()
        {
            this.DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            if (RoundRadius >= 0)
            {
                if (linearGradient)
                    GraphicsExtension2.DrawRoundRectAndCusp(e.Graphics, this.ClientRectangle, RoundRadius, begin_bgcolor, end_bgcolor, false, LinearGradientMode.Horizontal, GraphicsExtension2.RoundState.All, GraphicsExtension2.RectangleAlign.RightTop);
                else
                    GraphicsExtension2.DrawRoundRectAndCusp(e.Graphics, this.ClientRectangle, RoundRadius, this.BackColor, false, GraphicsExtension2.RoundState.All, GraphicsExtension2.RectangleAlign.RightTop);
            }
        }
    }
}
