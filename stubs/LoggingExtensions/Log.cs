// Replacement for the LoggingExtensions library: ILog, the Log factory and the this.Log()
// extension. FileLog writes the lines to a log file beside the executable.
using System;
using System.IO;

namespace LoggingExtensions.Logging
{
    public interface ILog
    {
        void InitializeFor(string loggerName);
        void Debug(string message, params object[] formatting);
        void Info(string message, params object[] formatting);
        void Error(string message, params object[] formatting);
    }

    public static class Log
    {
        private static Func<ILog> _factory = () => new NullLog();

        public static void InitializeWith<T>() where T : ILog, new()
        {
            _factory = () => new T();
        }

        public static ILog GetLoggerFor(string loggerName)
        {
            ILog log = _factory();
            log.InitializeFor(loggerName);
            return log;
        }
    }

    public class NullLog : ILog
    {
        public void InitializeFor(string loggerName) { }
        public void Debug(string message, params object[] formatting) { }
        public void Info(string message, params object[] formatting) { }
        public void Error(string message, params object[] formatting) { }
    }

    public class FileLog : ILog
    {
        private static readonly object FileLock = new object();
        private string _name;

        public void InitializeFor(string loggerName)
        {
            _name = loggerName;
        }

        public void Debug(string message, params object[] formatting)
        {
            Write("DEBUG", message, formatting);
        }

        public void Info(string message, params object[] formatting)
        {
            Write("INFO", message, formatting);
        }

        public void Error(string message, params object[] formatting)
        {
            Write("ERROR", message, formatting);
        }

        private void Write(string level, string message, object[] formatting)
        {
            string text = formatting != null && formatting.Length > 0 ? string.Format(message, formatting) : message;
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.FriendlyName + ".log");
            lock (FileLock)
            {
                File.AppendAllText(path, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} [{2}] {3}{4}", DateTime.Now, level, _name, text, Environment.NewLine));
            }
        }
    }
}

public static class LogExtensions
{
    public static LoggingExtensions.Logging.ILog Log<T>(this T type)
    {
        return LoggingExtensions.Logging.Log.GetLoggerFor(typeof(T).FullName);
    }
}
