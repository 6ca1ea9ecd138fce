// Stand-in for UnityEngine.MonoBehaviour (Unity 5.5/5.6 engine core): the base of scripts. Its messages (Awake, Start,
// Update...) are private methods found by name and called by EngineLoop; coroutines and Invoke run in that loop.
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// The base of game scripts: coroutines, delayed calls and the engine's messages.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineLoop.StartCoroutine(this, routine);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(EngineLoop.SendMessage(this, methodName) as IEnumerator);
        }

        public void StopCoroutine(string methodName)
        {
            EngineLoop.StopCoroutine(this, methodName);
        }

        public void StopCoroutine(Coroutine routine)
        {
            EngineLoop.StopCoroutine(this, routine);
        }

        public void StopAllCoroutines()
        {
            EngineLoop.StopAllCoroutines(this);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public void Invoke(string methodName, float time)
        {
            EngineLoop.Invoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.Invoke(this, methodName, time, repeatRate);
        }
    }
}
