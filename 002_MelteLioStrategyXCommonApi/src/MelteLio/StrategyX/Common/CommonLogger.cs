using System;

namespace MelteLio.StrategyX.Common
{
    /// <summary>
    /// The logger of the common code. It hands each message to the host's ICommonLoggerImpl;
    /// until the host sets one, messages are dropped.
    /// </summary>
    public class CommonLogger
    {
        public static readonly CommonLogger Instance = new CommonLogger();

        public ICommonLoggerImpl Impl { get; set; }

        public void Debug(string msg)
        {
            if (Impl != null)
                Impl.Debug(msg);
        }

        public void Error(string msg)
        {
            if (Impl != null)
                Impl.Error(msg);
        }

        public void Error(Exception ex, string msg)
        {
            if (Impl != null)
                Impl.Error(ex, msg);
        }
    }
}
