using System.Drawing;
using System.Drawing.Drawing2D;

namespace 防盗编程器
{
    /// <summary>
    /// 圆角矩形、尖角与文字的绘制，供 FuncRoundButton、FuncRoundLabel、FuncRoundPanel、RoundImageButton 使用
    /// </summary>
    public static class GraphicsExtension2
    {
        /// <summary>
        /// 圆角的位置
        /// </summary>
        public enum RoundState
        {
            All,
            Top,
            Bottom,
            Left,
            Right
        }

        /// <summary>
        /// 尖角所在的角
        /// </summary>
        public enum RectangleAlign
        {
            LeftTop,
            RightTop,
            LeftBottom,
            RightBottom
        }

        /// <summary>
        /// Height of the cusp; the rounded shape gives up this much on the cusp's side.
        /// </summary>
        private const int CuspSize = 8;

        public static void DrawRoundRectAndCusp(Graphics g, Rectangle rect, int radius, Color color, bool cusp, RoundState roundState, RectangleAlign rectAlign)
        {
            using (Brush brush = new SolidBrush(color))
            {
                FillRoundRectAndCusp(g, brush, rect, radius, cusp, roundState, rectAlign);
            }
        }

        public static void DrawRoundRectAndCusp(Graphics g, Rectangle rect, int radius, Color beginColor, Color endColor, bool cusp, LinearGradientMode gradientMode, RoundState roundState, RectangleAlign rectAlign)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            using (Brush brush = new LinearGradientBrush(rect, beginColor, endColor, gradientMode))
            {
                FillRoundRectAndCusp(g, brush, rect, radius, cusp, roundState, rectAlign);
            }
        }

        private static void FillRoundRectAndCusp(Graphics g, Brush brush, Rectangle rect, int radius, bool cusp, RoundState roundState, RectangleAlign rectAlign)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            if (cusp)
            {
                // The cusp points up from the top corners or down from the bottom ones.
                bool top = rectAlign == RectangleAlign.LeftTop || rectAlign == RectangleAlign.RightTop;
                bool left = rectAlign == RectangleAlign.LeftTop || rectAlign == RectangleAlign.LeftBottom;
                int x = left ? rect.Left + radius + CuspSize : rect.Right - radius - CuspSize;
                Point[] points = top
                    ? new Point[] { new Point(x - CuspSize, rect.Top + CuspSize), new Point(x, rect.Top), new Point(x + CuspSize, rect.Top + CuspSize) }
                    : new Point[] { new Point(x - CuspSize, rect.Bottom - CuspSize), new Point(x, rect.Bottom), new Point(x + CuspSize, rect.Bottom - CuspSize) };
                g.FillPolygon(brush, points);
                rect.Height -= CuspSize;
                if (top)
                {
                    rect.Y += CuspSize;
                }
            }
            if (radius <= 0)
            {
                g.FillRectangle(brush, rect);
                return;
            }
            using (GraphicsPath path = GetRoundedRectPath(rect, radius, roundState))
            {
                g.FillPath(brush, path);
            }
        }

        /// <summary>
        /// Outline with round corners only where roundState asks; the other corners stay square.
        /// </summary>
        public static GraphicsPath GetRoundedRectPath(Rectangle rect, int radius, RoundState roundState)
        {
            GraphicsPath path = new GraphicsPath();
            int d = System.Math.Min(radius * 2, System.Math.Min(rect.Width, rect.Height));
            if (d <= 0)
            {
                path.AddRectangle(rect);
                return path;
            }
            bool leftTop = roundState == RoundState.All || roundState == RoundState.Top || roundState == RoundState.Left;
            bool rightTop = roundState == RoundState.All || roundState == RoundState.Top || roundState == RoundState.Right;
            bool rightBottom = roundState == RoundState.All || roundState == RoundState.Bottom || roundState == RoundState.Right;
            bool leftBottom = roundState == RoundState.All || roundState == RoundState.Bottom || roundState == RoundState.Left;

            AddCorner(path, leftTop, new Rectangle(rect.Left, rect.Top, d, d), 180, new Point(rect.Left, rect.Top));
            AddCorner(path, rightTop, new Rectangle(rect.Right - d, rect.Top, d, d), 270, new Point(rect.Right, rect.Top));
            AddCorner(path, rightBottom, new Rectangle(rect.Right - d, rect.Bottom - d, d, d), 0, new Point(rect.Right, rect.Bottom));
            AddCorner(path, leftBottom, new Rectangle(rect.Left, rect.Bottom - d, d, d), 90, new Point(rect.Left, rect.Bottom));
            path.CloseFigure();
            return path;
        }

        private static void AddCorner(GraphicsPath path, bool round, Rectangle arc, float startAngle, Point corner)
        {
            if (round)
            {
                path.AddArc(arc, startAngle, 90);
            }
            else
            {
                path.AddLine(corner, corner);
            }
        }

        /// <summary>
        /// Draws text aligned inside rect; wrap lets it break onto several lines.
        /// </summary>
        public static void DrawText(Graphics g, Rectangle rect, string text, Color color, Font font, ContentAlignment alignment, bool wrap)
        {
            using (Brush brush = new SolidBrush(color))
            using (StringFormat format = new StringFormat())
            {
                int align = (int)alignment;
                // ContentAlignment uses one bit per cell of a 3x3 grid, a row of three bits at a time.
                format.Alignment = (align & 0x111) != 0 ? StringAlignment.Near : (align & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
                format.LineAlignment = align < 0x10 ? StringAlignment.Near : align < 0x100 ? StringAlignment.Center : StringAlignment.Far;
                if (!wrap)
                {
                    format.FormatFlags = StringFormatFlags.NoWrap;
                }
                g.DrawString(text, font, brush, rect, format);
            }
        }
    }
}
