using System;
using MelteLio.StrategyX.Common;

namespace AgeOfPhoenix.Client.System
{
    /// <summary>
    /// The client's side of the common code's logger, set by GameInit: passes CommonLogger's messages
    /// to the engine's log.
    /// </summary>
    public class CommonLoggerImpl : ICommonLoggerImpl
    {
        public void Debug(string msg)
        {
            UnityEngine.Debug.Log(msg);
        }

        public void Error(string msg)
        {
            UnityEngine.Debug.LogError(msg);
        }

        public void Error(Exception ex, string msg)
        {
            UnityEngine.Debug.LogError(msg + "\n" + ex);
        }
    }
}
