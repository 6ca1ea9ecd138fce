/*
 * Holds per-level equipment data as a single protobuf-net and XmlSerializer contract. It has a
 * required equipment identifier, an optional set-with-level identifier and a repeated list of the
 * SimpleBoostValue entries that the level provides. Unknown fields read from a sender are kept in
 * the extension object and written back.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
	[global::System.Serializable, ProtoContract(Name=@"EquipmentLevelDescriptor")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"EquipmentLevelDescriptor")]
	public partial class EquipmentLevelDescriptor : IExtensible
	{
		private string _EquipmentId;
		[ProtoMember(1, IsRequired = true, Name=@"EquipmentId", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"EquipmentId", Order = 1)]
		public string EquipmentId
		{
			get { return _EquipmentId; }
			set { _EquipmentId = value; }
		}

		/// <summary>
		/// Defaults to the empty string and is then left off the wire, so equipment outside any set
		/// reads back as "", not null.
		/// </summary>
		private string _EquipmentSetWithLevelId = "";
		[global::System.ComponentModel.DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name=@"EquipmentSetWithLevelId", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"EquipmentSetWithLevelId", Order = 2)]
		public string EquipmentSetWithLevelId
		{
			get { return _EquipmentSetWithLevelId; }
			set { _EquipmentSetWithLevelId = value; }
		}

		/// <summary>
		/// An empty list writes nothing under tag 3, and a reader gets the initialized empty list
		/// back.
		/// </summary>
		private System.Collections.Generic.List<SimpleBoostValue> _ProvidedBoosts = new global::System.Collections.Generic.List<SimpleBoostValue>();
		[ProtoMember(3, Name=@"ProvidedBoosts", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"ProvidedBoosts", Order = 3)]
		public System.Collections.Generic.List<SimpleBoostValue> ProvidedBoosts
		{
			get { return _ProvidedBoosts; }
			set { _ProvidedBoosts = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
