/*
 * Carries two independent repeated fields, UserInfoCropped members under tag 1 and
 * UserInfoOnlineStatus entries under tag 2. Nothing here links an entry in one list to an entry in
 * the other or checks that their counts match, so any pairing depends on whatever code fills them.
 * Both lists start empty, so a missing tag reads back as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"AllianceMembersList")]
  [XmlType(TypeName = "AllianceMembersList")]
  public class AllianceMembersList : global::ProtoBuf.IExtensible
  {
  
      private System.Collections.Generic.List<UserInfoCropped> _Members = new System.Collections.Generic.List<UserInfoCropped>();
      [global::ProtoBuf.ProtoMember(1, Name = @"Members", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("Members", Order = 1)]
      public System.Collections.Generic.List<UserInfoCropped> Members
      {
          get { return _Members; }
          set { _Members = value; }
      }
  
      /// <summary>
      /// A separate list from Members, serialized after it in both protobuf tag order and XML
      /// order.
      /// </summary>
      private System.Collections.Generic.List<UserInfoOnlineStatus> _MembersOnline = new System.Collections.Generic.List<UserInfoOnlineStatus>();
      [global::ProtoBuf.ProtoMember(2, Name = @"MembersOnline", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("MembersOnline", Order = 2)]
      public System.Collections.Generic.List<UserInfoOnlineStatus> MembersOnline
      {
          get { return _MembersOnline; }
          set { _MembersOnline = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
