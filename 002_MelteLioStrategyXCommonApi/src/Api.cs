/*
 * Plain data contracts that protobuf-net and XmlSerializer can both read and write, with each
 * ProtoMember tag matching its XmlElement Order. Most types are property bags with a parameterless
 * constructor, which both serializers need in order to rebuild them. DailyQuestId, CombatUnitType
 * and KingdomLocation add value equality and hashing, so they can be used as dictionary keys or
 * compared after a round trip. CombatUnitType packs a kind and a one-digit tier into its Name
 * string and can parse that string back. KingdomCellObject derives a spot kind and a reduced
 * WatchTowerObject from its fields, and KingdomLocationEx clamps coordinates to fixed bounds.
 */
using MelteLio.StrategyX.Common.Annotations;
using MelteLio.StrategyX.Common.Utils;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	/// <summary>
	/// Result of checking whether a march may start: a flag plus, when it fails, the list of
	/// prerequisite ids that were not met.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarchPrerequisitesSatisfied")]
    [XmlType(TypeName = "MarchPrerequisitesSatisfied")]
    public class MarchPrerequisitesSatisfied : IExtensible
	{
		/// <summary>
		/// The list parameter defaults to null and replaces the field's empty-list initializer, so
		/// an instance built without a list has a null FailedPrerequisitesID. The parameterless
		/// constructor keeps the empty list instead.
		/// </summary>
		public MarchPrerequisitesSatisfied(bool result, List<FailedMarchPrerequisitesId> failedRequirementsIds = null)
		{
			_Result = result;
			_FailedPrerequisitesID = failedRequirementsIds;
		}
		public static MarchPrerequisitesSatisfied False(List<FailedMarchPrerequisitesId> failedRequirements)
		{
			return new MarchPrerequisitesSatisfied(false, failedRequirements);
		}

		public MarchPrerequisitesSatisfied()
		{
		}

		/// <summary>
		/// A single shared instance with public setters, so any change to its properties is seen by
		/// every holder of True.
		/// </summary>
		public static readonly MarchPrerequisitesSatisfied True = new MarchPrerequisitesSatisfied(true);

		
		private bool _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("Result", Order = 1)]
        public bool Result
		{
			get { return _Result; }
			set { _Result = value; }
		}

		/// <summary>
		/// The initializer runs before any constructor body, so only the parameterless path used by
		/// the serializers ends up holding this empty list.
		/// </summary>
		private List<FailedMarchPrerequisitesId> _FailedPrerequisitesID = new List<FailedMarchPrerequisitesId>();
        [global::ProtoBuf.ProtoMember(2, Name=@"FailedPrerequisitesID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("FailedPrerequisitesID", Order = 2)]
        public List<FailedMarchPrerequisitesId> FailedPrerequisitesID
		{
			get { return _FailedPrerequisitesID; }
			set { _FailedPrerequisitesID = value; }
		}

		private IExtension extensionObject;
		/// <summary>
		/// protobuf-net keeps unrecognised fields from the wire in this extension store so they
		/// survive a round trip. With createIfMissing set to true the store is created on first
		/// request; otherwise a missing store stays absent.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Data needed to show one march on the map: its id, start and end cells, shared timer, kind,
	/// optional alliance and the boosts applied to it.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarchVisualData")]
    [XmlType(TypeName = "MarchVisualData")]
    public class MarchVisualData : IExtensible
	{
		public MarchVisualData(KingdomLocation from, KingdomLocation to, 
			MarchId marchId, SharedTimerInfo timerInfo, int marchKind)
		{
			_From = from;
			_To = to;
			_MarchId = marchId;
			_TimerInfo = timerInfo;
			_MarchKind = marchKind;
		}

		public MarchVisualData()
		{
		}

        private KingdomLocation _From;


        private MarchId _MarchId;
        /// <summary>
        /// MarchId is declared after _From but carries tag 1, so wire and XML order come from the
        /// tags, not from where the fields sit in the source.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"MarchId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("MarchId", Order = 1)]
        public MarchId MarchId
        {
            get { return _MarchId; }
            set { _MarchId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"From", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("From", Order = 2)]
        public KingdomLocation From
		{
			get { return _From; }
			set { _From = value; }
		}
        private KingdomLocation _To;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"To", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("To", Order = 3)]
        public KingdomLocation To
		{
			get { return _To; }
			set { _To = value; }
		}
        private SharedTimerInfo _TimerInfo;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"TimerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("TimerInfo", Order = 4)]
        public SharedTimerInfo TimerInfo
		{
			get { return _TimerInfo; }
			set { _TimerInfo = value; }
		}
        private int _MarchKind;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"MarchKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("MarchKind", Order = 5)]
        public int MarchKind
		{
			get { return _MarchKind; }
			set { _MarchKind = value; }
		}

		/// <summary>
		/// Optional member with a null default. When it is unset, protobuf-net writes nothing for
		/// it and XmlSerializer skips it because of DefaultValue(null).
		/// </summary>
		private AllianceId _MarchAllianceId = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"MarchAllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("MarchAllianceId", Order = 6)]
		[DefaultValue(null)]
		public AllianceId MarchAllianceId
		{
			get { return _MarchAllianceId; }
			set { _MarchAllianceId = value; }
		}

		/// <summary>
		/// The parameterized constructor does not touch this field, so both constructors start with
		/// an empty, non-null boost list.
		/// </summary>
		private List<MarchBoostRecord> _AppliedBoosts = new List<MarchBoostRecord>();
		[global::ProtoBuf.ProtoMember(7, Name = @"AppliedBoosts", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("AppliedBoosts", Order = 7)]
		public List<MarchBoostRecord> AppliedBoosts
		{
			get { return _AppliedBoosts; }
			set { _AppliedBoosts = value; }
		}


		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
    /// <summary>
    /// Identifier for a daily quest, wrapping a single string that is serialized under tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DailyQuestId")]
    [XmlType(TypeName = "DailyQuestId")]
    public class DailyQuestId : IExtensible
    {
        private global::System.String _Id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("Id", Order = 2)]
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        #region Equality Members
        /// <summary>
        /// Ordinal string comparison, and two null ids count as equal. The Equals(object) override
        /// calls this only after ruling out null.
        /// </summary>
        protected bool Equals(DailyQuestId other)
        {
            return string.Equals(_Id, other._Id);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type check, so an instance of a derived class is never equal to a base
            // DailyQuestId even when the ids match.
            if (obj.GetType() != GetType()) return false;
            return Equals((DailyQuestId)obj);
        }

        public override string ToString()
        {
            return string.Format("Id: {0}", _Id);
        }

        /// <summary>
        /// A null id hashes to 0, which matches Equals treating two null ids as equal.
        /// </summary>
        public override int GetHashCode()
        {
            return (_Id != null ? _Id.GetHashCode() : 0);
        }
        #endregion

        public DailyQuestId(string id)
        {
            _Id = id;
        }

        public DailyQuestId()
        {
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// A unit type made of a kind enum and a name string. The tier constructor and ParseString
    /// encode the tier as the name's final digit.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CombatUnitType")]
    [XmlType(TypeName = @"CombatUnitType")]
    public class CombatUnitType : IExtensible
    {
        private CombatUnitKind _Kind;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("Kind", Order = 1)]
        public CombatUnitKind Kind
        {
            get { return _Kind; }
            set { _Kind = value; }
        }

        private string _Name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("Name", Order = 2)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public CombatUnitType(CombatUnitKind kind, string name)
        {
            _Kind = kind;
            _Name = name;
        }

        /// <summary>
        /// The name is the enum member's text followed by the tier's digits; for tier 3 the name
        /// ends in "3". A tier of 10 or more adds two or more digits, but ParseString and GetTier
        /// read only the last character, so only tiers 0 to 9 round-trip.
        /// </summary>
        public CombatUnitType(CombatUnitKind kind, int tier)
        {
            _Kind = kind;
            _Name = kind.ToString() + tier.ToString();
        }

        public CombatUnitType()
        {
        }

        /// <summary>
        /// The reverse of the tier constructor. Null or empty input returns null.
        /// </summary>
        [CanBeNull]
        public static CombatUnitType ParseString(string str)
        {
            if (StringUtil.IsNullOrEmpty(str))
                return null;

            // Splits the string at its last character: everything before it is the kind text and
            // the single final character is the tier. Both parts are interned, so repeated parses
            // of the same text share string instances.
            var tierStr = string.Intern(str.Substring(str.Length - 1));
            var kindStr = string.Intern(str.Substring(0, str.Length - 1));
            // The kind is parsed before the tier is checked. Enum.Parse throws when the prefix is
            // not a CombatUnitKind member name, so only a non-numeric final character leads to the
            // null return below.
            var kind = (CombatUnitKind)Enum.Parse(typeof(CombatUnitKind), kindStr);

            int tier;
            // int.TryParse on one character succeeds only for a digit, giving a tier from 0 to 9.
            if (!int.TryParse(tierStr, out tier))
                return null;

            return new CombatUnitType(kind, tier);
        }

        /// <summary>
        /// Orders by Kind alone and ignores Name, so two types of the same kind with different
        /// tiers compare as equal here, even though Equals tells them apart.
        /// </summary>
        private class CombatUnitTypeComparer : IComparer<CombatUnitType>
        {
            public int Compare(CombatUnitType x, CombatUnitType y)
            {
                if (x.Kind == y.Kind)
                    return 0;

                if (x.Kind > y.Kind)
                    return 1;

                return -1;
            }

        }


        #region Equality Members
        protected bool Equals(CombatUnitType other)
        {
            // Both the kind and the full name must match. Two instances of the same kind whose
            // names differ, for example by tier, are not equal.
            return _Kind == other._Kind && string.Equals(_Name, other._Name);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((CombatUnitType)obj);
        }

        public override int GetHashCode()
        {
            // Mixes the kind's integer value, multiplied by 397, with the name's hash using XOR. A
            // null name adds 0.
            return ((int)_Kind * 397) ^ (_Name != null ? _Name.GetHashCode() : 0);
        }

        #endregion


        #region Useful extensions


        /// <summary>
        /// Reads the tier from the name's final character without throwing. For an empty or null
        /// name, lastChar keeps its '0' seed, tier becomes 0 and the result is false.
        /// </summary>
        public bool TryGetTier(out int tier)
        {
            var lastChar = '0';
            // The assignment sits inside the && so that Last() runs only when the name is
            // non-empty.
            var result = !string.IsNullOrEmpty(_Name) && char.IsDigit(lastChar = _Name.Last());
            // The tier is assigned even when the result is false: a name ending in 'A' yields 'A'
            // - '0' = 17. Callers should read tier only when the method returns true.
            tier = lastChar - '0';

            return result;
        }

        /// <summary>
        /// Has no digit check and no empty check. It needs a non-empty name ending in a digit,
        /// which the tier constructor produces for tiers 0 to 9; for other names, use TryGetTier.
        /// </summary>
        public int GetTier()
        {
            return _Name.Last() - '0';
        }

        /// <summary>
        /// Returns the raw name, so ParseString(ToString()) rebuilds an equal instance whenever the
        /// name was built by the tier constructor.
        /// </summary>
        public override string ToString()
        {
            return _Name;
        }

        #endregion

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The serialized contents of one kingdom map cell. ObjectType and GeneratorKind are held as
    /// ints and turned into enums only where a method needs them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"KingdomCellObject")]
    [XmlType(TypeName = "KingdomCellObject")]
    public class KingdomCellObject : IEssentialKingdomCellObject, IExtensible
    {
        /// <summary>
        /// A cell with object type EmptyKingdomCell and every other field at its default.
        /// </summary>
        public static KingdomCellObject CreateEmptyCell()
        {
            return new KingdomCellObject
            {
                _ObjectType = (int)KingdomCellObjectType.EmptyKingdomCell,
            };
        }

        /// <summary>
        /// The copy goes through OurSerializer.DeepClone, so it carries only what that serializer
        /// reads and writes.
        /// </summary>
        public KingdomCellObject Clone()
        {
            return OurSerializer.DeepClone(this);
        }

        /// <summary>
        /// The checks run in order of precedence: a cell whose type is not ResourceGenerator is
        /// InvalidSpot; a resource cell with any nonzero MonsterKindId is InvaderSpot whatever its
        /// generator; only after both checks does the generator kind decide.
        /// </summary>
        public ResourceSpotKind GetSpotKind()
        {
            if (_ObjectType != (int) KingdomCellObjectType.ResourceGenerator)
            {
                return ResourceSpotKind.InvalidSpot;
            }

            if (_MonsterKindId != 0)
            {
                return ResourceSpotKind.InvaderSpot;
            }

            // The stored int goes through ToEnum with EmptyGenerator passed as the fallback
            // argument, and the enum value is then mapped to a spot kind by ToSpotKind.
            var generator = _GeneratorKind.ToEnum(KingdomCellGeneratorType.EmptyGenerator);
            return generator.ToSpotKind();
        }

        /// <summary>
        /// Builds a reduced view holding the cell type, generator, level, monster data and alliance
        /// ids. Name, shield, last attack, march id, hall, army, NPC owner, ruins and satellite
        /// data are not carried over, and ContextAllianceInfoCropped is passed in as
        /// ContextAllianceInfo.
        /// </summary>
        public WatchTowerObject ToWatchTowerObject()
        {
            return new WatchTowerObject
            {
                ObjectType = ObjectType,
				GeneratorKind = GeneratorKind,
                ObjectLevel = ObjectLevel,
                MonsterKindId = MonsterKindId,
                MonsterHealth = MonsterHealth,
				
                CityAllianceId = CityAllianceId,
                ContextAllianceInfo = ContextAllianceInfoCropped,
                MarchAllianceId = MarchAllianceId,
            };
        }


        /// <summary>
        /// Field declarations are out of tag order; tags 1 to 23 set the wire and XML order, and
        /// optional members that still hold their defaults are left out of both forms.
        /// </summary>
        private int _ObjectLevel = 0;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ObjectLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("ObjectLevel", Order = 2)]
        [DefaultValue(0)]
		public int ObjectLevel
		{
			get { return _ObjectLevel; }
			set { _ObjectLevel = value; }
		}

		private int _MonsterKindId = 0;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"MonsterKindId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("MonsterKindId", Order = 3)]
		[DefaultValue(0)]
		public int MonsterKindId
		{
			get { return _MonsterKindId; }
			set { _MonsterKindId = value; }
		}

		private int _GeneratorKind = 0;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"GeneratorKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("GeneratorKind", Order = 4)]
		[DefaultValue(0)]
		public int GeneratorKind
		{
			get { return _GeneratorKind; }
			set { _GeneratorKind = value; }
		}

		/// <summary>
		/// The only required member of this class, so every serialized cell states its object type.
		/// </summary>
		private int _ObjectType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ObjectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("ObjectType", Order = 1)]
        public int ObjectType
		{
			get { return _ObjectType; }
			set { _ObjectType = value; }
		}

		private ulong _MonsterHealth = 0;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"MonsterHealth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("MonsterHealth", Order = 6)]
		[DefaultValue(0f)]
		public ulong MonsterHealth
		{
			get { return _MonsterHealth; }
			set { _MonsterHealth = value; }
		}

		/// <summary>
		/// Defaults to an empty string rather than null, matching DefaultValue(""), so an unnamed
		/// cell writes no CityName element.
		/// </summary>
		private string _CityName = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"CityName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("CityName", Order = 7)]
		[DefaultValue("")]
		public string CityName
		{
			get { return _CityName; }
			set { _CityName = value; }
		}

		private bool _ShouldShowCityShield = false;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"ShouldShowCityShield", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("ShouldShowCityShield", Order = 14)]
		[DefaultValue(false)]
		public bool ShouldShowCityShield
		{
			get { return _ShouldShowCityShield; }
			set { _ShouldShowCityShield = value; }
		}

		private LastAttackData _LastAttackData = null;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"LastAttackData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("LastAttackData", Order = 15)]
		[DefaultValue(null)]
		public LastAttackData  LastAttackData
		{
			get { return _LastAttackData; }
			set { _LastAttackData = value; }
		}

		private AllianceId _CityAllianceId = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"CityAllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("CityAllianceId", Order = 8)]
		[DefaultValue(null)]
		public AllianceId CityAllianceId
		{
			get { return _CityAllianceId; }
			set { _CityAllianceId = value; }
		}

		private MarchId _MarchId = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"MarchId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("MarchId", Order = 9)]
		[DefaultValue(null)]
		public MarchId MarchId
		{
			get { return _MarchId; }
			set { _MarchId = value; }
		}

		private AllianceId _MarchAllianceId = null;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"MarchAllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("MarchAllianceId", Order = 12)]
		[DefaultValue(null)]
		public AllianceId MarchAllianceId
		{
			get { return _MarchAllianceId; }
			set { _MarchAllianceId = value; }
		}
		
		private AllianceHallId _AllianceHallId = null;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"AllianceHallId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("AllianceHallId", Order = 19)]
		[DefaultValue(null)]
		public AllianceHallId AllianceHallId
		{
			get { return _AllianceHallId; }
			set { _AllianceHallId = value; }
		}
		
		private AllianceId _AllianceHallConqueror = null;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"AllianceHallConqueror", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("AllianceHallConqueror", Order = 16)]
		[DefaultValue(null)]
		public AllianceId AllianceHallConqueror
		{
			get { return _AllianceHallConqueror; }
			set { _AllianceHallConqueror = value; }
		}

		private int _AllianceHallBonusKind = 0;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"AllianceHallBonusKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("AllianceHallBonusKind", Order = 18)]
		[DefaultValue(0)]
		public int AllianceHallBonusKind
		{
			get { return _AllianceHallBonusKind; }
			set { _AllianceHallBonusKind = value; }
		}
		
		private AllianceInfoCropped _ContextAllianceInfoCropped = null;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"ContextAllianceInfoCropped", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("ContextAllianceInfoCropped", Order = 17)]
		[DefaultValue(null)]
		public AllianceInfoCropped ContextAllianceInfoCropped
		{
			get { return _ContextAllianceInfoCropped; }
			set { _ContextAllianceInfoCropped = value; }
		}

		private ArmyState _ArmyState = null;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"ArmyState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("ArmyState", Order = 20)]
		[DefaultValue(null)]
		public ArmyState ArmyState
		{
			get { return _ArmyState; }
			set { _ArmyState = value; }
		}
		
		private UserId _NpcOwnerUser = null;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"NpcOwnerUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("NpcOwnerUser", Order = 21)]
		[DefaultValue(null)]
		public UserId NpcOwnerUser
		{
			get { return _NpcOwnerUser; }
			set { _NpcOwnerUser = value; }
		}

		private PassiveRuinsData _RuinsData = null;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"RuinsData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("RuinsData", Order = 22)]
		[DefaultValue(null)]
		public PassiveRuinsData RuinsData
		{
			get { return _RuinsData; }
			set { _RuinsData = value; }
		}
		
		private SatelliteData _SatelliteData = null;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"SatelliteData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("SatelliteData", Order = 23)]
		[DefaultValue(null)]
		public SatelliteData SatelliteData
		{
			get { return _SatelliteData; }
			set { _SatelliteData = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Terrain and decor layout of one map cell: ground type, tile and texture configuration, decor
	/// type and placement offset, and a spawn lock flag.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KingdomMapCell")]
    [XmlType(TypeName = "KingdomMapCell")]
    public class KingdomMapCell : IExtensible
	{
		/// <summary>
		/// textureVersion defaults to 1 here, while the parameterless constructor used by the
		/// serializers leaves it at 0 until the serialized value is read. The ground type is stored
		/// under the name GroundType.
		/// </summary>
		public KingdomMapCell(string cellType, int tileConfiguration, int textureVersion = 1)
		{
			_GroundType = cellType;
			_TileConfiguration = tileConfiguration;
			_TextureVersion = textureVersion;
		}

		public KingdomMapCell()
		{
		}

		private int _TileConfiguration;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name=@"TileConfiguration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("TileConfiguration", Order = 2)]
        public int TileConfiguration
        {
            get { return _TileConfiguration; }
            set { _TileConfiguration = value; }
        }

        private int _TextureVersion;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name=@"TextureVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("TextureVersion", Order = 3)]
        public int TextureVersion
        {
            get { return _TextureVersion; }
            set { _TextureVersion = value; }
        }

        /// <summary>
        /// Decor fields are optional. Zero values and an empty DecorType are omitted from the
        /// output, unlike the required tile, texture, lock and ground members.
        /// </summary>
        private int _DecorConfiguration = 0;
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"DecorConfiguration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("DecorConfiguration", Order = 5)]
        [DefaultValue(0)]
        public int DecorConfiguration
        {
            get { return _DecorConfiguration; }
            set { _DecorConfiguration = value; }
        }

        /// <summary>
        /// FixedSize makes protobuf-net write these floats as 32-bit fixed-width values.
        /// </summary>
        private float _DecoreOffsetX = 0f;
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"DecoreOffsetX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [XmlElement("DecoreOffsetX", Order = 6)]
        [DefaultValue(0f)]
        public float DecoreOffsetX
        {
            get { return _DecoreOffsetX; }
            set { _DecoreOffsetX = value; }
        }

        private float _DecoreOffsetY = 0f;
        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name=@"DecoreOffsetY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [XmlElement("DecoreOffsetY", Order = 7)]
        [DefaultValue(0f)]
        public float DecoreOffsetY
        {
            get { return _DecoreOffsetY; }
            set { _DecoreOffsetY = value; }
        }

        private bool _LockedToSpawn;
        [global::ProtoBuf.ProtoMember(8, IsRequired=true, Name=@"LockedToSpawn", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("LockedToSpawn", Order = 8)]
        public bool LockedToSpawn
        {
            get { return _LockedToSpawn; }
            set { _LockedToSpawn = value; }
        }

        private string _GroundType;
        [global::ProtoBuf.ProtoMember(9, IsRequired=true, Name=@"GroundType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("GroundType", Order = 9)]
        public string GroundType
        {
            get { return _GroundType; }
            set { _GroundType = value; }
        }

        private string _DecorType = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"DecorType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("DecorType", Order = 10)]
        [DefaultValue("")]
        public string DecorType
        {
            get { return _DecorType; }
            set { _DecorType = value; }
        }

        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// An integer grid coordinate with value equality, so two separate instances at the same X and
	/// Y count as equal and hash alike.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KingdomLocation")]
    [XmlType(TypeName = "KingdomLocation")]
    public class KingdomLocation : IExtensible
	{
		public KingdomLocation(int x, int y)
		{
		    _X = x;
		    _Y = y;
		}

		public KingdomLocation()
		{
		}

        private int _X;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"X", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("X", Order = 1)]
        public int X
        {
            get { return _X; }
            set { _X = value; }
        }

        private int _Y;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name=@"Y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("Y", Order = 2)]
        public int Y
        {
            get { return _Y; }
            set { _Y = value; }
        }

        #region Equality

        /// <summary>
        /// Compares coordinates only and reads location.X directly. The Equals(object) override
        /// below is the entry point that filters out null first.
        /// </summary>
        public bool Equals(KingdomLocation location)
        {
            return location.X == X && location.Y == Y;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            // The is-check accepts derived types as well, unlike the exact GetType check in
            // DailyQuestId and CombatUnitType.
            return obj is KingdomLocation && Equals((KingdomLocation) obj);
        }

        /// <summary>
        /// An int's hash is its own value, so the hash is (X * 127) XOR Y. For (2, 5) that is 254 ^
        /// 5 = 251. unchecked lets a large X wrap around instead of throwing when the project
        /// checks arithmetic overflow.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = _X.GetHashCode();
                return (hash*127) ^ _Y;
            }
        }
        #endregion

        /// <summary>
        /// Straight-line Euclidean distance, not a count of grid steps: from (0,0) to (3,4) it is
        /// sqrt(9 + 16) = 5.
        /// </summary>
        public double DistanceTo(KingdomLocation location)
        {
            return Math.Sqrt(Math.Pow(_X - location.X, 2) + Math.Pow(_Y - location.Y, 2));
        }

        public override string ToString()
        {
            return string.Format("X: {0}, Y: {1}", X, Y);
        }

        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Clamps map coordinates to fixed bounds.
	/// </summary>
	public static class KingdomLocationEx
	{
		/// <summary>
		/// Returns a new clamped location and leaves the original instance unchanged.
		/// </summary>
		public static KingdomLocation ClipLocation(this KingdomLocation location)
		{
			int clippedX;
			int clippedY;
			ClipLocation(location.X, location.Y, out clippedX, out clippedY);

			return new KingdomLocation(clippedX, clippedY);
		}

		/// <summary>
		/// Each axis is clamped on its own, X to 0..511 and Y to 0..1023; for example, (-5, 2000)
		/// becomes (0, 1023) and (100, 200) is unchanged.
		/// </summary>
		public static void ClipLocation(int x, int y, out int clippedX, out int clippedY)
		{
			clippedX = Math.Min(Math.Max(0, x), 511);
			clippedY = Math.Min(Math.Max(0, y), 1023);
		}
	}
}
