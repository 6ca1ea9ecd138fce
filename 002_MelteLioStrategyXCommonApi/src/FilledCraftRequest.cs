/*
 * Request and identifier contracts for crafting, for protobuf-net and XmlSerializer.
 * FilledCraftRequest names the equipment descriptor to craft and lists the ingredient strings
 * chosen for it. It can also carry an optional EquipmentItemUid. MaterialId wraps a single
 * required string identifier.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract(Name = @"FilledCraftRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"FilledCraftRequest")]
	[Serializable]
	public partial class FilledCraftRequest : IExtensible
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
		/// Repeated strings under tag 2, kept in the order they are sent and with duplicates. A
		/// reader adds each one to the initialized empty list, so a request with no ingredients
		/// reads back as an empty list.
		/// </summary>
		private System.Collections.Generic.List<string> _Ingredients = new global::System.Collections.Generic.List<string>();
		[ProtoMember(2, Name=@"Ingredients", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"Ingredients", Order = 2)]
		public System.Collections.Generic.List<string> Ingredients
		{
			get { return _Ingredients; }
			set { _Ingredients = value; }
		}

		/// <summary>
		/// Optional with DefaultValue(null), so the field is written only when a value is set. A
		/// reader leaves it null when tag 3 is absent.
		/// </summary>
		private EquipmentItemUid _EquipmentItemUid = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[ProtoMember(3, IsRequired = false, Name=@"EquipmentItemUid", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"EquipmentItemUid", Order = 3)]
		public EquipmentItemUid EquipmentItemUid
		{
			get { return _EquipmentItemUid; }
			set { _EquipmentItemUid = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name=@"MaterialId")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"MaterialId")]
	public partial class MaterialId : IExtensible
	{
		/// <summary>
		/// Required tag 1 with no initializer, so a new MaterialId holds null until it is assigned.
		/// </summary>
		private string _Id;
		[ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"Id", Order = 1)]
		public string Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
