/*
 * Holds gem fusion data as protobuf-net and XmlSerializer contracts. GemLevelDescriptor gives one
 * gem level its boosts, its fuse time and its silver and gold prices. GemDescriptorsList carries
 * GemDescriptor entries under repeated tag 1. The tags in GemLevelDescriptor do not follow the
 * declaration order, and each XmlElement Order copies its protobuf tag. As a result, both formats
 * emit Level, FuseTime, Boosts, GemId, FusePriceInGold and FusePriceInSilver, in that order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract(Name = @"GemLevelDescriptor")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"GemLevelDescriptor")]
	[Serializable]
	public partial class GemLevelDescriptor : IExtensible
	{
		/// <summary>
		/// This is tag 4, not 1. Renumbering any of the six tags here changes the wire format and
		/// the XML element order together.
		/// </summary>
		private string _GemId;
		[ProtoMember(4, IsRequired = true, Name=@"GemId", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"GemId", Order = 4)]
		public string GemId
		{
			get { return _GemId; }
			set { _GemId = value; }
		}

		private int _Level;
		[ProtoMember(1, IsRequired = true, Name=@"Level", DataFormat = DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"Level", Order = 1)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; }
		}

		private System.Collections.Generic.List<SimpleBoostValue> _Boosts = new global::System.Collections.Generic.List<SimpleBoostValue>();
		[ProtoMember(3, Name=@"Boosts", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"Boosts", Order = 3)]
		public System.Collections.Generic.List<SimpleBoostValue> Boosts
		{
			get { return _Boosts; }
			set { _Boosts = value; }
		}

		/// <summary>
		/// Unsigned varint, written even when zero because it is required. A fuse time of 200
		/// encodes as 0xC8 0x01.
		/// </summary>
		private ulong _FuseTime;
		[ProtoMember(2, IsRequired = true, Name=@"FuseTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"FuseTime", Order = 2)]
		public ulong FuseTime
		{
			get { return _FuseTime; }
			set { _FuseTime = value; }
		}

		/// <summary>
		/// Silver uses tag 6 and gold uses tag 5, so gold comes first on the wire and in XML even
		/// though it is declared second.
		/// </summary>
		private ulong _FusePriceInSilver;
		[ProtoMember(6, IsRequired = true, Name=@"FusePriceInSilver", DataFormat = DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"FusePriceInSilver", Order = 6)]
		public ulong FusePriceInSilver
		{
			get { return _FusePriceInSilver; }
			set { _FusePriceInSilver = value; }
		}

		private ulong _FusePriceInGold;
		[ProtoMember(5, IsRequired = true, Name=@"FusePriceInGold", DataFormat = DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"FusePriceInGold", Order = 5)]
		public ulong FusePriceInGold
		{
			get { return _FusePriceInGold; }
			set { _FusePriceInGold = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name=@"GemDescriptorsList")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"GemDescriptorsList")]
	public partial class GemDescriptorsList : IExtensible
	{
		/// <summary>
		/// The element type is GemDescriptor, not the GemLevelDescriptor declared above. An empty
		/// list writes nothing and reads back as the initialized empty list.
		/// </summary>
		private System.Collections.Generic.List<GemDescriptor> _Descriptors = new global::System.Collections.Generic.List<GemDescriptor>();

		[ProtoMember(1, Name=@"Descriptors", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"Descriptors", Order = 1)]
		public System.Collections.Generic.List<GemDescriptor> Descriptors
		{
			get { return _Descriptors; }
			set { _Descriptors = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
