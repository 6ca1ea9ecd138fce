/*
 * Holds gem fusion queue state and its change notification, as protobuf-net and XmlSerializer
 * contracts. GemFuseQueueChangeNotification marks its GemFuseQueue as required under tag 1 and can
 * add the fused gem identifier under tag 2. The queue holds the gem in fusion and its TimerId, and
 * both of these are optional.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract(Name = @"GemFuseQueue")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"GemFuseQueue")]
	[Serializable]
	public partial class GemFuseQueue : IExtensible
	{
		/// <summary>
		/// The empty string is the default and is not written. A reader therefore sees "" both when
		/// no gem is in fusion and when the field is missing.
		/// </summary>
		private string _GemInFuse = "";
		[global::System.ComponentModel.DefaultValue("")]
		[ProtoMember(1, IsRequired = false, Name=@"GemInFuse", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"GemInFuse", Order = 1)]
		public string GemInFuse
		{
			get { return _GemInFuse; }
			set { _GemInFuse = value; }
		}

		/// <summary>
		/// Null by default and left off the wire when null. The gem string and the timer are
		/// independent, so either one can be set without the other.
		/// </summary>
		private TimerId _TimerId = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[ProtoMember(2, IsRequired = false, Name=@"TimerId", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"TimerId", Order = 2)]
		public TimerId TimerId
		{
			get { return _TimerId; }
			set { _TimerId = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name=@"GemFuseQueueChangeNotification")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"GemFuseQueueChangeNotification")]
	public partial class GemFuseQueueChangeNotification : IExtensible
	{
		private GemFuseQueue _Queue;
		[ProtoMember(1, IsRequired = true, Name=@"Queue", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"Queue", Order = 1)]
		public GemFuseQueue Queue
		{
			get { return _Queue; }
			set { _Queue = value; }
		}

		private string _FusedGem = "";
		[global::System.ComponentModel.DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name=@"FusedGem", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"FusedGem", Order = 2)]
		public string FusedGem
		{
			get { return _FusedGem; }
			set { _FusedGem = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
