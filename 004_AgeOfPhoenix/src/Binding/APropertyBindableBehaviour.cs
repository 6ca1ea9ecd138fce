using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;

namespace Binding
{
    /// <summary>
    /// Base of the view models that binders show. Its [Bindable] members, properties or methods with
    /// one argument, public or not, are found by reflection under their names. Binders register
    /// themselves with it. It is ready (binders that register then catch up) from its first push:
    /// RebindAll, RaisePropertyChanged or MakeBindReadyAndRebindAll. After MakeBindUnready nothing
    /// is pushed until MakeBindReadyAndRebindAll, nor once it is destroyed. It declares no engine
    /// messages, which subclasses declare for themselves.
    /// </summary>
    public abstract class APropertyBindableBehaviour : MonoBehaviour
    {
        private const BindingFlags MemberFlags =
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private static readonly Dictionary<Type, Dictionary<string, MemberInfo>> _bindableMembers =
            new Dictionary<Type, Dictionary<string, MemberInfo>>();

        private Dictionary<string, List<ABinder>> _binders;
        private bool _readyForBind;
        private bool _unready;

        public bool ReadyForBind
        {
            get { return _readyForBind; }
        }

        public void MakeBindReadyAndRebindAll()
        {
            _unready = false;
            RebindAll();
        }

        public void MakeBindUnready()
        {
            _readyForBind = false;
            _unready = true;
        }

        /// <summary>
        /// Pushes every bound member to its binders, unless made unready.
        /// </summary>
        public void RebindAll()
        {
            if (!MakeReady())
                return;

            var binders = new List<ABinder>();
            foreach (var list in _binders.Values)
                binders.AddRange(list);
            foreach (var binder in binders)
                binder.Push(true);
        }

        /// <summary>
        /// Pushes the named member to its binders, unless made unready.
        /// </summary>
        public void RaisePropertyChanged(string name)
        {
            List<ABinder> list;
            if (!MakeReady() || !_binders.TryGetValue(name, out list))
                return;

            foreach (var binder in list.ToArray())
                binder.Push(false);
        }

        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var body = property.Body;
            var unary = body as UnaryExpression;
            if (unary != null)
                body = unary.Operand;
            RaisePropertyChanged(((MemberExpression)body).Member.Name);
        }

        /// <summary>
        /// Readies it for a push, unless made unready or destroyed; true when it has binders.
        /// </summary>
        private bool MakeReady()
        {
            if (_unready || this == null)
                return false;

            _readyForBind = true;
            return _binders != null;
        }

        internal void AddBinder(string member, ABinder binder, Lifetime lifetime)
        {
            if (_binders == null)
                _binders = new Dictionary<string, List<ABinder>>();

            List<ABinder> list;
            if (!_binders.TryGetValue(member, out list))
                _binders[member] = list = new List<ABinder>();
            list.Add(lifetime, binder);
        }

        /// <summary>
        /// Reads the named [Bindable] property, or calls the named [Bindable] method with the
        /// argument converted to its parameter type. Null when there is no such member.
        /// </summary>
        protected internal virtual Func<object> FindGetter(string member, string argument)
        {
            MemberInfo info;
            if (!GetBindableMembers(GetType()).TryGetValue(member, out info))
                return null;

            var property = info as PropertyInfo;
            if (property != null)
                return property.CanRead ? () => property.GetValue(this, null) : (Func<object>)null;

            var method = (MethodInfo)info;
            var parameters = method.GetParameters();
            if (method.ReturnType == typeof(void) || parameters.Length != 1)
                return null;

            var args = new[] {ConvertArgument(argument, parameters[0].ParameterType)};
            return () => method.Invoke(this, args);
        }

        /// <summary>
        /// Writes the named [Bindable] property. Null when there is no such writable property.
        /// </summary>
        internal Action<object> FindSetter(string member)
        {
            MemberInfo info;
            if (!GetBindableMembers(GetType()).TryGetValue(member, out info))
                return null;

            var property = info as PropertyInfo;
            if (property == null || !property.CanWrite)
                return null;
            return value => property.SetValue(this, value, null);
        }

        private static object ConvertArgument(string argument, Type type)
        {
            if (type == typeof(string))
                return argument;
            if (type.IsEnum)
                return Enum.Parse(type, argument);
            return Convert.ChangeType(argument, type);
        }

        /// <summary>
        /// The [Bindable] members of a type and its bases by name; a subclass's member hides a
        /// base's of the same name.
        /// </summary>
        private static Dictionary<string, MemberInfo> GetBindableMembers(Type type)
        {
            lock (_bindableMembers)
            {
                Dictionary<string, MemberInfo> members;
                if (_bindableMembers.TryGetValue(type, out members))
                    return members;

                members = new Dictionary<string, MemberInfo>();
                for (var t = type; t != null && t != typeof(APropertyBindableBehaviour); t = t.BaseType)
                {
                    foreach (var property in t.GetProperties(MemberFlags))
                        AddBindable(members, property);
                    foreach (var method in t.GetMethods(MemberFlags))
                        AddBindable(members, method);
                }
                _bindableMembers[type] = members;
                return members;
            }
        }

        private static void AddBindable(Dictionary<string, MemberInfo> members, MemberInfo member)
        {
            if (!members.ContainsKey(member.Name) && member.IsDefined(typeof(BindableAttribute), false))
                members[member.Name] = member;
        }
    }
}
