// Stand-in for UnityEngine.Debug, ILogger, ILogHandler, Logger and LogType (Unity 5.5/5.6 engine core). Messages go
// through Debug.logger's replaceable logHandler; the default handler writes to the console and raises
// Application.logMessageReceived, as the engine's native log does.
using System;

namespace UnityEngine
{
    /// <summary>
    /// The kind of a log message.
    /// </summary>
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    /// <summary>
    /// Where a logger's formatted messages and exceptions end up.
    /// </summary>
    public interface ILogHandler
    {
        void LogFormat(LogType logType, Object context, string format, params object[] args);

        void LogException(Exception exception, Object context);
    }

    /// <summary>
    /// A logger that passes messages to its handler.
    /// </summary>
    public interface ILogger : ILogHandler
    {
        ILogHandler logHandler { get; set; }

        void Log(LogType logType, object message);

        void LogError(string tag, object message);
    }

    /// <summary>
    /// The engine's logger: formats messages and hands them to its logHandler.
    /// </summary>
    public class Logger : ILogger
    {
        public Logger(ILogHandler logHandler)
        {
            this.logHandler = logHandler;
        }

        public ILogHandler logHandler { get; set; }

        public void Log(LogType logType, object message)
        {
            logHandler.LogFormat(logType, null, "{0}", ToText(message));
        }

        public void LogError(string tag, object message)
        {
            logHandler.LogFormat(LogType.Error, null, "{0}: {1}", tag, ToText(message));
        }

        public void LogFormat(LogType logType, Object context, string format, params object[] args)
        {
            logHandler.LogFormat(logType, context, format, args);
        }

        public void LogException(Exception exception, Object context)
        {
            logHandler.LogException(exception, context);
        }

        private static string ToText(object message)
        {
            return message != null ? message.ToString() : "Null";
        }
    }

    /// <summary>
    /// The default handler: the console, then Application.logMessageReceived.
    /// </summary>
    internal sealed class ConsoleLogHandler : ILogHandler
    {
        public void LogFormat(LogType logType, Object context, string format, params object[] args)
        {
            string message = args == null || args.Length == 0 ? format : string.Format(format, args);
            Write(logType, message, Application.HasLogListeners ? Environment.StackTrace : string.Empty);
        }

        public void LogException(Exception exception, Object context)
        {
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? string.Empty);
        }

        private static void Write(LogType logType, string message, string stackTrace)
        {
            string line = "[" + logType + "] " + message;
            if (logType == LogType.Log)
            {
                Console.WriteLine(line);
            }
            else
            {
                Console.Error.WriteLine(line);
                if (logType == LogType.Exception)
                {
                    Console.Error.WriteLine(stackTrace);
                }
            }
            Application.RaiseLogMessage(message, stackTrace, logType);
        }
    }

    /// <summary>
    /// Logging to the engine's log.
    /// </summary>
    public class Debug
    {
        private static readonly ILogger _logger = new Logger(new ConsoleLogHandler());

        public static ILogger logger
        {
            get { return _logger; }
        }

        public static void Log(object message)
        {
            _logger.Log(LogType.Log, message);
        }

        public static void LogFormat(string format, params object[] args)
        {
            _logger.LogFormat(LogType.Log, null, format, args);
        }

        public static void LogWarning(object message)
        {
            _logger.Log(LogType.Warning, message);
        }

        public static void LogError(object message)
        {
            _logger.Log(LogType.Error, message);
        }

        public static void LogError(object message, Object context)
        {
            _logger.LogFormat(LogType.Error, context, "{0}", message);
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            _logger.LogFormat(LogType.Error, null, format, args);
        }

        public static void LogException(Exception exception)
        {
            _logger.LogException(exception, null);
        }

        public static void LogException(Exception exception, Object context)
        {
            _logger.LogException(exception, context);
        }
    }
}
