/*
 * Message with no fields of its own. Instance is one shared object, while the public constructor
 * still makes new ones.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"Void")]
    [XmlType(TypeName = "Void")]
    public class Void : IExtensible
    {
        /// <summary>
        /// Every holder of Instance sees the same object, including its extension object.
        /// </summary>
        public static readonly Void Instance = new Void();
        public Void() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
