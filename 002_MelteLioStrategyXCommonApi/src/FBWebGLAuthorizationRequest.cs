/*
 * Holds an access token, a language string and a nested ClientVersionRequest as one message.
 * protobuf-net reads and writes it by tag number, and XmlSerializer uses the element names and
 * Order values. Both fill it through the property setters after the empty constructor runs.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
// ReSharper disable FieldCanBeMadeReadOnly.Local
// ReSharper disable ConvertPropertyToExpressionBody
namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FBWebGLAuthorizationRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"FBWebGLAuthorizationRequest")]
    public partial class FBWebGLAuthorizationRequest : global::ProtoBuf.IExtensible
    {
        public FBWebGLAuthorizationRequest() {}
        
        private string _AccessToken;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this member even when it holds a default
        /// value. Tag 1 must stay fixed, because the peer decodes by number, not by name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"AccessToken", Order = 1)]
        public string AccessToken
        {
            get { return _AccessToken; }
            set { _AccessToken = value; }
        }
        private string _Language;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Language", Order = 2)]
        public string Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        private ClientVersionRequest _ClientVersion;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ClientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"ClientVersion", Order = 3)]
        public ClientVersionRequest ClientVersion
        {
            get { return _ClientVersion; }
            set { _ClientVersion = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps fields whose tags match no member here. The store is created only when
        /// createIfMissing is true, so such fields survive a read and re-write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
