/*
 * Starts the Windows Forms app: it enables visual styles and the default text rendering, installs
 * a MyMessager message filter, then runs MainForm until that form closes.
 */
using System;
using System.Windows.Forms;

namespace 防盗编程器
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.AddMessageFilter(new MyMessager());
            Application.Run(new MainForm());
        }
    }
}
