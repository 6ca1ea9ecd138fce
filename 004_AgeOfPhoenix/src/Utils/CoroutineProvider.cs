using System.Collections;
using UnityEngine;

namespace Utils
{
    /// <summary>
    /// Runs coroutines on a host behaviour, so they stop when the host is disabled or destroyed.
    /// </summary>
    public class CoroutineProvider : ICoroutineProvider
    {
        private readonly MonoBehaviour _host;

        public CoroutineProvider(MonoBehaviour host)
        {
            _host = host;
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return _host.StartCoroutine(routine);
        }

        public void StopCoroutine(Coroutine coroutine)
        {
            _host.StopCoroutine(coroutine);
        }
    }
}
