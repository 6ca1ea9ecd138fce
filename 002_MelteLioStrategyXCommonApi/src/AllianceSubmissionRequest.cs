/*
 * Holds one submission entry with four required fields: the target AllianceId, a cropped UserInfo,
 * a tick count and an AssociatedUser id. Tags 1 to 4 match the XML order one to one. The class
 * only stores the values; nothing here checks that they agree with one another.
 */
using System;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"AllianceSubmissionRequest")]
  [XmlType(TypeName = "AllianceSubmissionRequest")]
  public class AllianceSubmissionRequest : global::ProtoBuf.IExtensible
  {
  
      private AllianceId _AllianceId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"AllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("AllianceId", Order = 1)]
      public AllianceId AllianceId
      {
          get { return _AllianceId; }
          set { _AllianceId = value; }
      }
      
      private UserInfoCropped _UserInfo;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"UserInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("UserInfo", Order = 2)]
      public UserInfoCropped UserInfo
      {
          get { return _UserInfo; }
          set { _UserInfo = value; }
      }
      
      /// <summary>
      /// A long written as a varint by TwosComplement, so any negative value costs ten bytes.
      /// </summary>
      private long _UtcTicks;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"UtcTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [XmlElement("UtcTicks", Order = 3)]
      public long UtcTicks
      {
          get { return _UtcTicks; }
          set { _UtcTicks = value; }
      }
      
      /// <summary>
      /// A UserId held separately from UserInfo; nothing in this class keeps it equal to the user
      /// described at tag 2.
      /// </summary>
      private UserId _AssociatedUser;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"AssociatedUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("AssociatedUser", Order = 4)]
      public UserId AssociatedUser
      {
          get { return _AssociatedUser; }
          set { _AssociatedUser = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
