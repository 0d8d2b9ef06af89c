/*
 * Represents a fixed set of HTTP methods as shared static instances that only this class can
 * create, so callers can compare them by reference. Parsing trims the input, matches it
 * case-insensitively against the eight instances and falls back to a default when the input is
 * null, blank or unrecognised.
 */
using System;

namespace 联网
{
    /// <summary>
    /// 支持的http方法类型
    /// </summary>
    public class HttpMethodEnum
    {
        /// <summary>
        /// 方法名称
        /// </summary>
        private string name;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="name"></param>
        private HttpMethodEnum(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// 获取方法名称
        /// </summary>
        /// <returns></returns>
        public string getName()
        {
            return name;
        }

        /// <summary>
        /// 转换枚举对象
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static HttpMethodEnum toHttpMethodEnum(string name)
        {
            // Passes null as the default, so an unknown or blank name yields null rather than an
            // instance.
            return toHttpMethodEnum(name, null);
        }

        /// <summary>
        /// 枚举方法
        /// </summary>
        public static readonly HttpMethodEnum GET = new HttpMethodEnum("GET");

        public static readonly HttpMethodEnum POST = new HttpMethodEnum("POST");

        public static readonly HttpMethodEnum HEAD = new HttpMethodEnum("HEAD");

        public static readonly HttpMethodEnum PUT = new HttpMethodEnum("PUT");

        public static readonly HttpMethodEnum DELETE = new HttpMethodEnum("DELETE");

        public static readonly HttpMethodEnum OPTIONS = new HttpMethodEnum("OPTIONS");

        public static readonly HttpMethodEnum TRACE = new HttpMethodEnum("TRACE");

        public static readonly HttpMethodEnum PATCH = new HttpMethodEnum("PATCH");

        /// <summary>
        /// 转换枚举对象
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="defaultValue">默认枚举</param>
        /// <returns></returns>
        public static HttpMethodEnum toHttpMethodEnum(string name, HttpMethodEnum defaultValue)
        {
            // A null name is treated as empty, and trimming lets " get " match GET.
            name = name == null ? "" : name.Trim();
            HttpMethodEnum value = defaultValue;
            if ("".Equals(name))
            {
                return value;
            }

            // Only the instances listed here can be parsed, so any new static method must be added
            // to this array as well.
            HttpMethodEnum[] values = { GET, POST, HEAD, PUT, DELETE, OPTIONS, TRACE, PATCH };

            for (int i = 0, m = values.Length; i < m; i++)
            {
                HttpMethodEnum e = values[i];
                // The comparison ignores case, so "patch" resolves to PATCH.
                if (e.getName().Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    value = e;
                    break;
                }
            }

            // Still holds defaultValue when no name matched.
            return value;
        }
    }
}
