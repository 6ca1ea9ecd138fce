using System;

namespace UnityTools.Threading
{
    /// <summary>
    /// Runs actions on the engine's main thread; any thread may hand one over.
    /// </summary>
    public interface IDispatcher
    {
        void Dispatch(Action action);
    }
}
