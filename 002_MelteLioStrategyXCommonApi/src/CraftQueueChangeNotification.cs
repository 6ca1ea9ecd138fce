/*
 * Defines two protobuf-net and XmlSerializer message contracts: a crafting queue, and the
 * notification that carries it. CraftQueueChangeNotification marks one CraftQueue as required
 * under tag 1 and adds the crafted equipment identifier under tag 2. CraftQueue holds the
 * equipment being crafted, its timer and the two sources it was crafted from. Each type keeps an
 * extension object, so protobuf-net can hold fields it does not know and write them back when the
 * message is serialized again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract(Name = @"CraftQueue")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"CraftQueue")]
	[Serializable]
	public partial class CraftQueue : IExtensible
	{
		/// <summary>
		/// Starts as the empty string and carries DefaultValue(""), so protobuf-net leaves the
		/// field out when it is empty. A reader that finds no tag 1 keeps the empty string, so an
		/// idle queue and a missing field look the same.
		/// </summary>
		private string _CraftingEquipment = "";
		[global::System.ComponentModel.DefaultValue("")]
		[ProtoMember(1, IsRequired = false, Name=@"CraftingEquipment", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"CraftingEquipment", Order = 1)]
		public string CraftingEquipment
		{
			get { return _CraftingEquipment; }
			set { _CraftingEquipment = value; }
		}

		private TimerId _CraftingTimer = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[ProtoMember(2, IsRequired = false, Name=@"CraftingTimer", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"CraftingTimer", Order = 2)]
		public TimerId CraftingTimer
		{
			get { return _CraftingTimer; }
			set { _CraftingTimer = value; }
		}

		/// <summary>
		/// Tags 3 and 4 are both optional and null by default, so the wire can carry neither
		/// source, one or both. Nothing here ties the two together.
		/// </summary>
		private LootBag _CraftedFrom = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[ProtoMember(3, IsRequired = false, Name=@"CraftedFrom", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"CraftedFrom", Order = 3)]
		public LootBag CraftedFrom
		{
			get { return _CraftedFrom; }
			set { _CraftedFrom = value; }
		}

		private EquipmentItem _CraftedFromItem = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[ProtoMember(4, IsRequired = false, Name=@"CraftedFromItem", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"CraftedFromItem", Order = 4)]
		public EquipmentItem CraftedFromItem
		{
			get { return _CraftedFromItem; }
			set { _CraftedFromItem = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name=@"CraftQueueChangeNotification")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"CraftQueueChangeNotification")]
	public partial class CraftQueueChangeNotification : IExtensible
	{
		/// <summary>
		/// IsRequired makes protobuf-net write this member even when it holds a default value.
		/// Unlike the optional string below, it has no DefaultValue and no initializer, so a new
		/// notification holds null here until it is set.
		/// </summary>
		private CraftQueue _Queue;
		[ProtoMember(1, IsRequired = true, Name=@"Queue", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"Queue", Order = 1)]
		public CraftQueue Queue
		{
			get { return _Queue; }
			set { _Queue = value; }
		}

		private string _CraftedEquipment = "";
		[global::System.ComponentModel.DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name=@"CraftedEquipment", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"CraftedEquipment", Order = 2)]
		public string CraftedEquipment
		{
			get { return _CraftedEquipment; }
			set { _CraftedEquipment = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
