/*
 * A logger contract: debug messages, and errors with or without an exception.
 */
using System;

namespace MelteLio.StrategyX.Common
{
    public interface ICommonLoggerImpl
    {
        void Debug(string msg);

        void Error(string msg);

        void Error(Exception ex, string msg);
    }
}
