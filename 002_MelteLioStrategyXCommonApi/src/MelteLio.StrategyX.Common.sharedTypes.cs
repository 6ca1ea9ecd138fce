/*
 * Describes one city cell as a protobuf-net and XML message: the building with its level, the
 * cell's state, and an optional timer id. ToString renders the three as name: value pairs.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using MelteLio.StrategyX.Common.Annotations;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, ProtoContract(Name = @"CityCell")]
  [XmlType(TypeName = "CityCell")]
  public class CityCell : global::ProtoBuf.IExtensible
  {
    private BuildingWithLevel _Building;
    private BuildingCellState _State;
    private TimerId _TimerId = null;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name = @"Building", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Building", Order = 1)]
    public BuildingWithLevel Building
    {
      get { return _Building; }
      set { _Building = value; }
    }

    /// <summary>
    /// Required, so the state enum is always written as its integer value, even when it is the zero
    /// member.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("State", Order = 2)]
    public BuildingCellState State
    {
      get { return _State; }
      set { _State = value; }
    }

    /// <summary>
    /// Optional and null by default; a null timer is not written, and a cell read without field 3
    /// keeps a null TimerId.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name = @"TimerId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("TimerId", Order = 3)]
    public TimerId TimerId
    {
      get { return _TimerId; }
      set { _TimerId = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// String interpolation prints a null TimerId as an empty value.
    /// </summary>
    public override string ToString()
    {
      return $"{nameof(Building)}: {Building}, {nameof(State)}: {State}, {nameof(TimerId)}: {TimerId}";
    }
  }
}
