using System;
using System.Collections;

namespace UnityTools.Threading
{
    /// <summary>
    /// A promise of a result that arrives later, possibly from another thread. Callbacks given to
    /// Then run on the main thread once it is resolved or failed; Finished turns true after they
    /// have run. Wait gives something a coroutine can yield on until then. No task reports
    /// progress, so a progress callback is never called.
    /// </summary>
    public interface IUnityTask
    {
        bool Finished { get; }

        IUnityTask Then(Action<IUnityTask> onResolved, Action<Exception> onFailed = null, Action<float> onProgress = null);

        IUnityTask Resolve();

        void Resolve(object value);

        IEnumerator Wait();
    }

    /// <summary>
    /// A task with a typed result. Then returns the same task, so calls chain on it.
    /// </summary>
    public interface IUnityTask<T> : IUnityTask
    {
        T Result { get; }

        IUnityTask<T> Then(Action<T> onResolved, Action<Exception> onFailed = null, Action<float> onProgress = null);

        void Resolve(T value);

        IEnumerator Wait(Action<T> onResolved);
    }
}
