/*
 * Sets up log4net in code the first time the class is used. The static constructor builds one
 * pattern layout and shares it between a console appender and a date-rolling file appender. Both
 * appenders are attached to the root logger, whose level is set to Debug. The static wrappers then
 * send messages to a single logger named after this class. Each wrapper checks that its level is
 * enabled before it calls the logger. Changing the root level therefore changes which wrappers
 * write anything.
 */
using System;
using System.Text;

namespace log4netTest
{
    class LogHelper
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(LogHelper));
        static LogHelper()
        {
            // 获取当前Logger依附的层次结构对象
            var currentRepository = (log4net.Repository.Hierarchy.Hierarchy)log4net.LogManager.GetRepository();

            // 配置布局模式
            var layout = new log4net.Layout.PatternLayout();
            layout.ConversionPattern = "%date [%thread] %-5level - %message%newline";
            // log4net applies the layout options only when ActivateOptions is called, so the
            // pattern must be set before this call. The same applies to each appender below.
            layout.ActivateOptions();

            // 配置ConsoleAppender 
            var consoleAppender = new log4net.Appender.ConsoleAppender();
            consoleAppender.Layout = layout;
            consoleAppender.ActivateOptions();
            currentRepository.Root.AddAppender(consoleAppender);

            // 配置FileAppender，按天生成滚动日志，滚动日志最大长度为10MB，最多备份5个文件
            var rollingFileAppender = new log4net.Appender.RollingFileAppender();
            rollingFileAppender.Layout = layout; // 设置日志布局模式
            // This is only a directory prefix. With StaticLogFileName false, the DatePattern text
            // is appended to it, giving file names of the form Logs\<date>.log.
            rollingFileAppender.File = @"Logs\"; // 设置输出文件
            rollingFileAppender.AppendToFile = true; // 设置为追写输出文件
            rollingFileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Date; // 设置为按日期滚动输出文件
            rollingFileAppender.MaxSizeRollBackups = 5; // 滚动日志最多备份数
            rollingFileAppender.MaximumFileSize = "10MB"; // 滚动日志文件最大长度
            rollingFileAppender.StaticLogFileName = false; // false表示日志文件名是动态变化（加上日期），true表示日志文件名固定（不加日期）
            rollingFileAppender.Encoding = Encoding.UTF8; // 日志文件编码格式
            // The escaped quotes make .log literal text inside the date format. Without them, its
            // letters would be read as format specifiers.
            rollingFileAppender.DatePattern = "yyyy-MM-dd\".log\""; // 日志文件名后面加上的日期格式
            rollingFileAppender.Threshold = log4net.Core.Level.Debug; // 输出到日志文件的日志级别
            rollingFileAppender.ActivateOptions();
            currentRepository.Root.AddAppender(rollingFileAppender);

            // The root level is the gate that the IsXxxEnabled checks in the wrappers read. With
            // Debug, all five wrapper levels pass.
            currentRepository.Root.Level = log4net.Core.Level.Debug; // 输出到窗口的日志级别
            currentRepository.Configured = true; // 配置生效
        }

        public static void LogInfo(string message)
        {
            // The check avoids building a logging event when Info is filtered out. Every wrapper
            // below follows the same pattern.
            if (log.IsInfoEnabled)
            {
                log.Info(message);
            }
        }

        /// <summary>
        /// This overload hands the exception to log4net together with the message, so appenders can
        /// render it after the formatted line.
        /// </summary>
        public static void LogInfo(string message, Exception ex)
        {
            if (log.IsInfoEnabled)
            {
                log.Info(message, ex);
            }
        }

        public static void LogDebug(string message)
        {
            if (log.IsDebugEnabled)
            {
                log.Debug(message);
            }
        }

        public static void LogDebug(string message, Exception ex)
        {
            if (log.IsDebugEnabled)
            {
                log.Debug(message, ex);
            }
        }

        public static void LogError(string message)
        {
            if (log.IsErrorEnabled)
            {
                log.Error(message);
            }
        }
        public static void LogError(string message, Exception ex)
        {
            if (log.IsErrorEnabled)
            {
                log.Error(message, ex);
            }
        }

        public static void LogWarn(string message)
        {
            if (log.IsWarnEnabled)
            {
                log.Warn(message);
            }
        }
        public static void LogWarn(string message, Exception ex)
        {
            if (log.IsWarnEnabled)
            {
                log.Warn(message, ex);
            }
        }

        public static void LogFatal(string message)
        {
            if (log.IsFatalEnabled)
            {
                log.Fatal(message);
            }
        }
        public static void LogFatal(string message, Exception ex)
        {
            if (log.IsFatalEnabled)
            {
                log.Fatal(message, ex);
            }
        }

    }
}
