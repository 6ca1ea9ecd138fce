/*
 * Holds a single required SubmissionType, written as the varint of its enum value under tag 1; an
 * instance that is never set carries the enum's zero value.
 */
using System;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"GetAllianceSubmissionsRequest")]
  [XmlType(TypeName = "GetAllianceSubmissionsRequest")]
  public class GetAllianceSubmissionsRequest : global::ProtoBuf.IExtensible
  {
  
      private SubmissionType _SubmissionType;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"SubmissionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [XmlElement("SubmissionType", Order = 1)]
      public SubmissionType SubmissionType
      {
          get { return _SubmissionType; }
          set { _SubmissionType = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
