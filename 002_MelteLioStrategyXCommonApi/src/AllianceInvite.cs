/*
 * Carries one alliance invitation as a message that both protobuf-net and XmlSerializer can read
 * and write: a cropped alliance summary, a tick count, the alliance id and an optional sender
 * name. Protobuf tags 1 to 4 fix each field's identity on the wire, and the XmlElement Order
 * values fix element order in XML. The two numbering schemes are independent, so changing one
 * affects only data in that format.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"AllianceInvite")]
  [XmlType(TypeName = "AllianceInvite")]
  public class AllianceInvite : global::ProtoBuf.IExtensible
  {
  
      private AllianceInfoCropped _AllianceInfo;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"AllianceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("AllianceInfo", Order = 1)]
      public AllianceInfoCropped AllianceInfo
      {
          get { return _AllianceInfo; }
          set { _AllianceInfo = value; }
      }
      private long _UtcTicks;
      /// <summary>
      /// TwosComplement writes the long as a plain varint, so any negative value costs ten bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"UtcTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [XmlElement("UtcTicks", Order = 2)]
      public long UtcTicks
      {
          get { return _UtcTicks; }
          set { _UtcTicks = value; }
      }
      private AllianceId _AllianceId;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"AllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("AllianceId", Order = 3)]
      public AllianceId AllianceId
      {
          get { return _AllianceId; }
          set { _AllianceId = value; }
      }
      
      private string _SenderName = "";
      /// <summary>
      /// Optional with a default of "": an empty name is not written, and a reader that finds no
      /// tag 4 keeps the initializer's "".
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"SenderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [DefaultValue("")]
      [XmlElement("SenderName", Order = 4)]
      public string SenderName
      {
          get { return _SenderName; }
          set { _SenderName = value; }
      }
      /// <summary>
      /// Holds fields whose tags this class does not declare, so they survive a read-then-write
      /// round trip; Extensible.GetExtensionObject creates it lazily, only when createIfMissing is
      /// true.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
