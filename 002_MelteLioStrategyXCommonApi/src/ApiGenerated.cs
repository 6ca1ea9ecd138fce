/*
 * Serializable data contracts for protobuf-net and the XML serializer, covering boosts, the
 * sources that grant them, building levels and city cells. A boost source is a BoostProviderId: an
 * integer kind plus whichever identifying field that kind uses. BoostWithProvider pairs that
 * source with a BoostKind, and BoostValueWithProvider adds an amount to the pair. Several types
 * override Equals and GetHashCode so they compare by content and can serve as keys in hash-based
 * collections. BuildingWithLevel shares one instance per type-and-level pair through a static
 * cache behind Create. Each class keeps a protobuf-net extension object so its GetExtensionObject
 * can hand back an extension store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using System.ComponentModel;
    
namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// Message holding a flat list of boost entries; it also acts as an ISimpleBoostsBag by
    /// answering lookups by kind.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SimpleBoostsList")]
    [global::System.Xml.Serialization.XmlType(TypeName="SimpleBoostsList")]
    public class SimpleBoostsList : global::ProtoBuf.IExtensible, MelteLio.StrategyX.Common.ResourceSystem.ISimpleBoostsBag
    {
        /// <summary>
        /// Scans Boosts in order and returns the Value of the first entry with the given kind.
        /// Later duplicates of that kind are ignored, and a missing kind gives 0. Boosts must not
        /// be null when this is called.
        /// </summary>
        public ulong GetCurrentValue(BoostKind boostKind)
        {
            var boost = this.Boosts.FirstOrDefault(x => x.Kind == boostKind);
            return boost?.Value ?? 0;
        }

        /// <summary>
        /// Starts as an empty list, so a fresh instance answers every lookup with 0 instead of
        /// failing on a null list.
        /// </summary>
        private System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.SimpleBoostValue> _Boosts = new System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.SimpleBoostValue>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Boosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("Boosts", Order=1)]
        public System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.SimpleBoostValue> Boosts
        {
            get { return _Boosts; }
            set { _Boosts = value; }
        }
  
        /// <summary>
        /// Backing store for protobuf-net extension data; GetExtensionObject creates it only when
        /// createIfMissing asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Names the source of a boost as a tagged union: ProviderKind says which kind of source, and
    /// at most one of the payload fields is filled by each constructor or factory.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoostProviderId")]
    [global::System.Xml.Serialization.XmlType(TypeName="BoostProviderId")]
    public class BoostProviderId : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Building source, keyed by building type and cell. A new BuildingTypeWithCellId is
        /// allocated each time, so two ids for the same building match only through that class's
        /// value Equals.
        /// </summary>
        public BoostProviderId(BuildingType buildingType, int cellId)
        {
            _ProviderKind = (int)Api.ProviderKind.BuildingProvider;
            _BuildingTypeWithCellId = new BuildingTypeWithCellId
            {
                BuildingType = buildingType,
                CellId = cellId
            };
        }

        /// <summary>
        /// Copies only the ResearchId of researchWithLevel into a new ResearchId; nothing else on
        /// the argument takes part in equality or hashing.
        /// </summary>
        public BoostProviderId(ResearchWithLevel researchWithLevel)
        {
            _ProviderKind = (int)Api.ProviderKind.ResearchProvider;
            _ResearchId = new ResearchId(researchWithLevel.ResearchId);
        }

        /// <summary>
        /// Keeps only the talent's string id, so equality here is ordinal string comparison of
        /// TalentId.
        /// </summary>
        public BoostProviderId(HeroTalentWithLevel talentWithLevel)
        {
            _ProviderKind = (int)Api.ProviderKind.HeroTalentProvider;
            _TalentId = talentWithLevel.TalentId;
        }

        /// <summary>
        /// Stores the given EquipmentItemUid reference as is.
        /// </summary>
        public BoostProviderId(EquipmentItemUid equipmentItemUid)
        {
            _ProviderKind = (int)Api.ProviderKind.HeroEquipmentProvider;
            _EquipmentItemUID = equipmentItemUid;
        }

        /// <summary>
        /// Alliance hall source; the hall id reference is stored directly.
        /// </summary>
        public BoostProviderId(AllianceHallId hallId)
        {
            _HallId = hallId;
            _ProviderKind = (int)Api.ProviderKind.AllianceHallProvider;
        }

        /// <summary>
        /// Satellite source; the satellite id reference is stored directly.
        /// </summary>
        public BoostProviderId(SatelliteId satelliteId)
        {
            _SatelliteId = satelliteId;
            _ProviderKind = (int)Api.ProviderKind.SatelliteProvider;
        }

        /// <summary>
        /// This and the other argument-free factories below set only the kind, leaving the payload
        /// fields at their defaults. As a result, any two ids built by the same factory compare
        /// equal and hash alike.
        /// </summary>
        public static BoostProviderId GetVipProviderId()
        {
            return new BoostProviderId
            {
                _ProviderKind = (int)Api.ProviderKind.VipProvider
            };
        }

        /// <summary>
        /// Kingdom event ids differ by their string id. A null argument is not equal to the default
        /// "", because string.Equals(null, "") is false.
        /// </summary>
        public static BoostProviderId GetKingdomEventProviderId(string kingdomEventBoostId)
        {
            return new BoostProviderId
            {
                _ProviderKind = (int)Api.ProviderKind.KingdomEventProvider,
                _KingdomBoostId = kingdomEventBoostId
            };
        }

        public static BoostProviderId GetArmyProviderId()
        {
            return new BoostProviderId
            {
                _ProviderKind = (int)Api.ProviderKind.ArmyProvider
            };
        }

        public static BoostProviderId GetOverallCityProviderId()
        {
            return new BoostProviderId
            {
                _ProviderKind = (int)Api.ProviderKind.OverallCityProvider
            };
        }

        public static BoostProviderId GetBoostCardProviderId()
        {
            return new BoostProviderId
            {
                _ProviderKind = (int)Api.ProviderKind.BoostCardProvider
            };
        }

        public static BoostProviderId GetDefaultBoostProviderId()
        {
            return new BoostProviderId
            {
                _ProviderKind = (int)Api.ProviderKind.DefaultProvider
            };
        }

        public static BoostProviderId GetActiveSetBoostProviderId()
        {
            return new BoostProviderId
            {
                _ProviderKind = (int)Api.ProviderKind.SetProvider
            };
        }

        /// <summary>
        /// Compares the kind and every payload field, not only the one the kind selects, so setting
        /// an extra field changes identity. The static Equals calls treat two nulls as equal. other
        /// must not be null; the object overload checks that first.
        /// </summary>
        protected bool Equals(BoostProviderId other)
        {
            return _ProviderKind == other._ProviderKind && Equals(_BuildingTypeWithCellId, other._BuildingTypeWithCellId) && Equals(_ResearchId, other._ResearchId) && string.Equals(_TalentId, other._TalentId) && Equals(_EquipmentItemUID, other._EquipmentItemUID) && string.Equals(_KingdomBoostId, other._KingdomBoostId) && Equals(_HallId, other._HallId) && Equals(_SatelliteId, other._SatelliteId);
        }

        public override bool Equals(object obj)
        {
            // Requires the exact same runtime type, so an instance of a derived type never equals
            // a BoostProviderId.
            if (obj == null) return false; if (ReferenceEquals(this, obj)) return true; if (obj.GetType() != this.GetType()) return false; return Equals((BoostProviderId)obj);
        }

        /// <summary>
        /// Folds the same fields as Equals with multiply-by-397-then-xor, so equal ids always hash
        /// alike. For example, kind 2 with no building gives 2 * 397 ^ 0 = 794 after the second
        /// step. The unchecked block lets the multiplications wrap instead of throwing in a checked
        /// build.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode;
            unchecked
            {
                hashCode = _ProviderKind;
                hashCode = (hashCode * 397) ^ (_BuildingTypeWithCellId != null ? _BuildingTypeWithCellId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_ResearchId != null ? _ResearchId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_TalentId != null ? _TalentId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_EquipmentItemUID != null ? _EquipmentItemUID.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_KingdomBoostId != null ? _KingdomBoostId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_HallId != null ? _HallId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_SatelliteId != null ? _SatelliteId.GetHashCode() : 0);
            }

            return hashCode;
        }

        /// <summary>
        /// Prints only the kind, for example "ProviderKind: 5", so two ids that differ only in
        /// payload print the same.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}: {1}", nameof(this.ProviderKind), ProviderKind);
        }
    
        /// <summary>
        /// Parameterless constructor needed by the XML serializer and used by the static factories;
        /// it leaves ProviderKind at 0.
        /// </summary>
        public BoostProviderId() {}
    
        /// <summary>
        /// Kind held as an int rather than the ProviderKind enum; the constructors cast the enum
        /// members into it. It is required tag 1 on the wire.
        /// </summary>
        private int _ProviderKind;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ProviderKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("ProviderKind", Order=1)]
        public int ProviderKind
        {
            get { return _ProviderKind; }
            set
            {
                _ProviderKind = value;
            }
        }

        /// <summary>
        /// Optional payload. With DefaultValue(null), protobuf-net writes it only when it is set.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.BuildingTypeWithCellId _BuildingTypeWithCellId = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"BuildingTypeWithCellId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.Xml.Serialization.XmlElement("BuildingTypeWithCellId", Order=2)]
        public MelteLio.StrategyX.Common.Api.BuildingTypeWithCellId BuildingTypeWithCellId
        {
            get { return _BuildingTypeWithCellId; }
            set
            {
                _BuildingTypeWithCellId = value;
            }
        }

        private MelteLio.StrategyX.Common.Api.ResearchId _ResearchId = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ResearchId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.Xml.Serialization.XmlElement("ResearchId", Order=3)]
        public MelteLio.StrategyX.Common.Api.ResearchId ResearchId
        {
            get { return _ResearchId; }
            set
            {
                _ResearchId = value;
            }
        }

        /// <summary>
        /// Defaults to "", and DefaultValue("") means an empty talent id is not written to the
        /// wire.
        /// </summary>
        private string _TalentId = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TalentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [global::System.Xml.Serialization.XmlElement("TalentId", Order=4)]
        public string TalentId
        {
            get { return _TalentId; }
            set
            {
                _TalentId = value;
            }
        }

        private MelteLio.StrategyX.Common.Api.EquipmentItemUid _EquipmentItemUID = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"EquipmentItemUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.Xml.Serialization.XmlElement("EquipmentItemUID", Order=5)]
        public MelteLio.StrategyX.Common.Api.EquipmentItemUid EquipmentItemUID
        {
            get { return _EquipmentItemUID; }
            set
            {
                _EquipmentItemUID = value;
            }
        }

        /// <summary>
        /// Defaults to ""; only the kingdom event factory sets it.
        /// </summary>
        private string _KingdomBoostId = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"KingdomBoostId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [global::System.Xml.Serialization.XmlElement("KingdomBoostId", Order=6)]
        public string KingdomBoostId
        {
            get { return _KingdomBoostId; }
            set
            {
                _KingdomBoostId = value;
            }
        }

        private MelteLio.StrategyX.Common.Api.AllianceHallId _HallId = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"HallId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.Xml.Serialization.XmlElement("HallId", Order=7)]
        public MelteLio.StrategyX.Common.Api.AllianceHallId HallId
        {
            get { return _HallId; }
            set
            {
                _HallId = value;
            }
        }

        private MelteLio.StrategyX.Common.Api.SatelliteId _SatelliteId = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"SatelliteId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.Xml.Serialization.XmlElement("SatelliteId", Order=8)]
        public MelteLio.StrategyX.Common.Api.SatelliteId SatelliteId
        {
            get { return _SatelliteId; }
            set
            {
                _SatelliteId = value;
            }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One boost entry: a kind and an unsigned amount.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SimpleBoostValue")]
    [global::System.Xml.Serialization.XmlType(TypeName="SimpleBoostValue")]
    public class SimpleBoostValue : global::ProtoBuf.IExtensible
    {
        public override string ToString()
        {
            // For kinds whose enum name ends in "Percent", prints Value / 10 followed by a percent
            // sign. Integer division drops the last digit, so 125 prints as "12%". Other kinds
            // print the raw number.
            return this.Kind.ToString().EndsWith("Percent") ? $"{this.Value / 10}%" : Value.ToString();
        }

        private MelteLio.StrategyX.Common.Api.BoostKind _Kind;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("Kind", Order=1)]
        public MelteLio.StrategyX.Common.Api.BoostKind Kind
        {
            get { return _Kind; }
            set
            {
                _Kind = value;
            }
        }

        /// <summary>
        /// Required amount, written as a plain varint (TwosComplement).
        /// </summary>
        private ulong _Value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("Value", Order=2)]
        public ulong Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
            }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Pairs a boost-and-source key with an amount. It has no Equals override, so two instances
    /// compare by reference.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoostValueWithProvider")]
    [global::System.Xml.Serialization.XmlType(TypeName="BoostValueWithProvider")]
    public class BoostValueWithProvider : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Keeps the given BoostWithProvider reference, so later changes to that object show
        /// through here.
        /// </summary>
        public BoostValueWithProvider(BoostWithProvider bwp, ulong value)
        {
            _BoostWithProvider = bwp;
            _Value = value;
        }

        public override string ToString()
        {
            // Nests the key's own ToString, for example "BoostWithProvider: ProviderId:
            // ProviderKind: 4, BoostKind: X, Value: 50".
            return string.Format("{0}: {1}, {2}: {3}", nameof(BoostWithProvider), BoostWithProvider, nameof(Value), Value);
        }
    
        public BoostValueWithProvider() {}
    
        private MelteLio.StrategyX.Common.Api.BoostWithProvider _BoostWithProvider;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BoostWithProvider", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("BoostWithProvider", Order=1)]
        public MelteLio.StrategyX.Common.Api.BoostWithProvider BoostWithProvider
        {
            get { return _BoostWithProvider; }
            set
            {
                _BoostWithProvider = value;
            }
        }

        private ulong _Value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("Value", Order=2)]
        public ulong Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
            }
        } 

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Key made of a boost source and a boost kind; its value equality lets the same boost from the
    /// same source be found again.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoostWithProvider")]
    [global::System.Xml.Serialization.XmlType(TypeName="BoostWithProvider")]
    public class BoostWithProvider : global::ProtoBuf.IExtensible
    {
        public BoostWithProvider(BoostProviderId providerId, BoostKind boostKind)
        {
            _ProviderId = providerId;
            _BoostKind = boostKind;
        }

        /// <summary>
        /// Talent (3), equipment (6) and active set (12) providers count as HeroAddon; every other
        /// kind is UsualBoost. This throws if ProviderId is null.
        /// </summary>
        public BoostTypeByProvider GetBoostProviderType()
        {
            return ProviderId.ProviderKind == (int)ProviderKind.HeroTalentProvider || ProviderId.ProviderKind == (int)ProviderKind.HeroEquipmentProvider || ProviderId.ProviderKind == (int)ProviderKind.SetProvider ? BoostTypeByProvider.HeroAddon : BoostTypeByProvider.UsualBoost;
        }

        protected bool Equals(BoostWithProvider other)
        {
            // The static Equals handles a null ProviderId on either side, and otherwise defers to
            // BoostProviderId's field-by-field comparison.
            return Equals(_ProviderId, other._ProviderId) && _BoostKind == other._BoostKind;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false; if (ReferenceEquals(this, obj)) return true; if (obj.GetType() != this.GetType()) return false; return Equals((BoostWithProvider)obj);
        }

        /// <summary>
        /// Multiplication binds tighter than xor, so this is (providerHash * 397) ^ kind. With a
        /// null provider (hash 0) and kind 5, the result is 0 ^ 5 = 5.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode;
            unchecked
            {
                hashCode = (_ProviderId != null ? _ProviderId.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ (int)_BoostKind;
            }

            return hashCode;
        }

        public override string ToString()
        {
            // Embeds BoostProviderId.ToString, so only the provider kind appears, not its payload.
            return $"{nameof(ProviderId)}: {ProviderId}, {nameof(BoostKind)}: {BoostKind}";
        }

        /// <summary>
        /// Parameterless constructor for the serializers; ProviderId stays null until it is
        /// assigned.
        /// </summary>
        public BoostWithProvider() { }
    
        /// <summary>
        /// Marked required on the wire, but it stays null until a constructor or the setter fills
        /// it.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.BoostProviderId _ProviderId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ProviderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("ProviderId", Order=1)]
        public MelteLio.StrategyX.Common.Api.BoostProviderId ProviderId
        {
            get { return _ProviderId; }
            set
            {
                _ProviderId = value;
            }
        }

        private MelteLio.StrategyX.Common.Api.BoostKind _BoostKind;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"BoostKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("BoostKind", Order=2)]
        public MelteLio.StrategyX.Common.Api.BoostKind BoostKind
        {
            get { return _BoostKind; }
            set
            {
                _BoostKind = value;
            }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Describes one level of a building: the requirements to reach it, the rewards and costs, and
    /// the boosts it grants. Tag 5 is unused; the tags need not be contiguous, but each must stay
    /// fixed for stored data to decode.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildingLevelDescriptor")]
    [global::System.Xml.Serialization.XmlType(TypeName="BuildingLevelDescriptor")]
    public class BuildingLevelDescriptor : global::ProtoBuf.IExtensible, MelteLio.StrategyX.Common.Api.IRequirementsProvider
    {
        public BuildingLevelDescriptor() {}
    
        private int _Level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("Level", Order=1)]
        public int Level
        {
            get { return _Level; }
            set
            {
                _Level = value;
            }
        }
  
        /// <summary>
        /// Starts empty, so a level with no requirements exposes an empty list rather than null.
        /// </summary>
        private System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.Requirement> _Requirements = new System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.Requirement>();
        [global::ProtoBuf.ProtoMember(2, Name=@"Requirements", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("Requirements", Order=2)]
        public System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.Requirement> Requirements
        {
            get { return _Requirements; }
            set { _Requirements = value; }
        }

        /// <summary>
        /// Optional, with default 0; a zero value is left off the wire.
        /// </summary>
        private ulong _Influence = default(ulong);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Influence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::System.Xml.Serialization.XmlElement("Influence", Order=3)]
        public ulong Influence
        {
            get { return _Influence; }
            set
            {
                _Influence = value;
            }
        }

        /// <summary>
        /// Optional, with default 0; a zero value is left off the wire.
        /// </summary>
        private ulong _XP = default(ulong);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"XP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::System.Xml.Serialization.XmlElement("XP", Order=4)]
        public ulong XP
        {
            get { return _XP; }
            set
            {
                _XP = value;
            }
        }

        /// <summary>
        /// Tag 6, optional with default 0.
        /// </summary>
        private ulong _ResourceCapacity = default(ulong);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ResourceCapacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::System.Xml.Serialization.XmlElement("ResourceCapacity", Order=6)]
        public ulong ResourceCapacity
        {
            get { return _ResourceCapacity; }
            set
            {
                _ResourceCapacity = value;
            }
        }

        /// <summary>
        /// Required, so it is always written, even when 0.
        /// </summary>
        private ulong _TimeInSecs;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"TimeInSecs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("TimeInSecs", Order=7)]
        public ulong TimeInSecs
        {
            get { return _TimeInSecs; }
            set
            {
                _TimeInSecs = value;
            }
        }

        /// <summary>
        /// Required, so it is always written, even when 0.
        /// </summary>
        private ulong _Gold;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("Gold", Order=8)]
        public ulong Gold
        {
            get { return _Gold; }
            set
            {
                _Gold = value;
            }
        }

        /// <summary>
        /// Required unsigned weight, always written.
        /// </summary>
        private ulong _ComplexityWeight;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"ComplexityWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("ComplexityWeight", Order=9)]
        public ulong ComplexityWeight
        {
            get { return _ComplexityWeight; }
            set
            {
                _ComplexityWeight = value;
            }
        }

        /// <summary>
        /// Defaults to "", and an empty id is not written.
        /// </summary>
        private string _ChestLootId = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ChestLootId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [global::System.Xml.Serialization.XmlElement("ChestLootId", Order=10)]
        public string ChestLootId
        {
            get { return _ChestLootId; }
            set
            {
                _ChestLootId = value;
            }
        }

        /// <summary>
        /// Tag 11; uses the same SimpleBoostValue entries as SimpleBoostsList, and starts empty.
        /// </summary>
        private System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.SimpleBoostValue> _Boosts = new System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.SimpleBoostValue>();
        [global::ProtoBuf.ProtoMember(11, Name=@"Boosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("Boosts", Order=11)]
        public System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.SimpleBoostValue> Boosts
        {
            get { return _Boosts; }
            set { _Boosts = value; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Identifies a building by type and cell; BoostProviderId uses it as the building payload.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildingTypeWithCellId")]
    [global::System.Xml.Serialization.XmlType(TypeName="BuildingTypeWithCellId")]
    public class BuildingTypeWithCellId : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Equal when both the building type and the cell number match; other must not be null.
        /// </summary>
        protected bool Equals(BuildingTypeWithCellId other)
        {
            return _BuildingType == other._BuildingType && _CellId == other._CellId;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false; if (ReferenceEquals(this, obj)) return true; if (obj.GetType() != this.GetType()) return false; return Equals((BuildingTypeWithCellId)obj);
        }

        /// <summary>
        /// Computed as (type * 397) ^ cell. For example, type 3 and cell 10 give 1191 ^ 10 = 1197.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode;
            unchecked
            {
                hashCode = (int)_BuildingType;
                hashCode = hashCode * 397 ^ _CellId;
            }

            return hashCode;
        }

        public BuildingTypeWithCellId() {}
    
        private MelteLio.StrategyX.Common.Api.BuildingType _BuildingType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BuildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("BuildingType", Order=1)]
        public MelteLio.StrategyX.Common.Api.BuildingType BuildingType
        {
            get { return _BuildingType; }
            set
            {
                _BuildingType = value;
            }
        }

        private int _CellId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CellId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("CellId", Order=2)]
        public int CellId
        {
            get { return _CellId; }
            set
            {
                _CellId = value;
            }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Pairs a cell id with the cell's contents.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildingWithCell")]
    [global::System.Xml.Serialization.XmlType(TypeName="BuildingWithCell")]
    public class BuildingWithCell : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Compares Cell and then CellId. _Cell must not be null, and the argument must not be
        /// null. Cell equality is whatever CityCell.Equals defines.
        /// </summary>
        public bool Equals(BuildingWithCell buildingWithCell)
        {
            return _Cell.Equals(buildingWithCell.Cell) && _CellId.Equals(buildingWithCell.CellId);
        }

        public override bool Equals(object obj)
        {
            // Uses an is check, so unlike the exact-type checks elsewhere here, an instance of a
            // derived type can compare equal.
            if (obj == null) return false; return obj is BuildingWithCell && Equals((BuildingWithCell)obj);
        }

        public BuildingWithCell() {}
    
        private MelteLio.StrategyX.Common.Api.CityCellId _CellId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CellId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("CellId", Order=1)]
        public MelteLio.StrategyX.Common.Api.CityCellId CellId
        {
            get { return _CellId; }
            set
            {
                _CellId = value;
            }
        }

        private MelteLio.StrategyX.Common.Api.CityCell _Cell;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Cell", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("Cell", Order=2)]
        public MelteLio.StrategyX.Common.Api.CityCell Cell
        {
            get { return _Cell; }
            set
            {
                _Cell = value;
            }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Building type and level pair. Create returns one shared instance per pair.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildingWithLevel")]
    [global::System.Xml.Serialization.XmlType(TypeName="BuildingWithLevel")]
    public class BuildingWithLevel : global::ProtoBuf.IExtensible
    {
        #region Interned
        /// <summary>
        /// Value-type lookup key, so checking the cache does not allocate a BuildingWithLevel.
        /// </summary>
        struct BWLProxy
        {
            readonly BuildingType _buildingType;
            readonly int _level;

            public BWLProxy(BuildingType buildingType, int level)
            {
                _buildingType = buildingType;
                _level = level;
            }

            public bool Equals(BWLProxy other)
            {
                // object.Equals boxes both enum values and compares them by value.
                return Equals(_buildingType, other._buildingType) && _level == other._level;
            }

            public override bool Equals(object obj)
            {
                if (obj == null) return false; return obj is BWLProxy && Equals((BWLProxy)obj);
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // Same formula as BuildingWithLevel.GetHashCode. For example, type 2 and level
                    // 5 give 794 ^ 5 = 799.
                    return ((int)_buildingType * 397) ^ _level;
                }
            }
        }

        /// <summary>
        /// Initial capacity is the number of BuildingType values times 25; for 10 types, that is
        /// 250 entries before the dictionary grows.
        /// </summary>
        static readonly Dictionary<BWLProxy, BuildingWithLevel> Interned = new Dictionary<BWLProxy, BuildingWithLevel>(System.Enum.GetValues(typeof(BuildingType)).Length*25);

        /// <summary>
        /// Looks up the pair in the cache, and on a miss builds the instance, stores it and returns
        /// it. Callers share the returned object, so setting its BuildingType or Level changes it
        /// for every holder while its cache entry keeps the old key.
        /// </summary>
        public static BuildingWithLevel Create(BuildingType buildingType, int level)
        {
            BuildingWithLevel ret;

            var proxy = new BWLProxy(buildingType, level);
            if (Interned.TryGetValue(proxy, out ret))
            {
                return ret;
            }
            else
            {
                ret = new BuildingWithLevel(buildingType, level);
                Interned[proxy] = ret;
                return ret;
            }
        }

        /// <summary>
        /// Private constructor, so the type-and-level constructor is reachable only through Create.
        /// </summary>
        private BuildingWithLevel(BuildingType buildingType, int level)
        {
            this.BuildingType = buildingType;
            this.Level = level;
        }
        #endregion Interned

        /// <summary>
        /// Compares by content, so an instance from Create equals one built by a deserializer for
        /// the same pair, even though they are different objects.
        /// </summary>
        protected bool Equals(BuildingWithLevel other)
        {
            return _BuildingType == other._BuildingType && _Level == other._Level;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false; if (ReferenceEquals(this, obj)) return true; if (obj.GetType() != this.GetType()) return false; return Equals((BuildingWithLevel)obj);
        }

        public override int GetHashCode()
        {
            int hashCode;
            unchecked
            {
                hashCode = (int)_BuildingType;
                hashCode = hashCode * 397 ^ _Level;
            }

            return hashCode;
        }

        public override string ToString()
        {
            // Prints the type followed by the level in brackets, for example "{type}[5]".
            return $"{_BuildingType}[{_Level}]";
        }

        /// <summary>
        /// Public for the serializers; instances built this way bypass the Create cache.
        /// </summary>
        public BuildingWithLevel() {}
    
        private MelteLio.StrategyX.Common.Api.BuildingType _BuildingType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BuildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("BuildingType", Order=1)]
        public MelteLio.StrategyX.Common.Api.BuildingType BuildingType
        {
            get { return _BuildingType; }
            set
            {
                _BuildingType = value;
            }
        }

        private int _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("Level", Order=2)]
        public int Level
        {
            get { return _Level; }
            set
            {
                _Level = value;
            }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Wraps an integer cell number.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CityCellId")]
    [global::System.Xml.Serialization.XmlType(TypeName="CityCellId")]
    public class CityCellId : global::ProtoBuf.IExtensible
    {
        public CityCellId(int id)
        {
            _Id = id;
        }

        /// <summary>
        /// Compares the numbers only; id must not be null, and the object overload checks that
        /// first.
        /// </summary>
        public bool Equals(CityCellId id)
        {
            return _Id == id.Id;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false; return obj is CityCellId && Equals((CityCellId)obj);
        }

        public override int GetHashCode()
        {
            // Hashes to the integer id itself, so ids 7 and 7 always collide as intended.
            return _Id.GetHashCode();
        }

        public override string ToString()
        {
            // Formats as, for example, "CityCellId:7".
            return $"CityCellId:{_Id}";
        }
    
        public CityCellId() {}
    
        private int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("Id", Order=1)]
        public int Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
            }
        } 

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
