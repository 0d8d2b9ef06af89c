/*
 * Names the custom HTTP header keys as lowercase strings. The fields are public static but neither
 * readonly nor const, so any code can reassign a name for the whole process, and code that uses
 * them reads the current value.
 */
using System;

namespace 联网
{
    public class DosHttpHeaders
    {
        public static String X_DOS_SYSTEM_LOCALE = "xdossystemlocale";//设置系统语言
        public static String X_DOS_APP_LOCALE = "xdosapplocale";//设置APP语言
        public static String DEVICE_ID = "deviceid";//设备id
        public static String X_DOS_DEVICE_ID = "xdosdeviceid";//设备id
        public static String X_DOS_REQUEST_ID = "xdosrequestid";//请求流水号
        public static String X_DOS_SIGN_KEY_TYPE = "xdossignkeytype";//用于签名 一般为计算时间戳
        public static String X_DOS_ACCESS_ID = "xdosaccessid";//应用身份ID
        public static String X_DOS_SIGN_KEY = "xdossignkey";//签名
        public static String X_DOS_RETURN_CODE = "xdoscode";//服务端返回码：需要从头信息重获取，而非http码
        public static String X_DOS_HOST_ZERO = "xdoshostzero";//第一个host
        public static String X_DOS_LOCATION_INFO = "xdoslocationinfo";//reserve Headers
    }
}
