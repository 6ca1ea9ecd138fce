/*
 * Represents one stack of an item: the item id string, how many are held, and the optional
 * MaxValue, Delta, LastUpdate and Capacity values. Kind, CroppedId, Number and Rarity are derived
 * on demand by parsing Itemid through a new ItemId, so they always follow the current id but cost
 * a parse on each access. IsEmpty and IsFull compare Count with 0 and with MaxValue.
 */
using System;
using MelteLio.StrategyX.Common.ResourceSystem;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InventoryItem")]
  [XmlType(TypeName = "InventoryItem")]
  public class InventoryItem : global::ProtoBuf.IExtensible {
    
    public InventoryItem(string itemid, ulong count) {
      _Itemid = itemid;
      _Count = count;
    }

    /// <summary>
    /// Copies only Itemid and Count. MaxValue, Delta, LastUpdate, Capacity and the source's
    /// extension data stay at their defaults in the copy.
    /// </summary>
    public InventoryItem(InventoryItem other) {
      _Itemid = other._Itemid;
      _Count = other._Count;
    }

    public ItemKind Kind {
      get { return new ItemId(_Itemid).Kind; }
    }

    public string CroppedId {
      get { return new ItemId(_Itemid).CroppedId; }
    }

    public ulong Number {
      get { return new ItemId(_Itemid).Number; }
    }

    public ItemRarityKind Rarity {
      // The numeric part of the id is cast straight to the rarity enum with no range check, so a
      // number without a matching member gives an unnamed enum value.
      get { return (ItemRarityKind)Number; }
    }

    public bool IsEmpty() {
      return _Count == 0;
    }
      
    public bool IsFull() {
      // If MaxValue is left at its default of 0, an item whose Count is 0 reports both empty and
      // full.
      return _Count == _MaxValue;
    }

    public override string ToString() {
      return $"{nameof(Rarity)}: {Rarity}, {nameof(Itemid)}: {Itemid}, {nameof(Count)}: {Count}, {nameof(Delta)}: {Delta}, {nameof(LastUpdate)}: {LastUpdate}";
    }

    /// <summary>
    /// XmlSerializer needs a public parameterless constructor to create instances while reading.
    /// </summary>
    public InventoryItem() {
    }

    private string _Itemid;
    private ulong _Count;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Itemid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Itemid", Order = 1)]
    public string Itemid {
      get { return _Itemid; }
      set { _Itemid = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Count", Order = 2)]
    public ulong Count {
      get { return _Count; }
      set { _Count = value; }
    }
    /// <summary>
    /// MaxValue, Delta, LastUpdate and Capacity are optional. protobuf-net skips each one when it
    /// equals its default of 0, and leaves it at 0 when it is absent from the input.
    /// </summary>
    private ulong _MaxValue = default(ulong);

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"MaxValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(ulong))]
    [XmlElement("MaxValue", Order = 3)]
    public ulong MaxValue {
      get { return _MaxValue; }
      set { _MaxValue = value; }
    }

    private double _Delta = default(double);

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Delta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(double))]
    [XmlElement("Delta", Order = 4)]
    public double Delta {
      get { return _Delta; }
      set { _Delta = value; }
    }

    private long _LastUpdate = default(long);

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"LastUpdate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    [XmlElement("LastUpdate", Order = 5)]
    public long LastUpdate {
      get { return _LastUpdate; }
      set { _LastUpdate = value; }
    }

    private ulong _Capacity = default(ulong);

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Capacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(ulong))]
    [XmlElement("Capacity", Order = 6)]
    public ulong Capacity {
      get { return _Capacity; }
      set { _Capacity = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
