/*
 * Holds MainForm's process-wide state: hover gradient colours, default interface text, language
 * index and login tokens, all set by the static constructor before any MainForm member is used.
 */
using System.Drawing;
using System.Windows.Forms;
using 联网;

namespace 防盗编程器
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Mirrors the Win32 CHANGEFILTERSTRUCT, so both uint fields must keep this order and type
		/// if it is passed to native code.
		/// </summary>
		private struct CHANGEFILTERSTRUCT
		{
			public uint cbSize;

			public uint ExtStatus;
		}

		private static MainForm curDlg;

		/// <summary>
		/// Two gradient sets, blue (1) and green (2), each with an Enter and a Leave pair; each
		/// Enter colour is brighter than its Leave one, e.g. 72,141,255 versus 66,121,211.
		/// </summary>
		private static Color MouseEnterPreColor1;

		private static Color MouseEnterTailColor1;

		private static Color MouseLeavePreColor1;

		private static Color MouseLeaveTailColor1;

		private static Color MouseEnterPreColor2;

		private static Color MouseEnterTailColor2;

		private static Color MouseLeavePreColor2;

		private static Color MouseLeaveTailColor2;

		public static string OkStr;

		public static string tipStrCheckInternet;

		public static int curLanIndex;

		public static string curAccessToken;

		public static string curRefreshToken;

		public static string curIdToken;

		public static AccessIdAndSignKeyInfo accessIdAndSignKeyInfo;

		static MainForm()
		{
			MainForm.MouseEnterPreColor1 = System.Drawing.Color.FromArgb(72, 141, 255);
			MainForm.MouseEnterTailColor1 = System.Drawing.Color.FromArgb(49, 104, 193);
			MainForm.MouseLeavePreColor1 = System.Drawing.Color.FromArgb(66, 121, 211);
			MainForm.MouseLeaveTailColor1 = System.Drawing.Color.FromArgb(48, 86, 150);
			MainForm.MouseEnterPreColor2 = System.Drawing.Color.FromArgb(69, 231, 87);
			MainForm.MouseEnterTailColor2 = System.Drawing.Color.FromArgb(65, 177, 63);
			MainForm.MouseLeavePreColor2 = System.Drawing.Color.FromArgb(61, 208, 78);
			MainForm.MouseLeaveTailColor2 = System.Drawing.Color.FromArgb(51, 128, 49);
			MainForm.OkStr = "确定";
			MainForm.tipStrCheckInternet = "请检查网络连接";
			MainForm.curLanIndex = 0;
			// Tokens start as empty strings rather than null until something assigns them.
			MainForm.curAccessToken = string.Empty;
			MainForm.curRefreshToken = string.Empty;
			MainForm.curIdToken = string.Empty;
			MainForm.accessIdAndSignKeyInfo = new AccessIdAndSignKeyInfo();
		}
	}
}
