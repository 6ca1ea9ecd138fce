/*
 * Models a grid as a list of KingdomMapRow entries, each listing KingdomMapCell entries, so a cell
 * is reached as Rows[i].Cells[j]. Rows need not have equal lengths, because nothing here enforces
 * a rectangular shape.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using System.Collections.Generic;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="KingdomMap")]
  [Xml.XmlType(TypeName="KingdomMap")]
  public class KingdomMap : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Empty by default so rows can be added directly. Row order on the wire is list order, so a
    /// row's index is kept across a round trip.
    /// </summary>
    private global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.KingdomMapRow> _Rows = new global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.KingdomMapRow>();
    [ProtoMember(1, Name="Rows", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [Xml.XmlElement("Rows", Order = 1)]
    public global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.KingdomMapRow> Rows
    {
      get { return _Rows; }
      set { _Rows = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
