/*
 * Represents one owned piece of equipment: its unique id, the level-specific descriptor id it was
 * made from, the gems set into it and whether it is equipped. GetAllProvidedBoosts joins this
 * record with game data. It looks up the equipment's level descriptor and each inserted gem's
 * level descriptor in the given storage, and MergeBoosts folds all their boost lists into one
 * total per boost kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using MelteLio.StrategyX.Common.GD;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipmentItem")]
  [XmlType(TypeName = "EquipmentItem")]
  public class EquipmentItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Simple equipment starts from this ID
    /// </summary>
    public const uint SimpleEquipmentFirstId = 1000;
    
    private EquipmentItemUid _UID;
    private string _EquipmentDescriptorWithLevelCroppedId;
    private bool _IsEquipped;
    
    /// <summary>
    /// Sums boosts by kind across the equipment and all its gems. For example, equipment giving
    /// kind A 10 plus one gem giving A 5 and B 3 yields A 15 and B 3. The order of the returned
    /// entries follows the dictionary's enumeration. Every gem slot needs a non-null GemId, and
    /// both lookups need a descriptor for the ids stored here.
    /// </summary>
    public SimpleBoostsList GetAllProvidedBoosts(IGameDataStorage gameDataStorage) {
    	var dict = new Dictionary<BoostKind, ulong>();
			MergeBoosts(ref dict, gameDataStorage.GetEquipmentLevelDescriptor(_EquipmentDescriptorWithLevelCroppedId).ProvidedBoosts);
			foreach (var gem in _InsertedGems) {
				MergeBoosts(ref dict, gameDataStorage.GetGemLevelDescriptor(gem.GemId.Id).Boosts);
			}
			return new SimpleBoostsList { Boosts = dict.Select(x => new SimpleBoostValue { Kind = x.Key, Value = x.Value }).ToList() };
    }
    
    /// <summary>
    /// Adds each boost's value to the running total for its kind, first creating a zero entry for a
    /// kind not yet seen. Repeated kinds within one list therefore also add up.
    /// </summary>
    private void MergeBoosts(ref Dictionary<BoostKind, ulong> collector, List<SimpleBoostValue> boosts) {
      foreach (var boost in boosts) {
      	if (!collector.ContainsKey(boost.Kind)) {
      		collector[boost.Kind] = 0;
      	}
      	collector[boost.Kind] += boost.Value;
      }
    }
    
    public override string ToString() {
      return $"{nameof(UID)}: {UID}, {nameof(EquipmentDescriptorWithLevelCroppedId)}: {EquipmentDescriptorWithLevelCroppedId}, {nameof(IsEquipped)}: {IsEquipped}";
    }
    
    /// <summary>
    /// Parses the stored descriptor id into a new ItemId on every call and returns that ItemId's
    /// CroppedId.
    /// </summary>
    public string GetEquipmentItemCroppedIdWithoutLevel() {
      return new ItemId(_EquipmentDescriptorWithLevelCroppedId).CroppedId;
    }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("UID", Order = 1)]
    public EquipmentItemUid UID {
      get { return _UID; }
      set { _UID = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"EquipmentDescriptorWithLevelCroppedId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("EquipmentDescriptorWithLevelCroppedId", Order = 2)]
    public string EquipmentDescriptorWithLevelCroppedId {
      get { return _EquipmentDescriptorWithLevelCroppedId; }
      set { _EquipmentDescriptorWithLevelCroppedId = value; }
    }
    /// <summary>
    /// Starts empty, so an item with no gems contributes only the equipment's own boosts.
    /// </summary>
    private List<GemSlot> _InsertedGems = new List<GemSlot>();

    [global::ProtoBuf.ProtoMember(3, Name=@"InsertedGems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("InsertedGems", Order = 3)]
    public List<GemSlot> InsertedGems {
      get { return _InsertedGems; }
      set { _InsertedGems = value; }
    }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"IsEquipped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("IsEquipped", Order = 4)]
    public bool IsEquipped {
      get { return _IsEquipped; }
      set { _IsEquipped = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
