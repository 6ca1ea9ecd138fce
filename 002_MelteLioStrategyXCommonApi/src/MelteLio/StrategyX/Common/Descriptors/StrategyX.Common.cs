/*
 * Holds shared game data for a common API: CityDescriptor maps city cell ids to the building types
 * preset on them and lists buildings that cannot be destroyed, and Configuration names the data
 * files to load, some of them under a Server folder. The other classes are protobuf-net contracts
 * that are also tagged for XML serialization. The identity types AllianceId, AllianceHallId and
 * AllianceHelpId override equality and hashing so they work as dictionary keys, and AllianceId and
 * AllianceHallId build key strings through GetPersistenceId, which GetActorName reuses.
 * AllianceHallEssentialInfo wraps a cropped hall record with a tax time and a state int, and
 * AllianceHallStateEx flips that state. Each contract keeps an extension object so that unknown
 * protobuf fields survive a read followed by a write.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;
namespace MelteLio.StrategyX.Common.Descriptors
{
    using System;
    using System.IO;

    /// <summary>
    /// Static layout tables for a city: cell counts, preset maps from CityCellId to BuildingType,
    /// and the list of building types that cannot be destroyed. The readonly fields only fix the
    /// references, so every caller shares the same dictionary and list contents, and any change
    /// made through them is seen process-wide.
    /// </summary>
    public static class CityDescriptor
    {
        

        

        public const int InsideCells  = 26;
        public const int OusideCells = 26;

        /// <summary>
        /// Evaluated at compile time as 26 + 26 = 52; changing either count changes this total with
        /// it.
        /// </summary>
        public const int CellsCount = InsideCells + OusideCells;
        /// <summary>
        /// Eight presets on cells 0 to 5, 7 and 27, with cell 6 left empty. Lookups use
        /// CityCellId's own Equals and GetHashCode through the default comparer, so a key found
        /// here must compare equal to the new CityCellId(n) built in this initializer.
        /// </summary>
        public static readonly Dictionary<CityCellId, BuildingType> BuildingPresets = new Dictionary<CityCellId, BuildingType>
        {
            {new CityCellId(0), BuildingType.Citadel},
            {new CityCellId(1), BuildingType.WatchTower},
            {new CityCellId(2), BuildingType.Academy},
            {new CityCellId(3), BuildingType.Walls},
            {new CityCellId(4), BuildingType.Staff},
            {new CityCellId(5), BuildingType.HeroHouse},
            {new CityCellId(27), BuildingType.StoreHouse},
            {new CityCellId(7), BuildingType.Hospital}
        };
       
        /// <summary>
        /// The same eight entries as BuildingPresets plus Barracks on cell 6, giving nine entries;
        /// the trailing comma is allowed by C# collection initializers.
        /// </summary>
        public static readonly Dictionary<CityCellId, BuildingType> BuildingPresetsWithBarracks = new Dictionary<CityCellId, BuildingType>
        {
            {new CityCellId(0), BuildingType.Citadel},
            {new CityCellId(1), BuildingType.WatchTower},
            {new CityCellId(2), BuildingType.Academy},
            {new CityCellId(3), BuildingType.Walls},
            {new CityCellId(4), BuildingType.Staff},
            {new CityCellId(5), BuildingType.HeroHouse},
            {new CityCellId(27), BuildingType.StoreHouse},
            {new CityCellId(7), BuildingType.Hospital},
            {new CityCellId(6), BuildingType.Barracks},
        };
        
        /// <summary>
        /// Seven entries: BuildingPresets without the Hospital on cell 7, and like it with no
        /// Barracks on cell 6.
        /// </summary>
        public static readonly Dictionary<CityCellId, BuildingType> BuildingPresetsWithoutHospitalAndBarracks = new Dictionary<CityCellId, BuildingType>
        {
            {new CityCellId(0), BuildingType.Citadel},
            {new CityCellId(1), BuildingType.WatchTower},
            {new CityCellId(2), BuildingType.Academy},
            {new CityCellId(3), BuildingType.Walls},
            {new CityCellId(4), BuildingType.Staff},
            {new CityCellId(5), BuildingType.HeroHouse},
            {new CityCellId(27), BuildingType.StoreHouse},
        };

        /// <summary>
        /// Six presets on cells 8 to 12 and 17. None of these keys appear in the building preset
        /// maps, so copying both into one dictionary with Add will not hit a duplicate-key
        /// exception.
        /// </summary>
        public static readonly Dictionary<CityCellId, BuildingType> CellsPresets = new Dictionary<CityCellId, BuildingType>
        {
            {new CityCellId(8), BuildingType.Market},
            {new CityCellId(9), BuildingType.Garrison},
            {new CityCellId(10), BuildingType.ShrineOfWar},
            {new CityCellId(11), BuildingType.Menagerie},
            {new CityCellId(12), BuildingType.Forge},
            {new CityCellId(17), BuildingType.Workshop}
        };


        /// <summary>
        /// Thirteen building types. Every type placed by the preset maps above is listed except
        /// Hospital and Barracks. A Contains check on this List scans it linearly, which is cheap
        /// at this size.
        /// </summary>
        public static readonly List<BuildingType> IndestructibleBuilding = new List<BuildingType>
        {
            BuildingType.Forge,
            BuildingType.HeroHouse,
            BuildingType.Workshop,
            BuildingType.Market,
            BuildingType.StoreHouse,
            BuildingType.Menagerie,
            BuildingType.ShrineOfWar,
            BuildingType.Walls,
            BuildingType.WatchTower,
            BuildingType.Staff,
            BuildingType.Garrison,
            BuildingType.Citadel,
            BuildingType.Academy
        };
    }

    /// <summary>
    /// Names of the data files the program loads, given without extensions. Every member is static,
    /// so the values are read through the type name.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// These are const, so their values are compiled into every assembly that uses them, and a
        /// renamed file needs those callers rebuilt. The static readonly names below are read at
        /// run time instead.
        /// </summary>
        public const string BuildingsLevelsFileName = "buildings";
        public const string ResearchesFileName = "researches";
        public const string CombatUnitFileName = "combat";
        public const string LootContainersFileName = "lootcontainers";
        public const string HeroFileName = "hero";
        public const string HeroTalentsFileName = "hero_talents";
        public const string GemsFileName = "gems";
        public const string MonstersFileName = "monsters";
        public const string QuestsFileName = "quests";
        public const string MaterialsFileName = "materials";
        public const string ItemRecipesFileName = "item_recipes";
        public const string EquipmentItemsFileName = "equipment_items";
        public const string EquipmentSetsFileName = "equipment_sets";
        public const string DailyBonusesFileName = "daily_bonuses";
        public const string VipLevelsFileName = "vip_levels";
        public const string BoostersFileName = "boosters";
        public const string ShopItemsFileName = "shop_items";
        public const string DamageModifiersFileName = "damage_modifiers";
        public const string DataForRandomNameGenerationFileName = "data_for_random_name_generation";
        public const string HelpFileName = "help";
        public const string GDBundleName = "gd_bundle";

        public Configuration()
        {
        }

        /// <summary>
        /// Static field initializers run in textual order, so this field must stay above the
        /// Path.Combine initializers that read it. Declared below them, it would still be null when
        /// they run, and Path.Combine would throw an ArgumentNullException, which surfaces as a
        /// TypeInitializationException on first use of Configuration.
        /// </summary>
        private static string serverDataPath = "Server";

        /// <summary>
        /// Path.Combine joins with the platform separator, giving "Server/daily_quests" on Unix and
        /// "Server\daily_quests" on Windows, so code that compares these names against literal
        /// strings must allow for both.
        /// </summary>
        public static readonly string DailyQuestsFileName = Path.Combine(serverDataPath, "daily_quests");
        public static readonly string LokiChestsFileName = Path.Combine(serverDataPath, "loki_chests");
        public static readonly string EventsFileName = Path.Combine(serverDataPath, "events");
        public static readonly string BankItemsFileName = Path.Combine(serverDataPath, "bank_items");
        public static readonly string StartInventoryFileName = Path.Combine(serverDataPath, "start_inventory");
        public static readonly string LaddersFileName = Path.Combine(serverDataPath, "event_leagues");
        public static readonly string LeaguesFileName = Path.Combine(serverDataPath, "leagues");
        public static readonly string CampaignFileName = Path.Combine(serverDataPath, "campaign");
        public static readonly string BiomesFileName = Path.Combine(serverDataPath, "biomes");
        public static readonly string SpecialOffersFileName = Path.Combine(serverDataPath, "special_offers");
        /// <summary>
        /// Names built without Path.Combine, such as this one, point at the data root rather than
        /// at the Server folder.
        /// </summary>
        public static readonly string AllianceRolesFileName = "alliance_roles";
        public static readonly string AllianceHallBonusesFileName = "alliance_hall_bonuses";
        public static readonly string BoostReliabilityMapFileName = "boost_map";
        public static readonly string YieldPlacesFileName = "yeild_places";
        public static readonly string ConstsFileName = "consts";
        public static readonly string PushCategoriesFileName = "push_categories";
        public static readonly string RuinCharsFileName = "ruin_chars";
        public static readonly string RuinsLevelsFileName = Path.Combine(serverDataPath, "ruins_levels");
        public static readonly string RuinsUnitWeightsFileName = Path.Combine(serverDataPath, "ruins_weights");
        public static readonly string SatelliteEventTypesFileName = "satellite_event_types";
        public static readonly string SatelliteEventWeightsFileName = Path.Combine(serverDataPath, "satellite_event_weights");
        public static readonly string SatelliteDescriptorsFileName = "satellite_descriptors";
        public static readonly string SatelliteBoostsFileName = Path.Combine(serverDataPath, "satellite_boosts");
        public static readonly string FixedPricesFileName = "fixed_prices";
        public static readonly string PredefinedBoostsFileName = "predefined_boosts";
        public static readonly string UnitSurvivalRatePathName = Path.Combine(serverDataPath, "unit_survival_rates");
        public static readonly string HealingSpeedBoosts = "healing_speed_boosts";
        public static readonly string HospitalUnitWeightsPathName = Path.Combine(serverDataPath, "hospital_unit_weights");
        public static readonly string AllianceActionPointsPathName = "alliance_action_points";
        public static readonly string ChestProbabilityPathName = "chest_probability";
        public static readonly string ChestLootAmountPathName = Path.Combine(serverDataPath, "chest_loot_amount");
        public static readonly string ChestContentPathName = Path.Combine(serverDataPath, "chest_content");
        public static readonly string ChestRewardListPathName = Path.Combine(serverDataPath, "chest_reward_list");
        public static readonly string ShopBundlesLocalizedNamesPathName = Path.Combine(serverDataPath, "shop_items_localized");
        public static readonly string CustomPrizeChestsPathName = Path.Combine(serverDataPath, "custom_prize_chests");
        public static readonly string PlayerNamesPathName = "player_names";
    }
}
namespace MelteLio.StrategyX.Common.Api
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;

    /// <summary>
    /// Protobuf and XML contract for the hall state a caller needs: the cropped hall info, the time
    /// of the last tax change, and a state int. The read-only convenience properties carry no
    /// ProtoMember attribute, so they are not written to the wire.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"AllianceHallEssentialInfo")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"AllianceHallEssentialInfo")]
    public class AllianceHallEssentialInfo : ResourceSystem.IAllianceHallDataContainer, global::ProtoBuf.IExtensible {

        /// <summary>
        /// The null-conditional access means a missing Info yields a null alliance, a null hall id
        /// and a tax of 0 instead of throwing; callers must treat a tax of 0 as possibly meaning
        /// that no info is present.
        /// </summary>
        public AllianceId RullingAlliance => Info?.CapturedBy;
        public int CurrentTax => Info?.CurrentTax ?? 0;
        public AllianceHallId HallId => Info?.HallId;

        /// <summary>
        /// Reads the same backing field as AllianceHallKindState, so the two properties always
        /// agree. Only the other property is serialized.
        /// </summary>
        public int AllianceHallState => _AllianceHallKindState;

        public AllianceHallEssentialInfo() {
		}
		
		private AllianceHallInfoCropped _Info;
		/// <summary>
		/// Kept as a raw long of ticks, so serializers treat it as a plain integer and do no
		/// time-zone conversion.
		/// </summary>
		private long _LastTaxChangeUTCTicks;
		private int _AllianceHallKindState;

		//tax and allianceid info
			
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("Info", Order=1)]
		public AllianceHallInfoCropped Info{
			get {return _Info;} set { _Info = value; }
		}
			
		//last tax changed time
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LastTaxChangeUTCTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("LastTaxChangeUTCTicks", Order=2)]
		public long LastTaxChangeUTCTicks{
			get {return _LastTaxChangeUTCTicks;} set { _LastTaxChangeUTCTicks = value; }
		}
			
		/// <summary>
		/// The protobuf tags 1 to 3 fix the wire layout. Renumbering them breaks the reading of
		/// already stored or sent data, and IsRequired makes protobuf-net write the field even when
		/// it holds the default value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"AllianceHallKindState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("AllianceHallKindState", Order=3)]
		public int AllianceHallKindState{
			get {return _AllianceHallKindState;} set { _AllianceHallKindState = value; }
		}

		/// <summary>
		/// protobuf-net creates this lazily through Extensible.GetExtensionObject when
		/// createIfMissing is true, and stores in it the fields that no member here claims.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
namespace MelteLio.StrategyX.Common.Api
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;

    /// <summary>
    /// Value-style key for a hall, made of a kingdom number and a hall number. Equality and hashing
    /// use both parts, so two separately deserialized ids for the same hall match as dictionary
    /// keys.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"AllianceHallId")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"AllianceHallId")]
    public class AllianceHallId : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The constructor writes the backing fields directly. The public parameterless constructor
        /// further down remains for XmlSerializer, which requires one, and for protobuf-net's
        /// default construction.
        /// </summary>
        public AllianceHallId(int kingdomId, int id) 
        {
            _KingdomId = kingdomId;
            _Id = id;
        }

        /// <summary>
        /// This is reached only from Equals(object) after the type check, so other is never null
        /// there.
        /// </summary>
        protected bool Equals(AllianceHallId other)
        {
            return _KingdomId == other._KingdomId && _Id == other._Id;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type match means an instance of a derived class never equals a base
            // AllianceHallId, even with the same numbers.
            return obj.GetType() == GetType() && Equals((AllianceHallId) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // For example, kingdom 3 and hall 17 give (3 * 397) ^ 17 = 1191 ^ 17 = 1206.
                // Unchecked lets the multiplication wrap for large kingdom numbers instead of
                // throwing in a checked build.
                return (_KingdomId*397) ^ _Id;
            }
        }


        public override string ToString()
        {
            return string.Format("KingdomId: {0}, HallId: {1}", _KingdomId, _Id);
        }

        public string GetPersistenceId()
        {
            // Produces strings such as "K:3_AH:17". The AH marker keeps hall keys apart from
            // alliance keys of the form "K:3_A:17", so the two id types cannot collide in a shared
            // store.
            return string.Format("K:{0}_AH:{1}", _KingdomId, _Id);
        }

        /// <summary>
        /// Actor names and persistence ids are the same string, so a change to one format changes
        /// both.
        /// </summary>
        public string GetActorName()
        {
            return GetPersistenceId();
        }

        public AllianceHallId() {}
		
		private int _KingdomId;
		private int _Id;
		/// <summary>
		/// Both numbers are sent as twos-complement varints, so a negative value costs ten bytes on
		/// the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"KingdomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("KingdomId", Order=1)]
		public int KingdomId{
			get {return _KingdomId;} set { _KingdomId = value; }
		}
			
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("Id", Order=2)]
		public int Id{
			get {return _Id;} set { _Id = value; }
		}
		  private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// Helpers over the raw int form of AllianceHallState that is stored in
    /// AllianceHallEssentialInfo.
    /// </summary>
    public static class AllianceHallStateEx
    {
        public static int GetNextState(int allianceHallState)
        {
            // Toggles between the two states: Car becomes Ship, and any other value, including
            // Ship or an int outside the enum, becomes Car. Applying it twice to Car therefore
            // returns Car.
            return allianceHallState == (int) Common.AllianceHallState.Car ? (int) Common.AllianceHallState.Ship : (int) Common.AllianceHallState.Car;       
        }   
    }
}
namespace MelteLio.StrategyX.Common.Api
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;

    /// <summary>
    /// One alliance help request: the requester's name, the help count so far, the cap, and either
    /// the research or the building being helped.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"AllianceHelpEntry")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"AllianceHelpEntry")]
    public class AllianceHelpEntry : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Only exact equality counts as full, so a request with 0 of 0 helps is full at once, and
        /// callers that increment the count must stop at MaxNumberOfHelps for this check to become
        /// true.
        /// </summary>
        public bool IsFull()
        {
            return _CurrentAmountOfHelps == _MaxNumberOfHelps;
        }
        public AllianceHelpEntry() {}
		
		private AllianceHelpId _HelpId;
		private string _UserName;
		private int _CurrentAmountOfHelps;
		private int _MaxNumberOfHelps;
        private global::ProtoBuf.IExtension extensionObject;
			
		/// <summary>
		/// Tag 6 is kept for HelpId even though the field is listed first here. Protobuf and XML
		/// order follow the tag and Order numbers, not the order of declaration, so the numbers
		/// must not be changed to match it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"HelpId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("HelpId", Order=6)]
		public AllianceHelpId HelpId{
			get {return _HelpId;} set { _HelpId = value; }
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("UserName", Order=1)]
		public string UserName{
			get {return _UserName;} set { _UserName = value; }
		}
			
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CurrentAmountOfHelps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("CurrentAmountOfHelps", Order=2)]
		public int CurrentAmountOfHelps{
			get {return _CurrentAmountOfHelps;} set { _CurrentAmountOfHelps = value; }
		}
			
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MaxNumberOfHelps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("MaxNumberOfHelps", Order=3)]
		public int MaxNumberOfHelps{
			get {return _MaxNumberOfHelps;} set { _MaxNumberOfHelps = value; }
		}
			
		/// <summary>
		/// These are optional members with a null default, so protobuf-net skips them when they are
		/// null, and a reader gets null for whichever of research or building was not set.
		/// </summary>
		private ResearchWithLevel _Research = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Research", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		[global::System.Xml.Serialization.XmlElement("Research", Order=4)]
		public ResearchWithLevel Research{
			get {return _Research;} set { _Research = value; }
		}

		private BuildingWithLevel _Building = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Building", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		[global::System.Xml.Serialization.XmlElement("Building", Order=5)]
		public BuildingWithLevel Building{
			get {return _Building;} set { _Building = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
namespace MelteLio.StrategyX.Common.Api
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;

    /// <summary>
    /// Key for a help request that pairs the requesting user with a ProtoGuid, so one user can hold
    /// several distinct requests.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"AllianceHelpId")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"AllianceHelpId")]
    public class AllianceHelpId : global::ProtoBuf.IExtensible {

        /// <summary>
        /// Each call makes a new ProtoGuid, so two calls for the same user give ids that differ
        /// under Equals.
        /// </summary>
        public static AllianceHelpId ForUser(UserId userId)
        {
            return new AllianceHelpId()
            {
                _Id = ProtoGuid.NewGuid(),
                _UserId = userId
            };
        }

        protected bool Equals(AllianceHelpId other)
        {
            // The static object.Equals returns true when both sides are null and false when only
            // one is, and otherwise calls the UserId or ProtoGuid Equals override.
            return Equals(_UserId, other._UserId) && Equals(_Id, other._Id);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check excludes derived types, in the same way as AllianceHallId.
            return obj.GetType() == GetType() && Equals((AllianceHelpId) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null part hashes as 0, which keeps the hash consistent with Equals, since that
                // treats two null parts as equal.
                return ((_UserId != null ? _UserId.GetHashCode() : 0)*397) ^ (_Id != null ? _Id.GetHashCode() : 0);
            }
        }
        public AllianceHelpId() {}
		
		private UserId _UserId;
		private ProtoGuid _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("UserId", Order=1)]
		public UserId UserId{
			get {return _UserId;} set { _UserId = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("Id", Order=2)]
		public ProtoGuid Id{
			get {return _Id;} set { _Id = value; }
		}
		  private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
namespace MelteLio.StrategyX.Common.Api
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;

    /// <summary>
    /// Key for an alliance, made of a kingdom number and an alliance number, with the same equality
    /// rules as AllianceHallId.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"AllianceId")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"AllianceId")]
    public class AllianceId : global::ProtoBuf.IExtensible {
        protected bool Equals(AllianceId other)
        {
            return _KingdomId == other._KingdomId && Equals(_Id, other._Id);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj.GetType() == GetType() && Equals((AllianceId) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // For example, kingdom 2 and id 5 give (2 * 397) ^ 5 = 794 ^ 5 = 799; calling
                // GetHashCode on an int returns the int itself.
                return (_KingdomId*397) ^ _Id.GetHashCode();
            }
        }

        public override string ToString()
        {
            // String.Intern returns one pooled instance for equal text, so repeated calls give the
            // same reference, and each distinct id string stays in memory for the life of the
            // process.
            return  String.Intern(string.Format("KingdomId: {0}, Id: {1}", _KingdomId, _Id));
        }

        public string GetActorName()
        {
            return GetPersistenceId();
        }
        
        public string GetPersistenceId()
        {
            // Produces strings such as "K:2_A:5"; GetActorName returns the same interned string.
            return String.Intern(string.Format("K:{0}_A:{1}", _KingdomId, _Id));
        }

        public AllianceId() {}
		
		private int _KingdomId;
		private int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"KingdomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("KingdomId", Order=1)]
		public int KingdomId{
			get {return _KingdomId;} set { _KingdomId = value; }
		}
			
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("Id", Order=2)]
		public int Id{
			get {return _Id;} set { _Id = value; }
		}
		  private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
namespace MelteLio.StrategyX.Common.Api
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;

    /// <summary>
    /// Full alliance record sent over protobuf and XML. GetCroppedInfo turns it into the smaller
    /// AllianceInfoCropped form.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"AllianceInfo")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"AllianceInfo")]
    public class AllianceInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Only five values carry over: the id, name, tag and banner pass through
        /// OurSerializer.DeepClone, and Language, an enum, is copied by value. Influence, admission
        /// type, description, chief, member count and actual kingdom are not set by this
        /// initializer.
        /// </summary>
        public AllianceInfoCropped GetCroppedInfo()
        {
            return new AllianceInfoCropped()
            {
                AllianceId = OurSerializer.DeepClone(AllianceId),
                AllianceName = OurSerializer.DeepClone(AllianceName),
                AllianceTag = OurSerializer.DeepClone(AllianceTag),
                AllianceBanner = OurSerializer.DeepClone(AllianceBanner),
                Language = Language
            };
        }

        public AllianceInfo() {}
		
		private AllianceId _AllianceId;
		private string _AllianceName;
		private string _AllianceTag;
		private AllianceBanner _AllianceBanner;
		private LanguageKind _Language;
		/// <summary>
		/// With TwosComplement this ulong is written as a varint, so small influence totals stay
		/// short on the wire.
		/// </summary>
		private ulong _TotalAllianceInfluence;
		private AllianceAdmissionType _AdmissionType;
		private string _AllianceDescription;
		private UserId _AllianceChiefId;
		private int _MembersCount;
		private int _ActualKingdom;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("AllianceId", Order=1)]
		public AllianceId AllianceId{
			get {return _AllianceId;} set { _AllianceId = value; }
		}
			
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AllianceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("AllianceName", Order=2)]
		public string AllianceName{
			get {return _AllianceName;} set { _AllianceName = value; }
		}
			
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"AllianceTag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("AllianceTag", Order=3)]
		public string AllianceTag{
			get {return _AllianceTag;} set { _AllianceTag = value; }
		}
			
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"AllianceBanner", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("AllianceBanner", Order=4)]
		public AllianceBanner AllianceBanner{
			get {return _AllianceBanner;} set { _AllianceBanner = value; }
		}
			
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("Language", Order=5)]
		public LanguageKind Language{
			get {return _Language;} set { _Language = value; }
		}
			
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"TotalAllianceInfluence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("TotalAllianceInfluence", Order=6)]
		public ulong TotalAllianceInfluence{
			get {return _TotalAllianceInfluence;} set { _TotalAllianceInfluence = value; }
		}
			
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"AdmissionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("AdmissionType", Order=7)]
		public AllianceAdmissionType AdmissionType{
			get {return _AdmissionType;} set { _AdmissionType = value; }
		}
			
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"AllianceDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("AllianceDescription", Order=8)]
		public string AllianceDescription{
			get {return _AllianceDescription;} set { _AllianceDescription = value; }
		}
			
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"AllianceChiefId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("AllianceChiefId", Order=9)]
		public UserId AllianceChiefId{
			get {return _AllianceChiefId;} set { _AllianceChiefId = value; }
		}
			
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MembersCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("MembersCount", Order=10)]
		public int MembersCount{
			get {return _MembersCount;} set { _MembersCount = value; }
		}
			
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"ActualKingdom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("ActualKingdom", Order=11)]
		public int ActualKingdom{
			get {return _ActualKingdom;} set { _ActualKingdom = value; }
		}
		  /// <summary>
		  /// As in the other contracts, this keeps unknown fields from a newer schema, so a read
		  /// followed by a write does not drop them.
		  /// </summary>
		  private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
