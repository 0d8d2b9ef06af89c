
namespace 联网
{
	/**
	 * 软件版本管理.
	 */
	public class DosVersion
	{
		 /// <summary>
		 /// Shared static fields; each starts null until assigned.
		 /// </summary>
		 static public string SYSTEM;                   // System
		 static public string SOFTCODE;                 // Standard, 标准软件版本号
		 static public string SOFTVERSION;              // SoftVersion, Param3车型软件版本号
	
	}
}
