// Stand-in for System.Management (WMI), whose Mono copy throws NotImplementedException: answers the three queries 联网.deviceInfo makes from this machine's files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>
    /// "SELECT property FROM class": Win32_Processor Name, Win32_OperatingSystem Caption and
    /// Win32_ComputerSystem Manufacturer; one object, "Unknown" where the source is missing.
    /// </summary>
    public class ManagementObjectSearcher : IDisposable
    {
        private string query;

        public ManagementObjectSearcher(string query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            Match match = Regex.Match(query, @"SELECT\s+(\w+)\s+FROM\s+(\w+)", RegexOptions.IgnoreCase);
            string value = null;
            switch (match.Groups[2].Value.ToLower())
            {
                case "win32_processor":
                    value = readValue("/proc/cpuinfo", @"^(model name|Hardware|Processor)\s*:\s*(.+)$");
                    break;
                case "win32_operatingsystem":
                    value = readValue("/etc/os-release", "^PRETTY_NAME=\"?([^\"]*)\"?$");
                    break;
                case "win32_computersystem":
                    value = readValue("/sys/class/dmi/id/sys_vendor", "^(.+)$");
                    break;
            }
            return new ManagementObjectCollection(new ManagementObject[] { new ManagementObject(match.Groups[1].Value, value ?? "Unknown") });
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The last group of the first line matching the pattern, trimmed; null when none.
        /// </summary>
        private static string readValue(string path, string pattern)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                Match match = Regex.Match(line.Trim(), pattern);
                if (match.Success && match.Groups[match.Groups.Count - 1].Value.Trim() != "")
                {
                    return match.Groups[match.Groups.Count - 1].Value.Trim();
                }
            }
            return null;
        }
    }

    /// <summary>
    /// The objects a query found; disposable like the real collection.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private ManagementObject[] objects;

        public ManagementObjectCollection(ManagementObject[] objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        private Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public ManagementObject(string name, object value)
        {
            properties[name] = value;
        }

        public object this[string propertyName]
        {
            get { return properties.ContainsKey(propertyName) ? properties[propertyName] : null; }
        }
    }
}
