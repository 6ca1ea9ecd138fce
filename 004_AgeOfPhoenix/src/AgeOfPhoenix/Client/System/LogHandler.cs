using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace AgeOfPhoenix.Client.System
{
    /// <summary>
    /// The game's log handler, set by GameInit: passes every message and exception on to the
    /// engine's handler that was in place when it was created.
    /// </summary>
    public class LogHandler : ILogHandler
    {
        private readonly ILogHandler _defaultLogHandler;

        public LogHandler()
        {
            _defaultLogHandler = Debug.logger.logHandler;
        }

        public void LogFormat(LogType logType, Object context, string format, params object[] args)
        {
            _defaultLogHandler.LogFormat(logType, context, format, args);
        }

        public void LogException(Exception exception, Object context)
        {
            _defaultLogHandler.LogException(exception, context);
        }
    }
}
