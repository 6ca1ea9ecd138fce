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
        public static TypeModel Model { get; set; } = RuntimeTypeModel.Default;

        public static void Serialize(Stream destination, object instance)
        {
            Model.Serialize(destination, instance);
        }

        public static T Deserialize<T>(Stream source)
        {
            return (T) Model.Deserialize(source, null, typeof(T));
        }

        public static object Deserialize(Type type, Stream source)
        {
            return Model.Deserialize(source, null, type);
        }

        public static void SerializeWithLengthPrefix<T>(Stream destination, T instance, PrefixStyle style)
        {
            Model.SerializeWithLengthPrefix(destination, instance, typeof(T), style, 0);
        }

        public static T DeserializeWithLengthPrefix<T>(Stream source, PrefixStyle style)
        {
            return (T) Model.DeserializeWithLengthPrefix(source, null, typeof(T), style, 0);
        }

        /// <summary>
        /// A copy made through the wire form, so it shares no reference with the original.
        /// </summary>
        public static T DeepClone<T>(this T instance)
        {
            return (T) Model.DeepClone(instance);
        }
    }
}
