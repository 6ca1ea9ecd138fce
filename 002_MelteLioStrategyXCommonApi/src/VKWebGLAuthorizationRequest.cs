/*
 * Packs an auth key, a user id, an API id, a language string and a nested ClientVersionRequest
 * into one message with all members required, readable by protobuf-net through tags and by
 * XmlSerializer through element names. Fields with unrecognised tags go to the extension object
 * rather than being dropped.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
// ReSharper disable FieldCanBeMadeReadOnly.Local
// ReSharper disable ConvertPropertyToExpressionBody
namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VKWebGLAuthorizationRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"VKWebGLAuthorizationRequest")]
    public partial class VKWebGLAuthorizationRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Must stay public and parameterless, since XmlSerializer cannot build the type otherwise,
        /// and both serializers fill the instance through the setters afterwards.
        /// </summary>
        public VKWebGLAuthorizationRequest() {}
        
        private string _AuthKey;
        /// <summary>
        /// The lowest tag and Order here are 2. Incoming tag-1 data matches no member and ends up
        /// in the extension store.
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
        /// A required string is written by protobuf-net even when empty, so "" still produces a
        /// tag-5 record whose length byte is 0.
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
        /// The bytes of ClientVersionRequest sit inside the tag-6 record, so any change to that
        /// type's contract also changes this message's encoding.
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
        /// Created lazily: protobuf-net passes createIfMissing as true only when it has unknown
        /// fields to store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
