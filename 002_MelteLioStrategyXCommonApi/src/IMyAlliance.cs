/*
 * Alliance-related messages that protobuf-net and XmlSerializer can both read and write:
 * reinforcement records, joint-attack preparation snapshots, alliance help entries and their
 * lists, change notifications, a message to all members, role permissions and a set of counters.
 * Each class only holds data: private fields behind public properties, a public parameterless
 * constructor for the serializers to call, and an IExtensible hook that keeps protobuf fields it
 * does not recognise. In every property the XmlElement Order equals the ProtoMember tag, so XML
 * element order and wire tag stay in step. List classes wrap the item classes, such as
 * ReinforcementsDataList holding ReinforcementData, and nothing here runs any game logic.
 */
namespace MelteLio.StrategyX.Common.Api
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using ProtoBuf;
	
	
	/// <summary>
	/// One reinforcing army: its state, owner id, hero, march id, a joint-attack flag and a tick
	/// value. Tags 1–4 and 6 are required, so they are written even when they hold zero or the
	/// default. Tag 5 is the only one that is left out, and only when it is false.
	/// </summary>
	[Serializable, XmlType(TypeName="ReinforcementData"), ProtoContract(Name=@"ReinforcementData")]
	public class ReinforcementData : IExtensible
	{
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and protobuf-net uses it to
        /// create the instance before it fills in the properties.
        /// </summary>
        public ReinforcementData() {}
	
		/// <summary>
		/// Nested message under tag 1. It stays null until a value is assigned or read in.
		/// </summary>
		private ArmyState _Army;
		[XmlElement(Order = 1, ElementName = @"Army")]
		[ProtoMember(1, IsRequired = true, Name=@"Army", DataFormat = DataFormat.Default)]
		public ArmyState Army
		{
			get { return _Army; }
			set { _Army = value; }
		}
		/// <summary>
		/// Tag 2 uses TwosComplement, which is a plain varint with no zigzag step. For example, 300
		/// takes two bytes, while any negative value takes ten.
		/// </summary>
		private long _OwnerId;
		[XmlElement(Order = 2, ElementName = @"OwnerId")]
		[ProtoMember(2, IsRequired = true, Name=@"OwnerId", DataFormat = DataFormat.TwosComplement)]
		public long OwnerId
		{
			get { return _OwnerId; }
			set { _OwnerId = value; }
		}
		private HeroInfo _HeroInfo;
		[XmlElement(Order = 3, ElementName = @"HeroInfo")]
		[ProtoMember(3, IsRequired = true, Name=@"HeroInfo", DataFormat = DataFormat.Default)]
		public HeroInfo HeroInfo
		{
			get { return _HeroInfo; }
			set { _HeroInfo = value; }
		}
		private MarchId _ReinforcementId;
		[XmlElement(Order = 4, ElementName = @"ReinforcementId")]
		[ProtoMember(4, IsRequired = true, Name=@"ReinforcementId", DataFormat = DataFormat.Default)]
		public MarchId ReinforcementId
		{
			get { return _ReinforcementId; }
			set { _ReinforcementId = value; }
		}
		/// <summary>
		/// The initializer false has to match DefaultValue(false). Because the member is optional,
		/// false is never written, and a reader that finds no tag 5 keeps the initializer. As a
		/// result, absent and false look the same.
		/// </summary>
		private bool _IsParticipantOfJointAttack = false;
		[XmlElement(Order = 5, ElementName = @"IsParticipantOfJointAttack")]
		[DefaultValue(false)]
		[ProtoMember(5, IsRequired = false, Name=@"IsParticipantOfJointAttack", DataFormat = DataFormat.Default)]
		public bool IsParticipantOfJointAttack
		{
			get { return _IsParticipantOfJointAttack; }
			set { _IsParticipantOfJointAttack = value; }
		}
		/// <summary>
		/// Required, so a value of zero is still written. It uses the same varint encoding as
		/// OwnerId.
		/// </summary>
		private long _CurrentTicks;
		[XmlElement(Order = 6, ElementName = @"CurrentTicks")]
		[ProtoMember(6, IsRequired = true, Name=@"CurrentTicks", DataFormat = DataFormat.TwosComplement)]
		public long CurrentTicks
		{
			get { return _CurrentTicks; }
			set { _CurrentTicks = value; }
		}
		/// <summary>
		/// Holds fields whose tags this class does not know, so they can be written back out
		/// unchanged. Extensible.GetExtensionObject creates the holder only when createIfMissing is
		/// true, so it stays null for messages that carry no unknown fields. The explicit interface
		/// implementation keeps the method off the class's public members.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Wrapper that sends ReinforcementData items as repeated tag 1.
	/// </summary>
	[Serializable, XmlType(TypeName="ReinforcementsDataList"), ProtoContract(Name=@"ReinforcementsDataList")]
	public class ReinforcementsDataList : IExtensible
	{
        public ReinforcementsDataList() {}
	
		/// <summary>
		/// Created empty at construction, so a message with no items gives an empty list rather
		/// than null, and items that are read in get added to this instance. The setter can still
		/// replace it with null.
		/// </summary>
		private System.Collections.Generic.List<ReinforcementData> _Reinforcements = new System.Collections.Generic.List<ReinforcementData>();
		[XmlElement(Order = 1, ElementName = @"Reinforcements")]
		[ProtoMember(1, Name=@"Reinforcements", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<ReinforcementData> Reinforcements
		{
			get { return _Reinforcements; }
			set { _Reinforcements = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Pairs a march id with an unsigned count.
	/// </summary>
	[Serializable, XmlType(TypeName="MovingParticipantsTuple"), ProtoContract(Name=@"MovingParticipantsTuple")]
	public class MovingParticipantsTuple : IExtensible
	{
        public MovingParticipantsTuple() {}
	
		private MarchId _Id;
		[XmlElement(Order = 1, ElementName = @"Id")]
		[ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = DataFormat.Default)]
		public MarchId Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		/// <summary>
		/// For ulong, TwosComplement is just a varint. Since the member is required, 0 is written
		/// as one byte and is not skipped.
		/// </summary>
		private ulong _Count;
		[XmlElement(Order = 2, ElementName = @"Count")]
		[ProtoMember(2, IsRequired = true, Name=@"Count", DataFormat = DataFormat.TwosComplement)]
		public ulong Count
		{
			get { return _Count; }
			set { _Count = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Snapshot of a joint attack in its preparation state: march id, timer, moving participants,
	/// unlocked slot count, a flag and an optional troop maximum.
	/// </summary>
	[Serializable, XmlType(TypeName="MyJointAttackInPreparingStateInfoSnap"), ProtoContract(Name=@"MyJointAttackInPreparingStateInfoSnap")]
	public class MyJointAttackInPreparingStateInfoSnap : IExtensible
	{
        public MyJointAttackInPreparingStateInfoSnap() {}
	
		private MarchId _Id;
		[XmlElement(Order = 1, ElementName = @"Id")]
		[ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = DataFormat.Default)]
		public MarchId Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		/// <summary>
		/// The property is named TimeId while its type is TimerId. Both the XML element and the
		/// proto name use the property name.
		/// </summary>
		private TimerId _TimeId;
		[XmlElement(Order = 2, ElementName = @"TimeId")]
		[ProtoMember(2, IsRequired = true, Name=@"TimeId", DataFormat = DataFormat.Default)]
		public TimerId TimeId
		{
			get { return _TimeId; }
			set { _TimeId = value; }
		}
		/// <summary>
		/// Repeated tag 3 that starts out as an empty list. Nothing here limits its length against
		/// UnlockedJointAttackSlots.
		/// </summary>
		private System.Collections.Generic.List<MovingParticipantsTuple> _MovingParticipants = new System.Collections.Generic.List<MovingParticipantsTuple>();
		[XmlElement(Order = 3, ElementName = @"MovingParticipants")]
		[ProtoMember(3, Name=@"MovingParticipants", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<MovingParticipantsTuple> MovingParticipants
		{
			get { return _MovingParticipants; }
			set { _MovingParticipants = value; }
		}
		/// <summary>
		/// A plain int with no range check here. A negative value encodes to ten bytes under
		/// TwosComplement.
		/// </summary>
		private int _UnlockedJointAttackSlots;
		[XmlElement(Order = 4, ElementName = @"UnlockedJointAttackSlots")]
		[ProtoMember(4, IsRequired = true, Name=@"UnlockedJointAttackSlots", DataFormat = DataFormat.TwosComplement)]
		public int UnlockedJointAttackSlots
		{
			get { return _UnlockedJointAttackSlots; }
			set { _UnlockedJointAttackSlots = value; }
		}
		/// <summary>
		/// Required here, so it is written even when false. The IsNull in
		/// AllianceHelpEntryInternalSnapList is optional and is left out when false.
		/// </summary>
		private bool _IsNull;
		[XmlElement(Order = 5, ElementName = @"IsNull")]
		[ProtoMember(5, IsRequired = true, Name=@"IsNull", DataFormat = DataFormat.Default)]
		public bool IsNull
		{
			get { return _IsNull; }
			set { _IsNull = value; }
		}
		/// <summary>
		/// Optional with default 0, so 0 is not written and an absent tag reads back as 0. The 0UL
		/// initializer matches DefaultValue(default(ulong)), which keeps that round trip
		/// consistent.
		/// </summary>
		private ulong _MaxAmountOfTroops = 0UL;
		[XmlElement(Order = 6, ElementName = @"MaxAmountOfTroops")]
		[DefaultValue(default(ulong))]
		[ProtoMember(6, IsRequired = false, Name=@"MaxAmountOfTroops", DataFormat = DataFormat.TwosComplement)]
		public ulong MaxAmountOfTroops
		{
			get { return _MaxAmountOfTroops; }
			set { _MaxAmountOfTroops = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Pairs a TimerId with an AllianceHelpEntry. Both are required tags.
	/// </summary>
	[Serializable, XmlType(TypeName="MyAllianceHelpEntry"), ProtoContract(Name=@"MyAllianceHelpEntry")]
	public class MyAllianceHelpEntry : IExtensible
	{
        public MyAllianceHelpEntry() {}
	
		private TimerId _TimerId;
		[XmlElement(Order = 1, ElementName = @"TimerId")]
		[ProtoMember(1, IsRequired = true, Name=@"TimerId", DataFormat = DataFormat.Default)]
		public TimerId TimerId
		{
			get { return _TimerId; }
			set { _TimerId = value; }
		}
		private AllianceHelpEntry _AllianceHelpEntry;
		[XmlElement(Order = 2, ElementName = @"AllianceHelpEntry")]
		[ProtoMember(2, IsRequired = true, Name=@"AllianceHelpEntry", DataFormat = DataFormat.Default)]
		public AllianceHelpEntry AllianceHelpEntry
		{
			get { return _AllianceHelpEntry; }
			set { _AllianceHelpEntry = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Stored state of one help request: its id, the ids of the helpers, a help cap, the timer it
	/// targets, a building-on-cell, a research, and an Inactive flag.
	/// </summary>
	[Serializable, XmlType(TypeName="AllianceHelpEntryInternalSnap"), ProtoContract(Name=@"AllianceHelpEntryInternalSnap")]
	public class AllianceHelpEntryInternalSnap : IExtensible
	{
        public AllianceHelpEntryInternalSnap() {}
	
		private AllianceHelpId _HelpId;
		[XmlElement(Order = 1, ElementName = @"HelpId")]
		[ProtoMember(1, IsRequired = true, Name=@"HelpId", DataFormat = DataFormat.Default)]
		public AllianceHelpId HelpId
		{
			get { return _HelpId; }
			set { _HelpId = value; }
		}
		/// <summary>
		/// Repeated longs written unpacked, since IsPacked is not set, so each id gets its own tag
		/// and varint. Nothing here rejects duplicate ids.
		/// </summary>
		private System.Collections.Generic.List<long> _Helpers = new System.Collections.Generic.List<long>();
		[XmlElement(Order = 2, ElementName = @"Helpers")]
		[ProtoMember(2, Name=@"Helpers", DataFormat = DataFormat.TwosComplement)]
		public System.Collections.Generic.List<long> Helpers
		{
			get { return _Helpers; }
			set { _Helpers = value; }
		}
		/// <summary>
		/// Nothing in this class keeps Helpers.Count at or below MaxHelps. Any such check has to be
		/// made by whoever fills these fields.
		/// </summary>
		private int _MaxHelps;
		[XmlElement(Order = 3, ElementName = @"MaxHelps")]
		[ProtoMember(3, IsRequired = true, Name=@"MaxHelps", DataFormat = DataFormat.TwosComplement)]
		public int MaxHelps
		{
			get { return _MaxHelps; }
			set { _MaxHelps = value; }
		}
		private TimerId _HelpForTimer;
		[XmlElement(Order = 4, ElementName = @"HelpForTimer")]
		[ProtoMember(4, IsRequired = true, Name=@"HelpForTimer", DataFormat = DataFormat.Default)]
		public TimerId HelpForTimer
		{
			get { return _HelpForTimer; }
			set { _HelpForTimer = value; }
		}
		/// <summary>
		/// Unlike HelpedBuilding and HelpedResearch in HelpReceivedNotification, tags 5 and 6 here
		/// are required rather than optional with a null default.
		/// </summary>
		private BuildingTypeWithCellId _ForBuildingOnCell;
		[XmlElement(Order = 5, ElementName = @"ForBuildingOnCell")]
		[ProtoMember(5, IsRequired = true, Name=@"ForBuildingOnCell", DataFormat = DataFormat.Default)]
		public BuildingTypeWithCellId ForBuildingOnCell
		{
			get { return _ForBuildingOnCell; }
			set { _ForBuildingOnCell = value; }
		}
		private ResearchId _ForResearch;
		[XmlElement(Order = 6, ElementName = @"ForResearch")]
		[ProtoMember(6, IsRequired = true, Name=@"ForResearch", DataFormat = DataFormat.Default)]
		public ResearchId ForResearch
		{
			get { return _ForResearch; }
			set { _ForResearch = value; }
		}
		/// <summary>
		/// Required bool, so false is still sent on the wire.
		/// </summary>
		private bool _Inactive;
		[XmlElement(Order = 7, ElementName = @"Inactive")]
		[ProtoMember(7, IsRequired = true, Name=@"Inactive", DataFormat = DataFormat.Default)]
		public bool Inactive
		{
			get { return _Inactive; }
			set { _Inactive = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// List of help snapshots plus an optional IsNull flag.
	/// </summary>
	[Serializable, XmlType(TypeName="AllianceHelpEntryInternalSnapList"), ProtoContract(Name=@"AllianceHelpEntryInternalSnapList")]
	public class AllianceHelpEntryInternalSnapList : IExtensible
	{
        public AllianceHelpEntryInternalSnapList() {}
	
		/// <summary>
		/// Starts empty and is filled in place during deserialization. Assigning null through the
		/// setter removes that guarantee.
		/// </summary>
		private System.Collections.Generic.List<AllianceHelpEntryInternalSnap> _List = new System.Collections.Generic.List<AllianceHelpEntryInternalSnap>();
		[XmlElement(Order = 1, ElementName = @"List")]
		[ProtoMember(1, Name=@"List", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<AllianceHelpEntryInternalSnap> List
		{
			get { return _List; }
			set { _List = value; }
		}
		/// <summary>
		/// Optional with default false, so only true is written, and a missing tag 2 reads as
		/// false.
		/// </summary>
		private bool _IsNull = false;
		[XmlElement(Order = 2, ElementName = @"IsNull")]
		[DefaultValue(false)]
		[ProtoMember(2, IsRequired = false, Name=@"IsNull", DataFormat = DataFormat.Default)]
		public bool IsNull
		{
			get { return _IsNull; }
			set { _IsNull = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Sent when a help arrives: the helper's name, the help id, and optional research or building
	/// targets.
	/// </summary>
	[Serializable, XmlType(TypeName="HelpReceivedNotification"), ProtoContract(Name=@"HelpReceivedNotification")]
	public class HelpReceivedNotification : IExtensible
	{
        public HelpReceivedNotification() {}
	
		/// <summary>
		/// Required string. Protobuf carries strings as UTF-8.
		/// </summary>
		private string _HelperName;
		[XmlElement(Order = 1, ElementName = @"HelperName")]
		[ProtoMember(1, IsRequired = true, Name=@"HelperName", DataFormat = DataFormat.Default)]
		public string HelperName
		{
			get { return _HelperName; }
			set { _HelperName = value; }
		}
		private AllianceHelpId _HelpId;
		[XmlElement(Order = 2, ElementName = @"HelpId")]
		[ProtoMember(2, IsRequired = true, Name=@"HelpId", DataFormat = DataFormat.Default)]
		public AllianceHelpId HelpId
		{
			get { return _HelpId; }
			set { _HelpId = value; }
		}
		/// <summary>
		/// Optional with a null default, so null is not written and an absent tag 3 leaves null.
		/// Nothing here stops both targets from being set, or both from being left null.
		/// </summary>
		private ResearchId _HelpedResearch = null;
		[XmlElement(Order = 3, ElementName = @"HelpedResearch")]
		[DefaultValue(null)]
		[ProtoMember(3, IsRequired = false, Name=@"HelpedResearch", DataFormat = DataFormat.Default)]
		public ResearchId HelpedResearch
		{
			get { return _HelpedResearch; }
			set { _HelpedResearch = value; }
		}
		/// <summary>
		/// Same optional, null-default handling as HelpedResearch, under tag 4.
		/// </summary>
		private BuildingTypeWithCellId _HelpedBuilding = null;
		[XmlElement(Order = 4, ElementName = @"HelpedBuilding")]
		[DefaultValue(null)]
		[ProtoMember(4, IsRequired = false, Name=@"HelpedBuilding", DataFormat = DataFormat.Default)]
		public BuildingTypeWithCellId HelpedBuilding
		{
			get { return _HelpedBuilding; }
			set { _HelpedBuilding = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// List of MyAllianceHelpEntry items sent as repeated tag 1. It starts as an empty list.
	/// </summary>
	[Serializable, XmlType(TypeName="MyAllianceHelpList"), ProtoContract(Name=@"MyAllianceHelpList")]
	public class MyAllianceHelpList : IExtensible
	{
        public MyAllianceHelpList() {}
	
		private System.Collections.Generic.List<MyAllianceHelpEntry> _AllianceHelps = new System.Collections.Generic.List<MyAllianceHelpEntry>();
		[XmlElement(Order = 1, ElementName = @"AllianceHelps")]
		[ProtoMember(1, Name=@"AllianceHelps", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<MyAllianceHelpEntry> AllianceHelps
		{
			get { return _AllianceHelps; }
			set { _AllianceHelps = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// List of AllianceHelpEntry requests under repeated tag 1, created empty.
	/// </summary>
	[Serializable, XmlType(TypeName="AllianceHelpsList"), ProtoContract(Name=@"AllianceHelpsList")]
	public class AllianceHelpsList : IExtensible
	{
        public AllianceHelpsList() {}
	
		private System.Collections.Generic.List<AllianceHelpEntry> _HelpRequests = new System.Collections.Generic.List<AllianceHelpEntry>();
		[XmlElement(Order = 1, ElementName = @"HelpRequests")]
		[ProtoMember(1, Name=@"HelpRequests", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<AllianceHelpEntry> HelpRequests
		{
			get { return _HelpRequests; }
			set { _HelpRequests = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries a single required int. A value of zero is still written.
	/// </summary>
	[Serializable, XmlType(TypeName="NumberOfAllianceHelpChangedNotification"), ProtoContract(Name=@"NumberOfAllianceHelpChangedNotification")]
	public class NumberOfAllianceHelpChangedNotification : IExtensible
	{
        public NumberOfAllianceHelpChangedNotification() {}
	
		private int _AmountOfAvailableHelps;
		[XmlElement(Order = 1, ElementName = @"AmountOfAvailableHelps")]
		[ProtoMember(1, IsRequired = true, Name=@"AmountOfAvailableHelps", DataFormat = DataFormat.TwosComplement)]
		public int AmountOfAvailableHelps
		{
			get { return _AmountOfAvailableHelps; }
			set { _AmountOfAvailableHelps = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Has no fields, so on the wire it is zero bytes plus any extension fields. The event is
	/// carried by the message type alone.
	/// </summary>
	[Serializable, XmlType(TypeName="MyAllianceInfoUpdatedNotification"), ProtoContract(Name=@"MyAllianceInfoUpdatedNotification")]
	public class MyAllianceInfoUpdatedNotification : IExtensible
	{
        public MyAllianceInfoUpdatedNotification() {}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Another message with no fields. Receiving it is the whole signal.
	/// </summary>
	[Serializable, XmlType(TypeName="AllianceMessageWallChangedNotification"), ProtoContract(Name=@"AllianceMessageWallChangedNotification")]
	public class AllianceMessageWallChangedNotification : IExtensible
	{
        public AllianceMessageWallChangedNotification() {}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Subject and body of a message addressed to all members. Both are required strings, and this
	/// class sets no length limit.
	/// </summary>
	[Serializable, XmlType(TypeName="AllianceMessageToAllMembers"), ProtoContract(Name=@"AllianceMessageToAllMembers")]
	public class AllianceMessageToAllMembers : IExtensible
	{
        public AllianceMessageToAllMembers() {}
	
		private string _MessageSubject;
		[XmlElement(Order = 1, ElementName = @"MessageSubject")]
		[ProtoMember(1, IsRequired = true, Name=@"MessageSubject", DataFormat = DataFormat.Default)]
		public string MessageSubject
		{
			get { return _MessageSubject; }
			set { _MessageSubject = value; }
		}
		private string _MessageBody;
		[XmlElement(Order = 2, ElementName = @"MessageBody")]
		[ProtoMember(2, IsRequired = true, Name=@"MessageBody", DataFormat = DataFormat.Default)]
		public string MessageBody
		{
			get { return _MessageBody; }
			set { _MessageBody = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Incoming and outgoing invite counts. Both are required ints using TwosComplement varints.
	/// </summary>
	[Serializable, XmlType(TypeName="AmountOfAllianceInvitesChangedNotification"), ProtoContract(Name=@"AmountOfAllianceInvitesChangedNotification")]
	public class AmountOfAllianceInvitesChangedNotification : IExtensible
	{
        public AmountOfAllianceInvitesChangedNotification() {}
	
		private int _Incoming;
		[XmlElement(Order = 1, ElementName = @"Incoming")]
		[ProtoMember(1, IsRequired = true, Name=@"Incoming", DataFormat = DataFormat.TwosComplement)]
		public int Incoming
		{
			get { return _Incoming; }
			set { _Incoming = value; }
		}
		private int _Outgoing;
		[XmlElement(Order = 2, ElementName = @"Outgoing")]
		[ProtoMember(2, IsRequired = true, Name=@"Outgoing", DataFormat = DataFormat.TwosComplement)]
		public int Outgoing
		{
			get { return _Outgoing; }
			set { _Outgoing = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Links a role code to a list of allowed action codes. Both are raw ints that this class does
	/// not range-check.
	/// </summary>
	[Serializable, XmlType(TypeName="AllianceRolePermissions"), ProtoContract(Name=@"AllianceRolePermissions")]
	public class AllianceRolePermissions : IExtensible
	{
        public AllianceRolePermissions() {}
	
		private int _MemberRole;
		[XmlElement(Order = 1, ElementName = @"MemberRole")]
		[ProtoMember(1, IsRequired = true, Name=@"MemberRole", DataFormat = DataFormat.TwosComplement)]
		public int MemberRole
		{
			get { return _MemberRole; }
			set { _MemberRole = value; }
		}
		/// <summary>
		/// Repeated ints written unpacked, one tag per entry. Duplicates and order are kept exactly
		/// as they are set.
		/// </summary>
		private System.Collections.Generic.List<int> _AllowedAction = new System.Collections.Generic.List<int>();
		[XmlElement(Order = 2, ElementName = @"AllowedAction")]
		[ProtoMember(2, Name=@"AllowedAction", DataFormat = DataFormat.TwosComplement)]
		public System.Collections.Generic.List<int> AllowedAction
		{
			get { return _AllowedAction; }
			set { _AllowedAction = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// List of per-role permission entries under repeated tag 1, created empty so an absent list
	/// reads back as empty.
	/// </summary>
	[Serializable, XmlType(TypeName="AllianceRolePermissionsList"), ProtoContract(Name=@"AllianceRolePermissionsList")]
	public class AllianceRolePermissionsList : IExtensible
	{
        public AllianceRolePermissionsList() {}
	
		private System.Collections.Generic.List<AllianceRolePermissions> _List = new System.Collections.Generic.List<AllianceRolePermissions>();
		[XmlElement(Order = 1, ElementName = @"List")]
		[ProtoMember(1, Name=@"List", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<AllianceRolePermissions> List
		{
			get { return _List; }
			set { _List = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Four counters sent together. Each is required, so zeros still go on the wire, and a negative
	/// count would take ten bytes.
	/// </summary>
	[Serializable, XmlType(TypeName="AllianceNumberTips"), ProtoContract(Name=@"AllianceNumberTips")]
	public class AllianceNumberTips : IExtensible
	{
        public AllianceNumberTips() {}
	
		private int _NumberOfAllianceHelps;
		[XmlElement(Order = 1, ElementName = @"NumberOfAllianceHelps")]
		[ProtoMember(1, IsRequired = true, Name=@"NumberOfAllianceHelps", DataFormat = DataFormat.TwosComplement)]
		public int NumberOfAllianceHelps
		{
			get { return _NumberOfAllianceHelps; }
			set { _NumberOfAllianceHelps = value; }
		}
		private int _NumberOfActiveJointAttacks;
		[XmlElement(Order = 2, ElementName = @"NumberOfActiveJointAttacks")]
		[ProtoMember(2, IsRequired = true, Name=@"NumberOfActiveJointAttacks", DataFormat = DataFormat.TwosComplement)]
		public int NumberOfActiveJointAttacks
		{
			get { return _NumberOfActiveJointAttacks; }
			set { _NumberOfActiveJointAttacks = value; }
		}
		private int _NumberOfIncomingSubmissions;
		[XmlElement(Order = 3, ElementName = @"NumberOfIncomingSubmissions")]
		[ProtoMember(3, IsRequired = true, Name=@"NumberOfIncomingSubmissions", DataFormat = DataFormat.TwosComplement)]
		public int NumberOfIncomingSubmissions
		{
			get { return _NumberOfIncomingSubmissions; }
			set { _NumberOfIncomingSubmissions = value; }
		}
		private int _NumberOfOutgoingInvites;
		[XmlElement(Order = 4, ElementName = @"NumberOfOutgoingInvites")]
		[ProtoMember(4, IsRequired = true, Name=@"NumberOfOutgoingInvites", DataFormat = DataFormat.TwosComplement)]
		public int NumberOfOutgoingInvites
		{
			get { return _NumberOfOutgoingInvites; }
			set { _NumberOfOutgoingInvites = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
