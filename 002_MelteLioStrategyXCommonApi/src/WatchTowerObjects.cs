/*
 * Holds a page of WatchTowerObject entries together with a required total match count and an
 * optional page count. The three members are independent values, and nothing here ties TotalFound
 * or PagesCount to the size of Objects.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using System.Collections.Generic;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="WatchTowerObjects")]
  [Xml.XmlType(TypeName="WatchTowerObjects")]
  public class WatchTowerObjects : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Empty list by default. Each entry is written as a repeated field 1 message in list order.
    /// </summary>
    private global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.WatchTowerObject> _Objects = new global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.WatchTowerObject>();
    [ProtoMember(1, Name="Objects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [Xml.XmlElement("Objects", Order = 1)]
    public global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.WatchTowerObject> Objects
    {
      get { return _Objects; }
      set { _Objects = value; }
    }
  
    private uint _PagesCount = default(uint);
    /// <summary>
    /// Declared before TotalFound but tagged 10. XmlSerializer orders elements by Order, so
    /// TotalFound (2) comes before PagesCount (10) in XML. As an optional field with default 0, a
    /// page count of 0 is not sent.
    /// </summary>
    [ProtoMember(10, IsRequired = false, Name="PagesCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [Xml.XmlElement("PagesCount", Order = 10)]
    public uint PagesCount
    {
      get { return _PagesCount; }
      set { _PagesCount = value; }
    }
    
    private uint _TotalFound;
    /// <summary>
    /// Required, so the total is sent even when it is 0 and the list is empty.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name="TotalFound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("TotalFound", Order = 2)]
    public uint TotalFound
    {
      get { return _TotalFound; }
      set { _TotalFound = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
