/*
 * Paints a rounded button whose window region is re-clipped to a rounded rectangle on every paint.
 * It is filled either with a vertical two-colour gradient plus a centred image, or with plain
 * BackColor. The gradient pair lives in preColor and tailColor, which mouse enter and leave switch
 * between the hover and rest pairs of one of two static palettes. SetColor picks the palette
 * through colorFlag and re-picks the pair from ControlState. Mouse down and up move ControlState
 * among Pressed, Hover and Normal for single left clicks.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace 防盗编程器
{
    /// <summary>
    /// 自定义颜色按钮
    /// </summary>
    public class RoundImageButton : Button
    {
        /// <summary>
        /// 基色
        /// </summary>
        private Color _baseColor = Color.FromArgb(51, 161, 224);

        /// <summary>
        /// Palette 1, shared by every instance: the Enter pair is used while hovered and the Leave
        /// pair at rest, each being the top and bottom colours of the vertical gradient.
        /// </summary>
        private static Color MouseEnterPreColor1 = Color.FromArgb(72, 141, 255);
        private static Color MouseEnterTailColor1 = Color.FromArgb(49, 104, 193);

        private static Color MouseLeavePreColor1 = Color.FromArgb(66, 121, 211);
        private static Color MouseLeaveTailColor1 = Color.FromArgb(48, 86, 150);



        /// <summary>
        /// Palette 2, chosen in place of palette 1 when colorFlag is true.
        /// </summary>
        private static Color MouseEnterPreColor2 = Color.FromArgb(69, 231, 87);
        private static Color MouseEnterTailColor2 = Color.FromArgb(65, 177, 63);

        private static Color MouseLeavePreColor2 = Color.FromArgb(61, 208, 78);
        private static Color MouseLeaveTailColor2 = Color.FromArgb(51, 128, 49);

        /// <summary>
        /// 滑过颜色
        /// </summary>
        private Color _hoverColor = MouseEnterPreColor1;

        /// <summary>
        /// 标准颜色
        /// </summary>
        private Color _normalColor = MouseLeavePreColor1;

        /// <summary>
        /// 发生时颜色
        /// </summary>
        private Color _pressedColor = Color.FromArgb(51, 161, 0);

        /// <summary>
        /// Current gradient top and bottom colours read by OnPaint. They start as palette 1's rest
        /// pair and change only in the mouse enter and leave handlers and SetColor.
        /// </summary>
        private Color preColor = MouseLeavePreColor1;
        private Color tailColor = MouseLeaveTailColor1;

        /// <summary>
        /// Used as the side of each corner arc's bounding box, so it acts as a diameter: 15 gives
        /// curves with a 7.5-pixel radius.
        /// </summary>
        private int radius;

        [Category("布局"), Browsable(true), ReadOnly(false)]
        public int Radius
        {
            set { radius = value; this.Invalidate(); }
            get { return radius; }
        }

        [DefaultValue(typeof(Color), "51, 161, 224")]
        public Color NormalColor
        {
            get { return this._normalColor; }
            set
            {
                this._normalColor = value;
                this.Invalidate();
            }
        }

        public Color HoverColor
        {
            get { return this._hoverColor; }
            set
            {
                this._hoverColor = value;
                this.Invalidate();
            }
        }

        public Color PressedColor
        {
            get { return this._pressedColor; }
            set
            {
                this._pressedColor = value;
                this.Invalidate();

            }
        }

        public ControlState ControlState
        {
            get;
            set;
        }

        /// <summary>
        /// False selects palette 1 and true selects palette 2; it is changed only through SetColor.
        /// </summary>
        bool colorFlag = false;
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Entering switches to the current palette's hover pair; Refresh repaints at once
            // instead of waiting for a later paint.
            this.ControlState = ControlState.Hover;

            if (colorFlag)
            {
                preColor = MouseEnterPreColor2;
                tailColor = MouseEnterTailColor2;
            }
            else
            {
                preColor = MouseEnterPreColor1;
                tailColor = MouseEnterTailColor1;
            }
            base.Refresh();
        }



        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving switches back to the current palette's rest pair and repaints at once.
            this.ControlState = ControlState.Normal;

            if (colorFlag)
            {
                preColor = MouseLeavePreColor2;
                tailColor = MouseLeaveTailColor2;
            }
            else
            {
                preColor = MouseLeavePreColor1;
                tailColor = MouseLeaveTailColor1;
            }

            base.Refresh();

        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a single left press enters Pressed; the second press of a double click has
            // Clicks 2 and leaves the state unchanged.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                this.ControlState = ControlState.Pressed;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // Releasing inside the control returns to Hover because the pointer is still over
                // it; releasing after dragging outside goes to Normal.
                if (this.ClientRectangle.Contains(e.Location))
                {
                    this.ControlState = ControlState.Hover;
                }
                else
                {
                    this.ControlState = ControlState.Normal;
                }
            }
        }

        public RoundImageButton()
        {

            // Set through the property, so it also invalidates.
            Radius = 15;

            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.ControlState = ControlState.Normal;
            // UserPaint hands all drawing to OnPaint, and ResizeRedraw repaints after a resize so
            // the region and gradient follow the new size. The double-buffering flags reduce
            // flicker, and SupportsTransparentBackColor allows a transparent BackColor.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        private Color GetColor(Color colorBase, int a, int r, int g, int b)
        {
            int ca = colorBase.A;
            int cr = colorBase.R;
            int cg = colorBase.G;
            int cb = colorBase.B;

            if (a + ca > 255)
            {
                a = 255;
            }
            else
            {
                a = Math.Max(a + ca, 0);
            }

            if (r + cr > 255)
            {
                r = 255;
            }
            else
            {
                r = Math.Max(r + cr, 0);
            }

            if (g + cg > 255)
            {
                g = 255;
            }
            else
            {
                g = Math.Max(g + cg, 0);
            }

            if (b + cb > 255)
            {
                b = 255;
            }
            else
            {
                b = Math.Max(b + cb, 0);
            }

            return Color.FromArgb(a, r, g, b);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The background is painted after the base paint, and the custom drawing below covers
            // both.
            base.OnPaintBackground(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;

            Rectangle btnRectangle = new Rectangle(0, 0, this.Width, this.Height);



            // The rounded path becomes the control's region on each paint, which clips drawing and
            // mouse hit-testing to it. The previous region is disposed once replaced, and the path
            // once the new region is built from it.
            GraphicsPath path = GetRoundedRectPath(btnRectangle, radius);

            Region oldRegion = this.Region;
            this.Region = new Region(path);
            oldRegion?.Dispose();
            path.Dispose();
            // With an image, the gradient fills the whole rectangle top to bottom and the image
            // sits centred horizontally at y 20; a 100-wide control with a 48-wide image gives x
            // 26.
            if (this.BackgroundImage != null)
            {
                LinearGradientBrush gradientBrush = new LinearGradientBrush(btnRectangle, preColor, tailColor, LinearGradientMode.Vertical);
                e.Graphics.FillRectangle(gradientBrush, btnRectangle);
                gradientBrush.Dispose();

                Point point = new Point((this.Width - this.BackgroundImage.Width)/2, 20);
                e.Graphics.DrawImage(this.BackgroundImage, point);
            }
            else
            {
                 // Without an image, the control gets a plain BackColor fill and the mouse-driven
                 // gradient colours are not drawn.
                 Brush Backbrush = new SolidBrush(this.BackColor);
                e.Graphics.FillRectangle(Backbrush, btnRectangle);
                Backbrush.Dispose();
            }

            // With an image, text is centred along the bottom edge below it; without one, the
            // helper draws it centred both ways.
            if (this.BackgroundImage != null)
            {
                Brush Textbrush = new SolidBrush(this.ForeColor);

                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Far;

                 e.Graphics.DrawString(this.Text, this.Font, Textbrush, btnRectangle, format);
                 Textbrush.Dispose();
                 format.Dispose();

            }
            else
            {
                GraphicsExtension2.DrawText(e.Graphics, btnRectangle, this.Text, this.ForeColor, this.Font, ContentAlignment.MiddleCenter,false);
            }
        }

        /// <summary>
        /// 获取按钮区域图像
        /// </summary>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The arcs go clockwise from top-left, each in a diameter-sized box, and CloseFigure
            // adds the final left edge. For 100x40 with 15, the boxes sit at (0,0), (85,0),
            // (85,25) and (0,25).
            int diameter = radius;
            Rectangle arcRectangle = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            path.AddArc(arcRectangle, 180, 90);
            arcRectangle.X = rect.Right - diameter;
            path.AddArc(arcRectangle, 270, 90);
            arcRectangle.Y = rect.Bottom - diameter;
            path.AddArc(arcRectangle, 0, 90);
            arcRectangle.X = rect.Left;
            path.AddArc(arcRectangle, 90, 90);
            path.CloseFigure();

            return path;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// 深色浅色转换 
        /// </summary>
        public void SetColor(bool green)
        {
            // Any state other than Normal (Hover or Pressed) takes the palette's hover pair and
            // Normal takes the rest pair, matching what the mouse handlers choose. No repaint is
            // requested here, so the change shows at the next paint.
            colorFlag = green;
            if (ControlState!=ControlState.Normal)
            {
                if (colorFlag)
                {
                    preColor = MouseEnterPreColor2;
                    tailColor = MouseEnterTailColor2;
                }
                else
                {
                    preColor = MouseEnterPreColor1;
                    tailColor = MouseEnterTailColor1;
                }
            }
            else
            {
                
                if (colorFlag)
                {
                    preColor = MouseLeavePreColor2;
                    tailColor = MouseLeaveTailColor2;

                }
                else
                {
                    preColor = MouseLeavePreColor1;
                    tailColor = MouseLeaveTailColor1;

                }
            }
        }
    }
}
