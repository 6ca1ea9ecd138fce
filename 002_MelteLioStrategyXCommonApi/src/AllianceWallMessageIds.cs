/*
 * Names an alliance by AllianceId at tag 1 and lists message ids as plain longs at tag 2. The ids
 * are raw numbers rather than AllianceWallMessageId objects, so turning them into descriptor ids
 * is left to the calling code.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"AllianceWallMessageIds")]
  [XmlType(TypeName = "AllianceWallMessageIds")]
  public class AllianceWallMessageIds : global::ProtoBuf.IExtensible
  {
  
      private AllianceId _AllianceId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"AllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("AllianceId", Order = 1)]
      public AllianceId AllianceId
      {
          get { return _AllianceId; }
          set { _AllianceId = value; }
      }
  
      /// <summary>
      /// IsPacked is not set, so each id is written as its own tag-2 varint instead of one packed
      /// block; an empty list writes nothing.
      /// </summary>
      private System.Collections.Generic.List<long> _MessageIds = new System.Collections.Generic.List<long>();
      [global::ProtoBuf.ProtoMember(2, Name = @"MessageIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [XmlElement("MessageIds", Order = 2)]
      public System.Collections.Generic.List<long> MessageIds
      {
          get { return _MessageIds; }
          set { _MessageIds = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
