/*
 * Attaches one SubmissionType at tag 1 to the whole repeated list of AllianceSubmissionRequest
 * entries at tag 2. The entries carry no type of their own, so requests of different types have to
 * go in separate lists. The list starts empty, so a missing tag 2 reads back as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"AllianceSubmissionRequestList")]
  [XmlType(TypeName = "AllianceSubmissionRequestList")]
  public class AllianceSubmissionRequestList : global::ProtoBuf.IExtensible
  {
  
      private SubmissionType _SubmissionType;
      /// <summary>
      /// The enum is written as the varint of its integer value, so renumbering SubmissionType
      /// members changes what readers see.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"SubmissionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [XmlElement("SubmissionType", Order = 1)]
      public SubmissionType SubmissionType
      {
          get { return _SubmissionType; }
          set { _SubmissionType = value; }
      }
  
      /// <summary>
      /// Each entry is written as a nested message, in list order.
      /// </summary>
      private System.Collections.Generic.List<AllianceSubmissionRequest> _SubmissionRequests = new System.Collections.Generic.List<AllianceSubmissionRequest>();
      [global::ProtoBuf.ProtoMember(2, Name = @"SubmissionRequests", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("SubmissionRequests", Order = 2)]
      public System.Collections.Generic.List<AllianceSubmissionRequest> SubmissionRequests
      {
          get { return _SubmissionRequests; }
          set { _SubmissionRequests = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
