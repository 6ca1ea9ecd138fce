using System;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;

namespace Binding
{
    /// <summary>
    /// Base of the components that show one member of a view model (Target, the member named by
    /// _path; _argument feeds a one-argument method). A subclass takes its getter or setter with
    /// Init (in Awake); once it has a getter it is bound from OnEnable, and Bind runs on each push
    /// (init is true on a full rebind). Disabling or destroying it ends the binding; enabling it
    /// again binds anew and catches up if the target is ready.
    /// </summary>
    public abstract class ABinder : MonoBehaviour
    {
        [SerializeField]
        private APropertyBindableBehaviour _target;

        [SerializeField]
        private string _path;

        [SerializeField]
        private string _argument;

        private bool _hasGetter;
        private LifetimeDefinition _bindingDefinition;

        public APropertyBindableBehaviour Target
        {
            get { return _target; }
        }

        protected abstract void Bind(bool init);

        protected void Init<T>(ref Func<T> getter, bool required = false)
        {
            getter = MakeGetter<T>(required);
        }

        protected void Init<T>(ref Action<T> setter, bool required = false)
        {
            setter = MakeSetter<T>(required);
        }

        protected virtual void OnEnable()
        {
            Connect();
        }

        protected virtual void OnDisable()
        {
            if (_bindingDefinition == null)
                return;

            _bindingDefinition.Terminate();
            _bindingDefinition = null;
        }

        internal Func<T> MakeGetter<T>(bool required)
        {
            var getter = _target == null ? null : _target.FindGetter(_path, _argument);
            if (getter == null)
            {
                ReportMissing(required);
                return null;
            }

            _hasGetter = true;
            return () => ConvertValue<T>(getter());
        }

        internal Action<T> MakeSetter<T>(bool required)
        {
            var setter = _target == null ? null : _target.FindSetter(_path);
            if (setter == null)
            {
                ReportMissing(required);
                return null;
            }

            return value => setter(value);
        }

        internal void Push(bool init)
        {
            try
            {
                Bind(init);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        private void Connect()
        {
            if (_bindingDefinition != null || !_hasGetter)
                return;

            _bindingDefinition = Lifetimes.Define(EternalLifetime.Instance);
            _target.AddBinder(_path, this, _bindingDefinition.Lifetime);
            if (_target.ReadyForBind)
                Push(true);
        }

        private void ReportMissing(bool required)
        {
            if (required)
                Debug.LogError(string.Format("{0}: no bindable member '{1}' on {2}", GetType().Name, _path, _target));
        }

        private static T ConvertValue<T>(object value)
        {
            if (value is T)
                return (T)value;
            if (value == null)
                return default(T);
            if (typeof(T) == typeof(string))
                return (T)(object)value.ToString();
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }

    /// <summary>
    /// The out forms of ABinder.Init.
    /// </summary>
    public static class ABinderEx
    {
        public static void Init<T>(this ABinder binder, out Func<T> getter, bool required = false)
        {
            getter = binder.MakeGetter<T>(required);
        }

        public static void Init<T>(this ABinder binder, out Action<T> setter, bool required = false)
        {
            setter = binder.MakeSetter<T>(required);
        }
    }
}
