/*
 * Holds one row of the map as an ordered list of cells, nested inside KingdomMap.Rows.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using System.Collections.Generic;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="KingdomMapRow")]
  [Xml.XmlType(TypeName="KingdomMapRow")]
  public class KingdomMapRow : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Cells are written and read in list order, so a cell's index is its position in the row. An
    /// empty row writes nothing for field 1 and reads back as an empty list.
    /// </summary>
    private global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.KingdomMapCell> _Cells = new global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.KingdomMapCell>();
    [ProtoMember(1, Name="Cells", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [Xml.XmlElement("Cells", Order = 1)]
    public global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.KingdomMapCell> Cells
    {
      get { return _Cells; }
      set { _Cells = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
