using System;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common
{
    /// <summary>
    /// The one entry point for protobuf serialization of the contracts. The model is pluggable:
    /// protobuf-net's default model until the host sets its own.
    /// </summary>
    public static class OurSerializer
    {
        private static TypeModel _model = RuntimeTypeModel.Default;

        public static TypeModel Model
        {
            get { return _model; }
            set { _model = value; }
        }

        public static void Serialize(Stream destination, object instance)
        {
            _model.Serialize(destination, instance);
        }

        public static T Deserialize<T>(Stream source)
        {
            return (T) _model.Deserialize(source, null, typeof(T));
        }

        public static object Deserialize(Type type, Stream source)
        {
            return _model.Deserialize(source, null, type);
        }

        public static void SerializeWithLengthPrefix<T>(Stream destination, T instance, PrefixStyle style)
        {
            _model.SerializeWithLengthPrefix(destination, instance, typeof(T), style, 0);
        }

        public static T DeserializeWithLengthPrefix<T>(Stream source, PrefixStyle style)
        {
            return (T) _model.DeserializeWithLengthPrefix(source, null, typeof(T), style, 0);
        }

        /// <summary>
        /// A copy made through the wire form, so it shares no reference with the original.
        /// </summary>
        public static T DeepClone<T>(this T instance)
        {
            return (T) _model.DeepClone(instance);
        }
    }
}
