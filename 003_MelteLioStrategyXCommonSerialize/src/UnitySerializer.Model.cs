/*
 * The model itself: the key of each type and the dispatch from a key to the Write and Read overloads
 * that the other parts of this class declare. Every contract of the Api assembly takes the key that
 * protobuf-net's runtime model gives it, so a message the runtime model writes or reads (one that no
 * part has overloads for) hands its nested messages back to this model under the same key. Types
 * that only the overloads know (the google.protobuf descriptors) take the keys after those. The
 * overloads are found by reflection over this class, so the dispatch names only the parts that are
 * built, and a part that writes or reads a nested message whose overload is in no built part gets
 * the generic Write/Read below, which go through the same dispatch.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Serializer
{
    public sealed partial class UnitySerializer : TypeModel
    {
        private readonly Dictionary<Type, int> knownTypes = new Dictionary<Type, int>();
        // By key; null where no part has the overload, and the runtime model does the work.
        private readonly List<Action<object, ProtoWriter>> _writers = new List<Action<object, ProtoWriter>>();
        private readonly List<Func<object, ProtoReader, object>> _readers = new List<Func<object, ProtoReader, object>>();
        private readonly Action<int, object, ProtoWriter> _runtimeSerialize;
        private readonly Func<int, object, ProtoReader, object> _runtimeDeserialize;

        public UnitySerializer()
        {
            RuntimeTypeModel runtime = RuntimeTypeModel.Create();
            foreach (Type type in typeof(global::MelteLio.StrategyX.Common.Api.RpcFrame).Assembly.GetTypes())
                if (type.IsDefined(typeof(ProtoContractAttribute), false)) runtime.Add(type, true);
            // Compiling adds the types the contracts reach, after which no key may change.
            runtime.CompileInPlace();
            runtime.Freeze();
            foreach (MetaType metaType in runtime.GetTypes()) KeyOf(metaType.Type);

            foreach (MethodInfo method in typeof(UnitySerializer).GetMethods(BindingFlags.NonPublic | BindingFlags.Static))
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (method.IsGenericMethodDefinition || parameters.Length != 2) continue;
                Type type = parameters[0].ParameterType;
                if (method.Name == "Write" && parameters[1].ParameterType == typeof(ProtoWriter))
                    _writers[KeyOf(type)] = (Action<object, ProtoWriter>)Bind("Writer", type, method);
                else if (method.Name == "Read" && parameters[1].ParameterType == typeof(ProtoReader) && method.ReturnType == type)
                    _readers[KeyOf(type)] = (Func<object, ProtoReader, object>)Bind("Reader", type, method);
            }

            const BindingFlags protectedInstance = BindingFlags.NonPublic | BindingFlags.Instance;
            _runtimeSerialize = (Action<int, object, ProtoWriter>)Delegate.CreateDelegate(typeof(Action<int, object, ProtoWriter>), runtime,
                typeof(RuntimeTypeModel).GetMethod("Serialize", protectedInstance, null, new[] { typeof(int), typeof(object), typeof(ProtoWriter) }, null));
            _runtimeDeserialize = (Func<int, object, ProtoReader, object>)Delegate.CreateDelegate(typeof(Func<int, object, ProtoReader, object>), runtime,
                typeof(RuntimeTypeModel).GetMethod("Deserialize", protectedInstance, null, new[] { typeof(int), typeof(object), typeof(ProtoReader) }, null));
        }

        private int KeyOf(Type type)
        {
            int key;
            if (!knownTypes.TryGetValue(type, out key))
            {
                knownTypes.Add(type, key = _writers.Count);
                _writers.Add(null);
                _readers.Add(null);
            }
            return key;
        }

        private static object Bind(string kind, Type type, MethodInfo method)
        {
            return typeof(UnitySerializer).GetMethod(kind, BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(type).Invoke(null, new object[] { method });
        }

        private static Action<object, ProtoWriter> Writer<T>(MethodInfo method)
        {
            Action<T, ProtoWriter> write = (Action<T, ProtoWriter>)Delegate.CreateDelegate(typeof(Action<T, ProtoWriter>), method);
            return (value, dest) => write((T)value, dest);
        }

        private static Func<object, ProtoReader, object> Reader<T>(MethodInfo method)
        {
            Func<T, ProtoReader, T> read = (Func<T, ProtoReader, T>)Delegate.CreateDelegate(typeof(Func<T, ProtoReader, T>), method);
            return (value, source) => read(value == null ? default(T) : (T)value, source);
        }

        /// <summary>
        /// Writes the body of a nested message whose overload no built part declares, through the
        /// model's dispatch. A declared overload is always the better match, so this catches only
        /// the rest.
        /// </summary>
        private static void Write<T>(T value, ProtoWriter dest)
        {
            UnitySerializer model = (UnitySerializer)dest.Model;
            model.Serialize(model.KeyOfNested(typeof(T)), value, dest);
        }

        /// <summary>
        /// Reads the body of a nested message whose overload no built part declares, through the
        /// model's dispatch.
        /// </summary>
        private static T Read<T>(T value, ProtoReader source)
        {
            UnitySerializer model = (UnitySerializer)source.Model;
            return (T)model.Deserialize(model.KeyOfNested(typeof(T)), value, source);
        }

        private int KeyOfNested(Type type)
        {
            int key = GetKeyImpl(type);
            if (key < 0) ThrowUnexpectedType(type);
            return key;
        }

        protected override void Serialize(int key, object value, ProtoWriter dest)
        {
            Action<object, ProtoWriter> write = _writers[key];
            if (write != null) write(value, dest);
            else _runtimeSerialize(key, value, dest);
        }

        protected override object Deserialize(int key, object value, ProtoReader source)
        {
            Func<object, ProtoReader, object> read = _readers[key];
            return read != null ? read(value, source) : _runtimeDeserialize(key, value, source);
        }
    }
}
