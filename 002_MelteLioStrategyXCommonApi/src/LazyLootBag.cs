/*
 * Wraps a LootBag together with a flag that says whether a bag was ever set, and both travel
 * through protobuf-net and XmlSerializer. Initialize and CreateFromLootBag set the flag together
 * with the bag, while CreateUninitialized leaves it false.
 */
using System;
using System.Xml.Serialization;
using MelteLio.StrategyX.Common.Utils;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, ProtoContract(Name = @"LazyLootBag")]
  [XmlType(TypeName = "LazyLootBag")]
  public class LazyLootBag : global::ProtoBuf.IExtensible
  {
    private LootBag _LootBag;
    private bool _WasInitialized;

    /// <summary>
    /// Initialize(null) still marks the bag as initialized, so WasInitialized, not a null check on
    /// LootBag, tells whether a bag was set.
    /// </summary>
    public void Initialize(LootBag lootBag)
    {
      _WasInitialized = true;
      _LootBag = lootBag;
    }

    public static LazyLootBag CreateFromLootBag(LootBag loot)
    {
      return new LazyLootBag { _LootBag = loot, _WasInitialized = true };
    }

    public static LazyLootBag CreateUninitialized()
    {
      // Gives the same state as new LazyLootBag(): no bag and the flag false.
      return new LazyLootBag { WasInitialized = false, LootBag = null };
    }

    [ProtoMember(1, IsRequired = true, Name = @"LootBag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("LootBag", Order = 1)]
    public LootBag LootBag
    {
      get { return _LootBag; }
      set { _LootBag = value; }
    }

    /// <summary>
    /// Required, so protobuf-net writes the flag even when it is false.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"WasInitialized", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("WasInitialized", Order = 2)]
    public bool WasInitialized
    {
      get { return _WasInitialized; }
      set { _WasInitialized = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
