using System.Collections;
using UnityTools.Threading;

namespace UnityEngine
{
    /// <summary>
    /// Starts a coroutine from a plain IEnumerator: on the given behaviour, or on the dispatcher.
    /// A coroutine yields on the result to wait until it is done.
    /// </summary>
    public static class EnumeratorEx
    {
        public static Coroutine Wait(this IEnumerator routine, MonoBehaviour host = null)
        {
            return (host != null ? host : UnityDispatcher.Instance).StartCoroutine(routine);
        }
    }
}
