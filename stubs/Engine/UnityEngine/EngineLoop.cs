// Stand-in for the engine's player loop (Unity 5.5/5.6 runs it natively). The start program calls
// EngineLoop.Step(deltaTime) once per frame; the step runs pending scene loads, Start, Update, Invoke, coroutines,
// LateUpdate, WaitForEndOfFrame and the frame's Destroy calls. Awake/OnEnable/OnDisable/OnDestroy follow the active
// state as it changes. Unity messages are private methods found by name and called by reflection, cached per type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// The frame loop the start program drives, and the life cycle of components and coroutines.
    /// </summary>
    public static class EngineLoop
    {
        private const BindingFlags MessageFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> _messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        private static readonly List<MonoBehaviour> _startQueue = new List<MonoBehaviour>();
        private static readonly List<MonoBehaviour> _updatables = new List<MonoBehaviour>();
        private static readonly List<Coroutine> _coroutines = new List<Coroutine>();
        private static readonly List<Invocation> _invocations = new List<Invocation>();
        private static readonly List<KeyValuePair<Object, float>> _destroyQueue = new List<KeyValuePair<Object, float>>();
        private static readonly List<Component> _pending = new List<Component>();
        private static readonly HashSet<Component> _pendingSet = new HashSet<Component>();
        private static int _deferDepth;

        /// <summary>
        /// Set by Application.Quit; the start program ends its loop when it sees it.
        /// </summary>
        public static bool QuitRequested { get; private set; }

        /// <summary>
        /// Runs one frame of deltaTime seconds.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.Advance(deltaTime);
            SceneManager.LoadPendingScenes();
            RunStarts();
            // Nothing here sends FixedUpdate, unlike Unity, whose loop calls FixedUpdate on its
            // fixed timestep before Update; scripts that rely on FixedUpdate never get it from
            // this stub.
            foreach (MonoBehaviour behaviour in _updatables.ToArray())
            {
                if (behaviour._started && behaviour._enabledCalled && !behaviour._destroyed)
                {
                    SendMessage(behaviour, "Update");
                }
            }
            RunInvocations();
            RunCoroutines(false);
            foreach (MonoBehaviour behaviour in _updatables.ToArray())
            {
                if (behaviour._started && behaviour._enabledCalled && !behaviour._destroyed)
                {
                    SendMessage(behaviour, "LateUpdate");
                }
            }
            RunCoroutines(true);
            RunDestroys();
        }

        /// <summary>
        /// Sends OnApplicationQuit to the live scripts and marks the loop to end (Application.Quit calls it).
        /// </summary>
        public static void Quit()
        {
            if (QuitRequested)
            {
                return;
            }
            QuitRequested = true;
            Broadcast("OnApplicationQuit");
        }

        /// <summary>
        /// Ends the run as the engine does when play stops: OnApplicationQuit to the live scripts, then every object of
        /// every scene destroyed. Registered assets stay; the next LoadScene starts a new run.
        /// </summary>
        public static void EndRun()
        {
            Broadcast("OnApplicationQuit");
            foreach (GameObject gameObject in GameObject.All.ToArray())
            {
                if (!gameObject._isAsset && gameObject.transform.parent == null)
                {
                    Object.DestroyNow(gameObject);
                }
            }
            SceneManager.Clear();
            _startQueue.Clear();
            _coroutines.Clear();
            _invocations.Clear();
            _destroyQueue.Clear();
            QuitRequested = false;
        }

        /// <summary>
        /// Holds back Awake/OnEnable/OnDisable while a scene or a copy is put together; the outermost End sends them.
        /// </summary>
        internal static void BeginDefer()
        {
            _deferDepth++;
        }

        internal static void EndDefer()
        {
            if (--_deferDepth > 0)
            {
                return;
            }
            while (_pending.Count > 0)
            {
                Component[] pending = _pending.ToArray();
                _pending.Clear();
                _pendingSet.Clear();
                foreach (Component component in pending)
                {
                    ApplyState(component);
                }
            }
        }

        internal static void ComponentAdded(Component component)
        {
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null && (FindMessage(behaviour.GetType(), "Update", 0) != null || FindMessage(behaviour.GetType(), "LateUpdate", 0) != null))
            {
                _updatables.Add(behaviour);
            }
            RefreshComponent(component);
        }

        internal static void RefreshComponent(Component component)
        {
            if (_deferDepth > 0)
            {
                if (_pendingSet.Add(component))
                {
                    _pending.Add(component);
                }
                return;
            }
            ApplyState(component);
        }

        /// <summary>
        /// Brings every component under the object in line with its active state.
        /// </summary>
        internal static void RefreshHierarchy(GameObject gameObject)
        {
            foreach (Component component in gameObject.ComponentList.ToArray())
            {
                RefreshComponent(component);
            }
            foreach (Transform child in gameObject.transform.Children.ToArray())
            {
                RefreshHierarchy(child.gameObject);
            }
        }

        private static void ApplyState(Component component)
        {
            if (component._destroyed)
            {
                return;
            }
            GameObject gameObject = component.gameObject;
            bool active = gameObject.activeInHierarchy && !component._destroying;
            if (active && !component._awoken)
            {
                component._awoken = true;
                SendMessage(component, "Awake");
                if (component._destroyed)
                {
                    return;
                }
                active = gameObject.activeInHierarchy && !component._destroying;
            }
            Behaviour behaviour = component as Behaviour;
            bool enable = active && component._awoken && (behaviour == null || behaviour.enabled);
            if (enable != component._enabledCalled)
            {
                component._enabledCalled = enable;
                if (enable)
                {
                    MonoBehaviour script = component as MonoBehaviour;
                    if (script != null && !script._started && !_startQueue.Contains(script))
                    {
                        _startQueue.Add(script);
                    }
                    SendMessage(component, "OnEnable");
                    if (component is Animator)
                    {
                        ((Animator)component).EnterDefaultState();
                    }
                }
                else
                {
                    SendMessage(component, "OnDisable");
                }
            }
            if (!active && component is MonoBehaviour)
            {
                StopAllCoroutines((MonoBehaviour)component);
            }
        }

        /// <summary>
        /// OnDisable and OnDestroy for a component that goes, then takes it off its object.
        /// </summary>
        internal static void ComponentDestroyed(Component component)
        {
            if (component._destroyed || component._destroying)
            {
                return;
            }
            component._destroying = true;
            if (component._enabledCalled)
            {
                component._enabledCalled = false;
                SendMessage(component, "OnDisable");
            }
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                StopAllCoroutines(behaviour);
                _invocations.RemoveAll(i => i.Owner == behaviour);
                _updatables.Remove(behaviour);
                _startQueue.Remove(behaviour);
            }
            if (component._awoken)
            {
                SendMessage(component, "OnDestroy");
            }
            component.gameObject.ComponentList.Remove(component);
            component._destroyed = true;
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            _destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        private static void RunDestroys()
        {
            if (_destroyQueue.Count == 0)
            {
                return;
            }
            float now = Time.time;
            KeyValuePair<Object, float>[] due = _destroyQueue.FindAll(entry => entry.Value <= now).ToArray();
            _destroyQueue.RemoveAll(entry => entry.Value <= now);
            foreach (KeyValuePair<Object, float> entry in due)
            {
                Object.DestroyNow(entry.Key);
            }
        }

        private static void RunStarts()
        {
            while (_startQueue.Count > 0)
            {
                MonoBehaviour[] queue = _startQueue.ToArray();
                _startQueue.Clear();
                foreach (MonoBehaviour behaviour in queue)
                {
                    if (behaviour._started || behaviour._destroyed || !behaviour._enabledCalled)
                    {
                        continue;
                    }
                    behaviour._started = true;
                    IEnumerator routine = SendMessage(behaviour, "Start") as IEnumerator;
                    if (routine != null)
                    {
                        StartCoroutine(behaviour, routine);
                    }
                }
            }
        }

        // ---- messages

        /// <summary>
        /// Calls the named message on the target if its type declares one; logs what it throws.
        /// </summary>
        internal static object SendMessage(object target, string message, params object[] args)
        {
            if (!(target is MonoBehaviour))
            {
                return null;
            }
            MethodInfo method = FindMessage(target.GetType(), message, args.Length);
            if (method == null)
            {
                return null;
            }
            try
            {
                return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e)
            {
                Debug.LogException(e, target as Object);
                return null;
            }
        }

        private static MethodInfo FindMessage(Type type, string message, int argCount)
        {
            Dictionary<string, MethodInfo> methods;
            if (!_messages.TryGetValue(type, out methods))
            {
                methods = new Dictionary<string, MethodInfo>();
                _messages[type] = methods;
            }
            string key = message + "/" + argCount;
            MethodInfo found;
            if (methods.TryGetValue(key, out found))
            {
                return found;
            }
            for (Type current = type; current != null && current != typeof(MonoBehaviour); current = current.BaseType)
            {
                foreach (MethodInfo method in current.GetMethods(MessageFlags))
                {
                    if (method.Name == message && method.GetParameters().Length == argCount && !method.IsGenericMethodDefinition)
                    {
                        found = method;
                        break;
                    }
                }
                if (found != null)
                {
                    break;
                }
            }
            methods[key] = found;
            return found;
        }

        private static void Broadcast(string message)
        {
            foreach (GameObject gameObject in GameObject.All.ToArray())
            {
                if (!gameObject.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component component in gameObject.ComponentList.ToArray())
                {
                    if (component._awoken && !component._destroyed)
                    {
                        SendMessage(component, message);
                    }
                }
            }
        }

        // ---- Invoke / InvokeRepeating

        /// <summary>
        /// A method queued by Invoke or InvokeRepeating: when it is due and, if it repeats, how often.
        /// </summary>
        private sealed class Invocation
        {
            public MonoBehaviour Owner;
            public MethodInfo Method;
            public float Due;
            public float Repeat;
        }

        internal static void Invoke(MonoBehaviour owner, string methodName, float time, float repeatRate)
        {
            MethodInfo method = FindMessage(owner.GetType(), methodName, 0);
            if (method == null)
            {
                Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + methodName + " couldn't be called.");
                return;
            }
            _invocations.Add(new Invocation { Owner = owner, Method = method, Due = Time.time + time, Repeat = repeatRate });
        }

        private static void RunInvocations()
        {
            foreach (Invocation invocation in _invocations.ToArray())
            {
                if (invocation.Owner == null)
                {
                    _invocations.Remove(invocation);
                    continue;
                }
                if (Time.time < invocation.Due)
                {
                    continue;
                }
                if (invocation.Repeat > 0f)
                {
                    invocation.Due += invocation.Repeat;
                }
                else
                {
                    _invocations.Remove(invocation);
                }
                try
                {
                    invocation.Method.Invoke(invocation.Owner, BindingFlags.DoNotWrapExceptions, null, null, null);
                }
                catch (Exception e)
                {
                    Debug.LogException(e, invocation.Owner);
                }
            }
        }

        // ---- coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
            {
                throw new NullReferenceException("routine is null");
            }
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!", owner);
                return null;
            }
            Coroutine coroutine = new Coroutine(owner, routine);
            _coroutines.Add(coroutine);
            Advance(coroutine);
            return coroutine;
        }

        /// <summary>
        /// Stops the coroutines started from the named iterator method (its compiled class is named after it).
        /// </summary>
        internal static void StopCoroutine(MonoBehaviour owner, string methodName)
        {
            foreach (Coroutine coroutine in _coroutines)
            {
                if (coroutine.Owner == owner && coroutine.Routine.GetType().Name.StartsWith("<" + methodName + ">"))
                {
                    coroutine.Done = true;
                }
            }
        }

        internal static void StopCoroutine(MonoBehaviour owner, Coroutine routine)
        {
            if (routine != null && routine.Owner == owner)
            {
                routine.Done = true;
            }
        }

        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine coroutine in _coroutines)
            {
                if (ReferenceEquals(coroutine.Owner, owner))
                {
                    coroutine.Done = true;
                }
            }
        }

        /// <summary>
        /// Runs a coroutine to its next yield and notes what it waits for.
        /// </summary>
        private static void Advance(Coroutine coroutine)
        {
            while (true)
            {
                coroutine.Waiting = null;
                coroutine.AtEndOfFrame = false;
                bool more;
                try
                {
                    more = coroutine.Routine.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e, coroutine.Owner);
                    more = false;
                }
                if (coroutine.Done)
                {
                    return;
                }
                if (!more)
                {
                    Finish(coroutine);
                    return;
                }
                object current = coroutine.Routine.Current;
                coroutine.YieldFrame = Time.frameCount;
                Coroutine nested = current as Coroutine;
                if (nested == null && current is IEnumerator && !(current is CustomYieldInstruction))
                {
                    nested = StartCoroutine(coroutine.Owner, (IEnumerator)current);
                }
                if (nested != null)
                {
                    if (nested.Done)
                    {
                        continue;
                    }
                    nested.Waiters.Add(coroutine);
                    current = nested;
                }
                else if (current is WaitForSeconds)
                {
                    coroutine.ResumeTime = Time.time + ((WaitForSeconds)current).Seconds;
                }
                else if (current is WaitForEndOfFrame)
                {
                    coroutine.AtEndOfFrame = true;
                }
                coroutine.Waiting = current;
                return;
            }
        }

        private static void Finish(Coroutine coroutine)
        {
            coroutine.Done = true;
            foreach (Coroutine waiter in coroutine.Waiters.ToArray())
            {
                if (!waiter.Done && waiter.Waiting == coroutine && waiter.Owner != null)
                {
                    Advance(waiter);
                }
            }
            coroutine.Waiters.Clear();
        }

        private static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine coroutine in _coroutines.ToArray())
            {
                if (coroutine.Done || coroutine.AtEndOfFrame != endOfFrame || coroutine.Waiting is Coroutine)
                {
                    continue;
                }
                if (coroutine.Owner == null)
                {
                    coroutine.Done = true;
                    continue;
                }
                if (!endOfFrame && (coroutine.YieldFrame >= Time.frameCount || !IsReady(coroutine)))
                {
                    continue;
                }
                Advance(coroutine);
            }
            _coroutines.RemoveAll(c => c.Done);
        }

        private static bool IsReady(Coroutine coroutine)
        {
            object waiting = coroutine.Waiting;
            if (waiting is WaitForSeconds)
            {
                return Time.time >= coroutine.ResumeTime;
            }
            if (waiting is CustomYieldInstruction)
            {
                return !((CustomYieldInstruction)waiting).keepWaiting;
            }
            if (waiting is AsyncOperation)
            {
                return ((AsyncOperation)waiting).isDone;
            }
            return true;
        }
    }
}
