using System.Collections;
using UnityEngine;

namespace Utils
{
    /// <summary>
    /// Runs coroutines for code that is not a MonoBehaviour itself.
    /// </summary>
    public interface ICoroutineProvider
    {
        Coroutine StartCoroutine(IEnumerator routine);

        void StopCoroutine(Coroutine coroutine);
    }
}
