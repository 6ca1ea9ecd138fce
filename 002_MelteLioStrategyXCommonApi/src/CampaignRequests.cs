/*
 * Serializable data contracts for campaign progress, each written both as protobuf through
 * protobuf-net and as XML through XmlSerializer. CampaignActId names an act by string, and
 * CampaignQuestId pairs an act with a numeric quest id. Both define value equality, so they can
 * serve as dictionary keys. The two request types name a quest or an act, and one of them also
 * carries an army. CampaignQuestDescriptor holds a quest's full definition, and
 * CampaignProgressInfo tracks points toward a goal. Each type implements IExtensible and keeps
 * fields it does not recognise in extensionObject, so they survive a read-modify-write round trip.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
	/// <summary>
	/// The contract and XML names are part of the wire format, so renaming the class in code is
	/// harmless, but changing these strings breaks stored or exchanged data.
	/// </summary>
	[ProtoContract(Name = @"CampaignActId")]
	[XmlType(TypeName = @"CampaignActId")]
	[SerializableAttribute]
	public class CampaignActId : IExtensible
	{
		private string _Id;
		/// <summary>
		/// protobuf-net stores unknown fields here through the IExtensible method at the bottom of
		/// the class.
		/// </summary>
		private IExtension extensionObject;

		public CampaignActId(string id) {
			_Id = id;
		}

		/// <summary>
		/// string.Equals is null-safe and ordinal, so two ids that are both null compare equal.
		/// </summary>
		protected bool Equals(CampaignActId other)
		{
			return string.Equals(_Id, other._Id);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// The exact runtime type must match, so an instance of a derived class never equals a
			// base instance.
			if (obj.GetType() != this.GetType()) return false;
			return Equals((CampaignActId) obj);
		}

		/// <summary>
		/// Matches Equals by hashing only _Id, and a null id hashes to 0. Changing Id after the
		/// object has been used as a dictionary key leaves it in the wrong bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return (_Id != null ? _Id.GetHashCode() : 0);
		}

		/// <summary>
		/// Prints the field name as a label, for example "_Id: act1"; a null id prints as "_Id: ".
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0}: {1}", "_Id", _Id);
		}

		/// <summary>
		/// Both serializers build instances through this parameterless constructor before filling
		/// in the properties.
		/// </summary>
		public CampaignActId() {}

		/// <summary>
		/// The tag number 1 is what goes on the wire; IsRequired makes protobuf-net write the field
		/// even at its default.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.Default)]
		[XmlElement(@"Id", Order = 1)]
		public string Id
		{
			get {
				return _Id;
			}
			set {
				_Id = value;
			}
		}

		/// <summary>
		/// The explicit implementation keeps the extension hook off the public surface;
		/// createIfMissing lets protobuf-net allocate storage only when unknown data arrives.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Nothing here checks which of QuestId or ActId is set, so a request may arrive with both, one
	/// or neither.
	/// </summary>
	[ProtoContract(Name = @"CampaignActOrQuestRequest")]
	[XmlType(TypeName = @"CampaignActOrQuestRequest")]
	[SerializableAttribute]
	public class CampaignActOrQuestRequest : global::MelteLio.StrategyX.Common.Api.ICampaignActOrQuestRequest, IExtensible
	{
		private IExtension extensionObject;
		private CampaignQuestId _QuestId = null;
		private CampaignActId _ActId = null;

		public CampaignActOrQuestRequest() {}

		/// <summary>
		/// With DefaultValue(null), a null member is simply omitted on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"QuestId", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("QuestId", Order = 1)]
		public CampaignQuestId QuestId
		{
			get {
				return _QuestId;
			}
			set {
				_QuestId = value;
			}
		}

		[ProtoMember(2, IsRequired = false, Name = @"ActId", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("ActId", Order = 2)]
		public CampaignActId ActId
		{
			get {
				return _ActId;
			}
			set {
				_ActId = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Tags 1 and 2 match CampaignActOrQuestRequest, so the two types share the layout of their
	/// first two fields and this one adds the army at tag 3.
	/// </summary>
	[ProtoContract(Name = @"CampaignActOrQuestWithArmyRequest")]
	[XmlType(TypeName = @"CampaignActOrQuestWithArmyRequest")]
	[SerializableAttribute]
	public class CampaignActOrQuestWithArmyRequest : global::MelteLio.StrategyX.Common.Api.ICampaignActOrQuestRequest, IExtensible
	{
		private ArmyState _ArmyState;
		private IExtension extensionObject;
		private CampaignQuestId _QuestId = null;
		private CampaignActId _ActId = null;

		public CampaignActOrQuestWithArmyRequest() {}

		[ProtoMember(1, IsRequired = false, Name = @"QuestId", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("QuestId", Order = 1)]
		public CampaignQuestId QuestId
		{
			get {
				return _QuestId;
			}
			set {
				_QuestId = value;
			}
		}

		[ProtoMember(2, IsRequired = false, Name = @"ActId", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("ActId", Order = 2)]
		public CampaignActId ActId
		{
			get {
				return _ActId;
			}
			set {
				_ActId = value;
			}
		}

		/// <summary>
		/// The army is a required field, so protobuf-net always writes it.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"ArmyState", DataFormat = DataFormat.Default)]
		[XmlElement("ArmyState", Order = 3)]
		public ArmyState ArmyState
		{
			get {
				return _ArmyState;
			}
			set {
				_ArmyState = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Tags 1 to 19 fix the wire layout, while the private fields are declared in no particular
	/// order, partly after the properties.
	/// </summary>
	[ProtoContract(Name = @"CampaignQuestDescriptor")]
	[XmlType(TypeName = @"CampaignQuestDescriptor")]
	[SerializableAttribute]
	public class CampaignQuestDescriptor : global::ProtoBuf.IExtensible
	{
		private InventoryItemId _InventoryItemId = null;
		private BuildingWithLevel _Building = null;
		private ResearchWithLevel _Research = null;
		private CombatUnitType _UnitType = null;
		private long _Value = default(long);
		/// <summary>
		/// The "" initial values of this field and _QuestTarget match their DefaultValue
		/// attributes, so an unset field reads back the same as one written at its default.
		/// </summary>
		private string _OptionalLocalization = "";
		/// <summary>
		/// Makes a shallow copy: the lists, the Army and the nested id and level objects are shared
		/// with other, so changing one copy's list changes both. The extension data is not copied.
		/// </summary>
		public CampaignQuestDescriptor(CampaignQuestDescriptor other)
		{
			Value = other.Value;
			InventoryItemId = other.InventoryItemId;
			OrderPriority = other.OrderPriority;
			Building = other.Building;
			Repeated = other.Repeated;
			RepeatLimit = other.RepeatLimit;
			Research = other.Research;
			QuestKind = other.QuestKind;
			ProgressDelta = other.ProgressDelta;
			UnitType = other.UnitType;
			QuestKind = other.QuestKind;
			LootBagId = other.LootBagId;
			QuestTarget = other.QuestTarget;
			QuestDescriptorId = other.QuestDescriptorId;
			CombatUnitKind = other.CombatUnitKind;
			OptionalLocalization = other.OptionalLocalization;
			BuildingPlaces = other.BuildingPlaces;
			UnlockButtons = other.UnlockButtons;
			Locales = other.Locales;
			Army = other.Army;
		}

		/// <summary>
		/// Used by the serializers; the list fields still start as empty lists.
		/// </summary>
		public CampaignQuestDescriptor() {}

		/// <summary>
		/// QuestKind and CombatUnitKind are plain ints here, encoded as varints under
		/// TwosComplement.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"QuestKind", DataFormat = DataFormat.TwosComplement)]
		[XmlElement(@"QuestKind", Order = 1)]
		public int QuestKind
		{
			get {
				return _QuestKind;
			}
			set {
				_QuestKind = value;
			}
		}

		[ProtoMember(2, IsRequired = false, Name= @"InventoryItemId", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("InventoryItemId", Order = 2)]
		public InventoryItemId InventoryItemId
		{
			get {
				return _InventoryItemId;
			}
			set {
				_InventoryItemId = value;
			}
		}
		[ProtoMember(3, IsRequired = false, Name = @"Building", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("Building", Order=3)]
		public BuildingWithLevel Building
		{
			get {
				return _Building;
			}
			set {
				_Building = value;
			}
		}
		[ProtoMember(4, IsRequired = false, Name = @"Research", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("Research", Order=4)]
		public ResearchWithLevel Research
		{
			get {
				return _Research;
			}
			set {
				_Research = value;
			}
		}
		[ProtoMember(5, IsRequired = false, Name = @"UnitType", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("UnitType", Order=5)]
		public CombatUnitType UnitType
		{
			get {
				return _UnitType;
			}
			set {
				_UnitType = value;
			}
		}
		/// <summary>
		/// Value is optional with default 0, so a zero value is not written.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name = @"Value", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		[XmlElement("Value", Order=6)]
		public long Value
		{
			get {
				return _Value;
			}
			set {
				_Value = value;
			}
		}
		[ProtoMember(7, IsRequired = true, Name = @"ProgressDelta", DataFormat = DataFormat.TwosComplement)]
		[XmlElement(@"ProgressDelta", Order= 7)]
		public int ProgressDelta
		{
			get {
				return _ProgressDelta;
			}
			set {
				_ProgressDelta = value;
			}
		}
		[ProtoMember(8, IsRequired = true, Name= @"LootBagId", DataFormat = DataFormat.Default)]
		[XmlElement(@"LootBagId", Order= 8)]
		public string LootBagId
		{
			get {
				return _LootBagId;
			}
			set {
				_LootBagId = value;
			}
		}
		[ProtoMember(9, IsRequired = true, Name = @"Repeated", DataFormat = DataFormat.Default)]
		[XmlElement(@"Repeated", Order= 9)]
		public bool Repeated
		{
			get {
				return _Repeated;
			}
			set {
				_Repeated = value;
			}
		}
		[ProtoMember(10, IsRequired = true, Name = @"OrderPriority", DataFormat = DataFormat.TwosComplement)]
		[XmlElement(@"OrderPriority", Order= 10)]
		public int OrderPriority
		{
			get {
				return _OrderPriority;
			}
			set {
				_OrderPriority = value;
			}
		}
		[ProtoMember(11, IsRequired = false, Name = @"OptionalLocalization", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		[XmlElement(@"OptionalLocalization", Order=11)]
		public string OptionalLocalization
		{
			get {
				return _OptionalLocalization;
			}
			set {
				_OptionalLocalization = value;
			}
		}
		[ProtoMember(12, IsRequired = true, Name = @"QuestDescriptorId", DataFormat = DataFormat.TwosComplement)]
		[XmlElement(@"QuestDescriptorId", Order=12)]
		public int QuestDescriptorId
		{
			get {
				return _QuestDescriptorId;
			}
			set {
				_QuestDescriptorId = value;
			}
		}
		[ProtoMember(13, IsRequired = true, Name = @"CombatUnitKind", DataFormat = DataFormat.TwosComplement)]
		[XmlElement(@"CombatUnitKind", Order=13)]
		public int CombatUnitKind
		{
			get {
				return _CombatUnitKind;
			}
			set {
				_CombatUnitKind = value;
			}
		}
		/// <summary>
		/// Repeated fields have no IsRequired; protobuf-net appends incoming items into the list
		/// that already exists.
		/// </summary>
		[ProtoMember(14, Name = @"BuildingPlaces", DataFormat = DataFormat.TwosComplement)]
		[XmlElement(@"BuildingPlaces", Order= 14)]
		public global::System.Collections.Generic.List<int> BuildingPlaces
		{
			get {
				return _BuildingPlaces;
			}
			set {
				_BuildingPlaces = value;
			}
		}
		[ProtoMember(15, Name = @"UnlockButtons", DataFormat = DataFormat.Default)]
		[XmlElement(@"UnlockButtons", Order= 15)]
		public global::System.Collections.Generic.List<string> UnlockButtons
		{
			get {
				return _UnlockButtons;
			}
			set {
				_UnlockButtons = value;
			}
		}
		[ProtoMember(16, Name = @"Locales", DataFormat = DataFormat.Default)]
		[XmlElement(@"Locales", Order= 16)]
		public global::System.Collections.Generic.List<CampaignLocale> Locales
		{
			get {
				return _Locales;
			}
			set {
				_Locales = value;
			}
		}
		[ProtoMember(17, IsRequired = true, Name = @"RepeatLimit", DataFormat = DataFormat.TwosComplement)]
		[XmlElement(@"RepeatLimit", Order=17)]
		public int RepeatLimit
		{
			get {
				return _RepeatLimit;
			}
			set {
				_RepeatLimit = value;
			}
		}
		/// <summary>
		/// Optional with default "", so an empty target is omitted when serialized.
		/// </summary>
		[ProtoMember(18, IsRequired = false, Name = @"QuestTarget", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[XmlElement(@"QuestTarget", Order=18)]
		public string QuestTarget
		{
			get {
				return _QuestTarget;
			}
			set {
				_QuestTarget = value;
			}
		}
		/// <summary>
		/// These list initialisers keep the collections non-null for new instances, whichever
		/// constructor is used.
		/// </summary>
		private global::System.Collections.Generic.List<int> _BuildingPlaces = new global::System.Collections.Generic.List<int>();
		private int _QuestKind;
		private global::System.Collections.Generic.List<string> _UnlockButtons = new global::System.Collections.Generic.List<string>();
		private global::System.Collections.Generic.List<CampaignLocale> _Locales = new global::System.Collections.Generic.List<CampaignLocale>();
		private int _ProgressDelta;
		private string _LootBagId;
		private bool _Repeated;
		private int _OrderPriority;
		private int _QuestDescriptorId;
		private int _CombatUnitKind;
		private int _RepeatLimit;
		private string _QuestTarget = "";
		private ArmyState _Army;
		private IExtension extensionObject;
		/// <summary>
		/// Tag 19 is declared after the backing fields but is ordered by its number on the wire and
		/// in XML.
		/// </summary>
		[ProtoMember(19, IsRequired = true, Name = @"Army", DataFormat = DataFormat.Default)]
		[XmlElement(@"Army", Order= 19)]
		public ArmyState Army
		{
			get {
				return _Army;
			}
			set {
				_Army = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// A quest is identified by its act together with a number, so equal numbers under different
	/// acts are different quests.
	/// </summary>
	[ProtoContract(Name = @"CampaignQuestId")]
	[XmlType(TypeName = @"CampaignQuestId")]
	[SerializableAttribute]
	public class CampaignQuestId : IExtensible
	{
		private CampaignActId _ActId;
		private long _Id;
		private IExtension extensionObject;

		public CampaignQuestId(CampaignActId actId, long id) {
			_ActId = actId;
			_Id = id;
		}

		/// <summary>
		/// Equals on the act is null-safe, so two quest ids that both lack an act compare by number
		/// alone.
		/// </summary>
		protected bool Equals(CampaignQuestId other)
		{
			return Equals(_ActId, other._ActId) && _Id == other._Id;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != this.GetType()) return false;
			return Equals((CampaignQuestId) obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Combines the act hash, multiplied by 397, with the id hash using XOR, and
				// unchecked lets the multiplication wrap. With no act and Id 5, the result is 0 ^
				// 5 = 5.
				return ((_ActId != null ? _ActId.GetHashCode() : 0)*397) ^ _Id.GetHashCode();
			}
		}

		public override string ToString()
		{
			// Nests the act's own text, for example "_ActId: _Id: act1, _Id: 7".
			return string.Format("{0}: {1}, {2}: {3}", "_ActId", _ActId, "_Id", _Id);
		}

		public CampaignQuestId() {}

		[ProtoMember(1, IsRequired = true, Name = @"ActId", DataFormat = DataFormat.Default)]
		[XmlElement(@"ActId", Order = 1)]
		public CampaignActId ActId
		{
			get {
				return _ActId;
			}
			set {
				_ActId = value;
			}
		}

		[ProtoMember(2, IsRequired = true, Name = @"Id", DataFormat = DataFormat.TwosComplement)]
		[XmlElement(@"Id", Order = 2)]
		public long Id
		{
			get {
				return _Id;
			}
			set {
				_Id = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Points and goal are both signed longs on the wire.
	/// </summary>
	[ProtoContract(Name = @"CampaignProgressInfo")]
	[XmlType(TypeName = @"CampaignProgressInfo")]
	[SerializableAttribute]
	public class CampaignProgressInfo : global::ProtoBuf.IExtensible
	{
		private long _CurrentPoints;
		private long _Goal;
		private IExtension extensionObject;
		/// <summary>
		/// Assigns through the properties, which simply store the values.
		/// </summary>
		public CampaignProgressInfo(long currentPoints, long goal)
		{
			CurrentPoints = currentPoints;
			Goal = goal;
		}

		/// <summary>
		/// Can go negative once points pass the goal: Goal 100 with CurrentPoints 120 gives -20. It
		/// has no setter and no ProtoMember, so neither serializer writes it.
		/// </summary>
		public long ToFinish
		{
			get { return _Goal - _CurrentPoints; }
		}

		public CampaignProgressInfo()
		{
		}

		[ProtoMember(1, IsRequired = true, Name = @"CurrentPoints", DataFormat = DataFormat.TwosComplement)]
		[XmlElement(@"CurrentPoints", Order = 1)]
		public long CurrentPoints
		{
			get { return _CurrentPoints; }
			set { _CurrentPoints = value; }
		}
		[ProtoMember(2, IsRequired = true, Name = @"Goal", DataFormat = DataFormat.TwosComplement)]
		[XmlElement(@"Goal", Order = 2)]
		public long Goal
		{
			get { return _Goal; }
			set { _Goal = value; }
		}
		/// <summary>
		/// Same lazy extension storage as the other contracts, here spelled with the fully
		/// qualified interface name.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
