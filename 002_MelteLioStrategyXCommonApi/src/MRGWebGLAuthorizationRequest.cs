/*
 * Carries an auth key, a user id, an API id, a language string and a nested ClientVersionRequest
 * as one protobuf-net message that XmlSerializer can also read and write. Every member is marked
 * required. Fields with unknown tags are held in the extension object so they survive a decode and
 * re-encode.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
// ReSharper disable ConvertPropertyToExpressionBody
// ReSharper disable FieldCanBeMadeReadOnly.Local
namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MRGWebGLAuthorizationRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"MRGWebGLAuthorizationRequest")]
    public partial class MRGWebGLAuthorizationRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. Both serializers create the
        /// object through it and then set members one at a time.
        /// </summary>
        public MRGWebGLAuthorizationRequest() {}
        
        private string _AuthKey;
        /// <summary>
        /// Numbering starts at tag 2 and XML Order 2. A reader that meets a tag-1 field puts it
        /// into the extension store, since no member claims it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AuthKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"AuthKey", Order = 2)]
        public string AuthKey
        {
            get { return _AuthKey; }
            set { _AuthKey = value; }
        }
        private string _UserId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"UserId", Order = 3)]
        public string UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        private string _ApiId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ApiId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"ApiId", Order = 4)]
        public string ApiId
        {
            get { return _ApiId; }
            set { _ApiId = value; }
        }
        /// <summary>
        /// VKWebGLAuthorizationRequest uses the same member names and tags, but it is a separate
        /// contract, so renumbering here leaves that type's format unchanged.
        /// </summary>
        private string _Language;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Language", Order = 5)]
        public string Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        private ClientVersionRequest _ClientVersion;
        /// <summary>
        /// The nested ClientVersionRequest is encoded inside tag 6, so changing that type's members
        /// changes this message's bytes too.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ClientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"ClientVersion", Order = 6)]
        public ClientVersionRequest ClientVersion
        {
            get { return _ClientVersion; }
            set { _ClientVersion = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The extension store is created only when protobuf-net asks with createIfMissing set to
        /// true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
