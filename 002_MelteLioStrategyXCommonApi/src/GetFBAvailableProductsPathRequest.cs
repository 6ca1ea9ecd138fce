/*
 * Declares no fields, so an instance with no extension data serializes to zero bytes in protobuf,
 * and any fields a sender adds beyond this contract end up in the extension object.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFBAvailableProductsPathRequest")]
    [XmlType(TypeName="GetFBAvailableProductsPathRequest")]
    public class GetFBAvailableProductsPathRequest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
