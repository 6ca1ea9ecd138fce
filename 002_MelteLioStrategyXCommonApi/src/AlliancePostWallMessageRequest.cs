/*
 * Pairs an AllianceId (tag 1) with a Text string (tag 2) in a two-field message; both fields are
 * marked required. Neither field has an initializer, so a new instance starts with both unset
 * until the caller fills them.
 */
using System;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"AlliancePostWallMessageRequest")]
  [XmlType(TypeName = "AlliancePostWallMessageRequest")]
  public class AlliancePostWallMessageRequest : global::ProtoBuf.IExtensible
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
      /// Unlike the optional strings elsewhere that default to "", this one starts as null.
      /// </summary>
      private string _Text;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("Text", Order = 2)]
      public string Text
      {
          get { return _Text; }
          set { _Text = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
