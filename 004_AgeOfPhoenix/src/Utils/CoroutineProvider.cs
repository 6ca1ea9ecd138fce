using System.Collections;
using UnityEngine;

namespace Utils
{
    /// <summary>
    /// Runs coroutines on the host behaviour it is made with.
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
