/*
 * Holds material definitions as protobuf-net and XmlSerializer contracts. MaterialDescriptorList
 * carries MaterialDescriptor entries. Each descriptor has a required identifier, a required
 * maximum level and a repeated list of MaterialLevelDescriptor entries. Each of those entries maps
 * a level number to its own required string identifier.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract(Name = @"MaterialDescriptor")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"MaterialDescriptor")]
	[Serializable]
	public partial class MaterialDescriptor : IExtensible
	{
		private string _CroppedId;
		[ProtoMember(1, IsRequired = true, Name=@"CroppedId", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"CroppedId", Order = 1)]
		public string CroppedId
		{
			get { return _CroppedId; }
			set { _CroppedId = value; }
		}

		/// <summary>
		/// MaxLevel and the Levels list are separate fields, and nothing here checks one against
		/// the other. A descriptor with MaxLevel 5 can carry three, five or no Levels entries.
		/// </summary>
		private int _MaxLevel;
		[ProtoMember(2, IsRequired = true, Name=@"MaxLevel", DataFormat = DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"MaxLevel", Order = 2)]
		public int MaxLevel
		{
			get { return _MaxLevel; }
			set { _MaxLevel = value; }
		}

		/// <summary>
		/// Levels keep the order in which they arrive. A reader adds each tag 3 entry to the
		/// initialized empty list and applies no sorting by level number and no uniqueness check.
		/// </summary>
		private System.Collections.Generic.List<MaterialLevelDescriptor> _Levels = new global::System.Collections.Generic.List<MaterialLevelDescriptor>();
		[ProtoMember(3, Name=@"Levels", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"Levels", Order = 3)]
		public System.Collections.Generic.List<MaterialLevelDescriptor> Levels
		{
			get { return _Levels; }
			set { _Levels = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[ProtoContract(Name = @"MaterialLevelDescriptor")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"MaterialLevelDescriptor")]
	[Serializable]
	public partial class MaterialLevelDescriptor : IExtensible
	{
		/// <summary>
		/// Varint level. A Level of 0 is still written because the field is required, and a
		/// negative level takes ten bytes.
		/// </summary>
		private int _Level;
		[ProtoMember(1, IsRequired = true, Name=@"Level", DataFormat = DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"Level", Order = 1)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; }
		}

		private string _Id;
		[ProtoMember(2, IsRequired = true, Name=@"Id", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"Id", Order = 2)]
		public string Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name=@"MaterialDescriptorList")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"MaterialDescriptorList")]
	public partial class MaterialDescriptorList : IExtensible
	{
		/// <summary>
		/// Repeated tag 1. An empty list sends nothing, and a reader gets the initialized empty
		/// list back.
		/// </summary>
		private System.Collections.Generic.List<MaterialDescriptor> _MaterialDescriptors = new global::System.Collections.Generic.List<MaterialDescriptor>();
		[ProtoMember(1, Name=@"MaterialDescriptors", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"MaterialDescriptors", Order = 1)]
		public System.Collections.Generic.List<MaterialDescriptor> MaterialDescriptors
		{
			get { return _MaterialDescriptors; }
			set { _MaterialDescriptors = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
