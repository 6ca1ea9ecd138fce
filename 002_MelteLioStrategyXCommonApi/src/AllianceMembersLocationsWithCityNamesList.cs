/*
 * Defines LocationWithCityName, a name paired with a KingdomLocation, and
 * AllianceMembersLocationsWithCityNamesList, which wraps a repeated field of those pairs under tag
 * 1. Each class keeps its own extension object, so unknown tags inside one pair stay with that
 * pair rather than moving to the outer list. The outer list starts empty, so a message with no
 * pairs reads back as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  /// <summary>
  /// One entry of the list below; both of its fields are marked required.
  /// </summary>
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"LocationWithCityName")]
  [XmlType(TypeName = "LocationWithCityName")]
  public class LocationWithCityName : global::ProtoBuf.IExtensible
  {
  
      /// <summary>
      /// No initializer, so a new instance holds null until Name is set.
      /// </summary>
      private string _Name;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("Name", Order = 1)]
      public string Name
      {
          get { return _Name; }
          set { _Name = value; }
      }
      
      private KingdomLocation _Location;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Location", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("Location", Order = 2)]
      public KingdomLocation Location
      {
          get { return _Location; }
          set { _Location = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Outer message that holds only the repeated list of pairs.
  /// </summary>
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"AllianceMembersLocationsWithCityNamesList")]
  [XmlType(TypeName = "AllianceMembersLocationsWithCityNamesList")]
  public class AllianceMembersLocationsWithCityNamesList : global::ProtoBuf.IExtensible
  {
  
      /// <summary>
      /// Each pair is written as a nested message under tag 1, in list order.
      /// </summary>
      private System.Collections.Generic.List<LocationWithCityName> _List = new System.Collections.Generic.List<LocationWithCityName>();
      [global::ProtoBuf.ProtoMember(1, Name = @"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("List", Order = 1)]
      public System.Collections.Generic.List<LocationWithCityName> List
      {
          get { return _List; }
          set { _List = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
