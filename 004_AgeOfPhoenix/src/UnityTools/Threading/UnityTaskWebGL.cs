namespace UnityTools.Threading
{
    /// <summary>
    /// The task for builds without threads (WebGL): nothing runs on a worker thread, and with no
    /// dispatcher its callbacks run on the thread that resolves it.
    /// </summary>
    public class UnityTaskWebGL : UnityTask
    {
        public UnityTaskWebGL() : base(null)
        {
        }
    }

    /// <summary>
    /// The typed task for builds without threads (WebGL), resolved by whoever holds it.
    /// </summary>
    public class UnityTaskWebGL<T> : UnityTask<T>
    {
        public UnityTaskWebGL(IDispatcher dispatcher) : base(dispatcher)
        {
        }
    }
}
