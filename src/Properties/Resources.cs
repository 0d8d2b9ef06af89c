using System.Drawing;

namespace 防盗编程器.Properties
{
    /// <summary>
    /// The images the program names. Their image files are not part of the project, so each one is
    /// a blank (transparent) placeholder of its size.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap 操作键_删除_2x
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap 操作键_删除鼠标选中_2x
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap 商城_2x
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap 商城鼠标选中_2x
        {
            get { return new Bitmap(32, 32); }
        }
    }
}
