/*
 * Gathers machine details through WMI, and builds a hand-concatenated JSON device description and
 * a user-agent string. The static fields at the end are set in textual order the first time the
 * class is used. That step generates a new device id, reads the processor name, operating system
 * caption and manufacturer, and captures the UI culture. Reading the caption also sets
 * OperatingSys, which getUserAgent later reads. DEVICE_ID_SALT is declared above curProcessorID,
 * so it already holds its value when GetDeviceId runs during that initialisation.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Principal;
using System.Management;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Globalization;

namespace 联网 {
    public class deviceInfo {
        /// <summary>
        /// This is set only as a side effect of GetOperatingSystem. It stays null if that query
        /// returns no rows.
        /// </summary>
        static string OperatingSys;

        private deviceInfo()
        {
        }

        public static string GetdeviceInfo()
        {
            // serial_num uses the stored serialNum, which stays "" until setSerialNum is called.
            string JSON = "{\"device_id\":\"" + curProcessorID + "\","
                    + "\"device_brand\":\"" + curComputerBrand + "\","
                    + "\"device_model\":\"" + device_model + "\","
                    + "\"app_name\":\"防盗编程器GIII-PC\","
                    + "\"app_version\":\"" + appVersion + "\","
                    + "\"serial_num\":\"" + serialNum + "\"}";
            return JSON;
        }

        /*
         * 根据序列号生成设备信息
         */
        public static string GetdeviceInfo(string curSerialNum)
        {
            // This overload is identical to the one above except that serial_num comes from the
            // argument rather than the stored field.
            string JSON = "{\"device_id\":\"" + curProcessorID + "\","
                    + "\"device_brand\":\"" + curComputerBrand + "\","
                    + "\"device_model\":\"" + device_model + "\","
                    + "\"app_name\":\"防盗编程器GIII-PC\","
                    + "\"app_version\":\"" + appVersion + "\","
                    + "\"serial_num\":\"" + curSerialNum + "\"}";
            return JSON;
        }

        public static string getLocale()
        {
            return locale;
        }

        public static void setAppVersion(string appVersion)
        {
            deviceInfo.appVersion = appVersion;
        }

        public static void setSerialNum(string serialNum)
        {
            deviceInfo.serialNum = serialNum;
        }

        /*
         * 生成设备ID
         */
        public static string GetDeviceId()
        {
            long curUtcSecond;
            string guid, diGUID;
            DateTime utcNow;
            utcNow = DateTime.Now.ToUniversalTime();
            // Subtracting the epoch tick count and dividing by ticks per second gives Unix
            // seconds, the same method used for token expiry.
            curUtcSecond = (utcNow.Ticks - 621355968000000000L) / 10000000L;
            guid = System.Guid.NewGuid().ToString().Replace("-", "");
            // The current second is concatenated with a hyphen-free GUID, so each call gives a
            // different id.
            diGUID = getSha256str(curUtcSecond + guid);
            diGUID = diGUID.Substring(0, 56).ToLower();
            // The check part is the first 8 hex characters of SHA-256 over the 56-character id
            // plus the salt. The result is therefore always 64 characters.
            string checkChars = getSha256str(diGUID + DEVICE_ID_SALT);
            checkChars = checkChars.Substring(0, 8).ToLower();

            return diGUID + checkChars;


        }
        private static string GetDeviceModel()
        {
            using ManagementObjectSearcher MOS = new ManagementObjectSearcher("SELECT Name FROM Win32_Processor");
            using ManagementObjectCollection moc = MOS.Get();
            foreach (ManagementObject moDO in moc)
            {
                // Only the first processor's Name is used. Prefixing "" turns a null property into
                // an empty string.
                return ("" + moDO["Name"]);
            }
            return ("Unknown");
        }

        private static string GetOperatingSystem()
        {
            using ManagementObjectSearcher MOS = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem");
            using ManagementObjectCollection moc = MOS.Get();
            foreach (ManagementObject moDO in moc)
            {
                    string os = moDO["Caption"].ToString();
                    // The caption is trimmed to a two-word name. For example, "Microsoft Windows
                    // 10 Pro" loses " Pro", then "Microsoft", then any words after the second. The
                    // result is "Windows 10", which becomes "Windows-10".
                    int index = os.LastIndexOf(" ");
                    if (index != -1)
                    {
                        OperatingSys = os.Substring(0, index);
                    }
                    else
                    {
                        OperatingSys = os;
                    }
                    index = OperatingSys.IndexOf(" ");
                    if (index != -1)
                    {
                        OperatingSys = OperatingSys.Substring(index);
                        OperatingSys = OperatingSys.Trim();
                        index = OperatingSys.IndexOf(" ");
                        if (-1 != index)
                        {
                            index = OperatingSys.IndexOf(" ", index + 1);
                            if (index != -1)
                            {
                                OperatingSys = OperatingSys.Substring(0, index);
                            }
                        }
                    }
                    OperatingSys = OperatingSys.Trim();
                    OperatingSys = OperatingSys.Replace(" ", "-");
                    // Anything left with characters other than ASCII letters, digits or hyphens,
                    // such as a localised caption, is replaced by "Windows".
                    if (!Regex.IsMatch(OperatingSys, "^[a-zA-Z0-9-]+$"))
                    {
                        OperatingSys = "Windows";
                    }
                // The caller gets the full caption, while the shortened form goes only into
                // OperatingSys.
                return os;
            }
            return ("Unknown");
        }

        private static string GetComputerBrand()
        {
            using ManagementObjectSearcher MOS = new ManagementObjectSearcher("SELECT Manufacturer FROM Win32_ComputerSystem");
            using ManagementObjectCollection moc = MOS.Get();
            foreach (ManagementObject moDO in moc)
            {
                return moDO["Manufacturer"].ToString();
            }
            return ("Unknown");
        }
        public static string getSha256str(string hash)
        {
            using (SHA256 hashAlgorithm = SHA256.Create())
            {
                byte[] canonicalBytes = System.Text.Encoding.UTF8.GetBytes(hash);
                byte[] digest = hashAlgorithm.ComputeHash(canonicalBytes);
                StringBuilder hashString = new StringBuilder();
                for (int i = 0; i < digest.Length; i++)
                {
                    // "x2" writes two lowercase digits per byte, so a SHA-256 digest becomes 64
                    // characters.
                    hashString.Append(digest[i].ToString("x2"));
                }
                return hashString.ToString();

            }
        }

        public static string getUserAgent()
        {
            // With the defaults, the result has the form
            // DosAgentPc-V1.00.007-<OperatingSys>-PcClone-1-1.00.009. A null OperatingSys leaves
            // an empty slot between the hyphens.
            string userAgent = "DosAgentPc-"
                        + componentVersion + "-"
                        + OperatingSys + "-"
                        + "PcClone" + "-"
                        + 1 + "-" +
                        "1.00.009";
            return userAgent;
        }
        /// <summary>
        /// GetDeviceId reads this public field at each call, so later calls use whatever value it
        /// holds at that time.
        /// </summary>
        public static string DEVICE_ID_SALT = "YOUR_DEVICE_ID_SALT";
        /// <summary>
        /// This is computed once per process. Because it includes a GUID and the current time, it
        /// differs on each run.
        /// </summary>
        static string curProcessorID = GetDeviceId();
        static string device_model = GetDeviceModel();
        static string curOperatingSystem = GetOperatingSystem();
        static string curComputerBrand = GetComputerBrand();
        static string appVersion = "v10.10";
        static string serialNum = "";
        static string componentVersion = "V1.00.007";
        /// <summary>
        /// The culture name is captured once, at class initialisation. Later culture changes are
        /// not reflected by getLocale.
        /// </summary>
        static string locale = CultureInfo.CurrentUICulture.Name;
    }
}
