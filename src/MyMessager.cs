/*
 * Exits the process on WM_SYSCOMMAND SC_CLOSE; every message still passes through unfiltered.
 */
using System;
using System.Windows.Forms;

namespace 防盗编程器
{
	internal class MyMessager : IMessageFilter
	{
		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg == 274 && m.WParam.ToInt32() == 61536)
			{
				Environment.Exit(0);
			}
			return false;
		}
	}
}
