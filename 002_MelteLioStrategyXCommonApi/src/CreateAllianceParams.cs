/*
 * Carries the inputs for a new alliance: name, tag, banner, language and description, all marked
 * required. Protobuf tags run 1, 2, 4, 5, 6 and the XML Order values follow the same numbers, so 3
 * is unused in both. A field that arrives under tag 3 is not mapped to any property and is kept in
 * the extension object. None of the values are checked here.
 */
using System;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"CreateAllianceParams")]
  [XmlType(TypeName = "CreateAllianceParams")]
  public class CreateAllianceParams : global::ProtoBuf.IExtensible
  {
  
      /// <summary>
      /// No initializer, so the name is null until set.
      /// </summary>
      private string _AllianceName;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"AllianceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("AllianceName", Order = 1)]
      public string AllianceName
      {
          get { return _AllianceName; }
          set { _AllianceName = value; }
      }
      
      /// <summary>
      /// A string separate from AllianceName under its own tag; nothing here limits its length or
      /// content.
      /// </summary>
      private string _AllianceTag;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"AllianceTag", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("AllianceTag", Order = 2)]
      public string AllianceTag
      {
          get { return _AllianceTag; }
          set { _AllianceTag = value; }
      }
      
      /// <summary>
      /// Tag 4; tag 3 is not assigned to any property in this class.
      /// </summary>
      private AllianceBanner _AllianceBanner;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"AllianceBanner", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("AllianceBanner", Order = 4)]
      public AllianceBanner AllianceBanner
      {
          get { return _AllianceBanner; }
          set { _AllianceBanner = value; }
      }
      
      /// <summary>
      /// The LanguageKind enum is written as the varint of its integer value, so renumbering its
      /// members changes what readers decode.
      /// </summary>
      private LanguageKind _Language;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [XmlElement("Language", Order = 5)]
      public LanguageKind Language
      {
          get { return _Language; }
          set { _Language = value; }
      }
      
      /// <summary>
      /// Required like the other fields, although it is declared last, under tag 6.
      /// </summary>
      private string _AllianceDescription;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"AllianceDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("AllianceDescription", Order = 6)]
      public string AllianceDescription
      {
          get { return _AllianceDescription; }
          set { _AllianceDescription = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
