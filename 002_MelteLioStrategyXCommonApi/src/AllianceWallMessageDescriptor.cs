/*
 * Describes one alliance wall message with four required fields: an id, the author, a long date
 * and the text. The id is declared first but uses tag 4 and XML Order 4. protobuf-net orders
 * fields by tag number, so Author comes first on the wire, as it does in XML, whatever the
 * declaration order.
 */
using System;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"AllianceWallMessageDescriptor")]
  [XmlType(TypeName = "AllianceWallMessageDescriptor")]
  public class AllianceWallMessageDescriptor : global::ProtoBuf.IExtensible
  {
  
      /// <summary>
      /// Tag 4 and XML order 4; moving this declaration does not change either format, but changing
      /// the numbers would.
      /// </summary>
      private AllianceWallMessageId _AllianceMessageId;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"AllianceMessageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("AllianceMessageId", Order = 4)]
      public AllianceWallMessageId AllianceMessageId
      {
          get { return _AllianceMessageId; }
          set { _AllianceMessageId = value; }
      }
      
      private UserInfoCropped _Author;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Author", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("Author", Order = 1)]
      public UserInfoCropped Author
      {
          get { return _Author; }
          set { _Author = value; }
      }
      
      /// <summary>
      /// Written as a varint by TwosComplement; a negative value would cost ten bytes.
      /// </summary>
      private long _Date;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [XmlElement("Date", Order = 2)]
      public long Date
      {
          get { return _Date; }
          set { _Date = value; }
      }
      
      private string _Text;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("Text", Order = 3)]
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
