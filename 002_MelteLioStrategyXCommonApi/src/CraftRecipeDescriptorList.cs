/*
 * Describes crafting recipes as protobuf-net and XmlSerializer contracts. CraftRecipeDescriptor
 * names the equipment to produce and lists its ingredient identifiers. It also sets the hero
 * level, the silver cost, the craft duration and the instant-craft gold price.
 * CraftRecipeDescriptorList carries any number of these recipes as repeated field 1. Every scalar
 * is required, so it is written even at zero, and the XML element order matches the protobuf tag
 * order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract(Name = @"CraftRecipeDescriptor")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"CraftRecipeDescriptor")]
	[Serializable]
	public partial class CraftRecipeDescriptor : IExtensible
	{
		private string _EquipmentDescriptorCroppedId;
		[ProtoMember(1, IsRequired = true, Name=@"EquipmentDescriptorCroppedId", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"EquipmentDescriptorCroppedId", Order = 1)]
		public string EquipmentDescriptorCroppedId
		{
			get { return _EquipmentDescriptorCroppedId; }
			set { _EquipmentDescriptorCroppedId = value; }
		}

		/// <summary>
		/// A repeated field with no IsRequired. An empty list writes nothing, and a reader starts
		/// from the initialized empty list and adds one entry for each occurrence of tag 2, so
		/// duplicates are kept in order.
		/// </summary>
		private System.Collections.Generic.List<string> _CroppedIngredientIds = new global::System.Collections.Generic.List<string>();
		[ProtoMember(2, Name=@"CroppedIngredientIds", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"CroppedIngredientIds", Order = 2)]
		public System.Collections.Generic.List<string> CroppedIngredientIds
		{
			get { return _CroppedIngredientIds; }
			set { _CroppedIngredientIds = value; }
		}

		private int _HeroLevelRequirement;
		/// <summary>
		/// TwosComplement encodes the int as a plain varint. A level of 30 takes one byte, while a
		/// negative value is sign-extended to 64 bits and takes ten bytes.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name=@"HeroLevelRequirement", DataFormat = DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"HeroLevelRequirement", Order = 3)]
		public int HeroLevelRequirement
		{
			get { return _HeroLevelRequirement; }
			set { _HeroLevelRequirement = value; }
		}

		private long _SilverAmountRequirement;
		[ProtoMember(4, IsRequired = true, Name=@"SilverAmountRequirement", DataFormat = DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"SilverAmountRequirement", Order = 4)]
		public long SilverAmountRequirement
		{
			get { return _SilverAmountRequirement; }
			set { _SilverAmountRequirement = value; }
		}

		/// <summary>
		/// Unsigned varint in seconds, so 3600 encodes as the two bytes 0x90 0x1C. Because the
		/// field is required, a zero duration is still written.
		/// </summary>
		private ulong _CraftTimeInSecs;
		[ProtoMember(5, IsRequired = true, Name=@"CraftTimeInSecs", DataFormat = DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"CraftTimeInSecs", Order = 5)]
		public ulong CraftTimeInSecs
		{
			get { return _CraftTimeInSecs; }
			set { _CraftTimeInSecs = value; }
		}

		private long _InstantCraftGoldPrice;
		[ProtoMember(6, IsRequired = true, Name=@"InstantCraftGoldPrice", DataFormat = DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"InstantCraftGoldPrice", Order = 6)]
		public long InstantCraftGoldPrice
		{
			get { return _InstantCraftGoldPrice; }
			set { _InstantCraftGoldPrice = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name=@"CraftRecipeDescriptorList")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"CraftRecipeDescriptorList")]
	public partial class CraftRecipeDescriptorList : IExtensible
	{
		/// <summary>
		/// Each recipe is a separate length-delimited entry under tag 1. A reader appends them to
		/// the initialized list, so an empty message yields an empty list, not null.
		/// </summary>
		private System.Collections.Generic.List<CraftRecipeDescriptor> _CraftRecipeDescriptors = new global::System.Collections.Generic.List<CraftRecipeDescriptor>();
		[ProtoMember(1, Name=@"CraftRecipeDescriptors", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"CraftRecipeDescriptors", Order = 1)]
		public System.Collections.Generic.List<CraftRecipeDescriptor> CraftRecipeDescriptors
		{
			get { return _CraftRecipeDescriptors; }
			set { _CraftRecipeDescriptors = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
