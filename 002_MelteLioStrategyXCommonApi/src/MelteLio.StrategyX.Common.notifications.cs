/*
 * Reports a change to one building in a city as a protobuf-net and XML message: the cell's new
 * content, which cell changed and the BuildAction applied. All three members are required, and
 * ToString renders them as name: value pairs.
 */
using System;
using System.Xml.Serialization;
using MelteLio.StrategyX.Common.Annotations;
using MelteLio.StrategyX.Common.Utils;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, ProtoContract(Name = @"BuildingChangedNotification")]
  [XmlType(TypeName = "BuildingChangedNotification")]
  public class BuildingChangedNotification : global::ProtoBuf.IExtensible
  {
    private CityCell _Building;
    private CityCellId _CellId;
    private BuildAction _Action;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name = @"Building", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Building", Order = 1)]
    public CityCell Building
    {
      get { return _Building; }
      set { _Building = value; }
    }

    [ProtoMember(2, IsRequired = true, Name = @"CellId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("CellId", Order = 2)]
    public CityCellId CellId
    {
      get { return _CellId; }
      set { _CellId = value; }
    }

    /// <summary>
    /// The enum is written as a varint of its integer value, so renumbering BuildAction members
    /// changes what existing messages mean.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name = @"Action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Action", Order = 3)]
    public BuildAction Action
    {
      get { return _Action; }
      set { _Action = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    public override string ToString()
    {
      // A null Building or CellId is printed as an empty value.
      return $"{nameof(Building)}: {Building}, {nameof(CellId)}: {CellId}, {nameof(Action)}: {Action}";
    }
  }
}
