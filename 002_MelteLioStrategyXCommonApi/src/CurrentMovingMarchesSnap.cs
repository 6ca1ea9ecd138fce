/*
 * Holds a snapshot of the marches that are currently moving, as protobuf-net and XmlSerializer
 * contracts. CurrentMovingMarchesSnap carries a repeated list of MovingMarchTuple entries. Each
 * entry pairs a MarchId with its MarchVisualData, and both are marked required.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract(Name = @"MovingMarchTuple")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"MovingMarchTuple")]
	[Serializable]
	public partial class MovingMarchTuple : IExtensible
	{
		/// <summary>
		/// Required tag 1 with no initializer, so a new tuple holds null until it is set.
		/// </summary>
		private MarchId _Id;

		[ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"Id", Order = 1)]
		public MarchId Id
		{
			get { return _Id; }
			set { _Id = value; }
		}

		private MarchVisualData _Data;

		[ProtoMember(2, IsRequired = true, Name=@"Data", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"Data", Order = 2)]
		public MarchVisualData Data
		{
			get { return _Data; }
			set { _Data = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name=@"CurrentMovingMarchesSnap")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"CurrentMovingMarchesSnap")]
	public partial class CurrentMovingMarchesSnap : IExtensible
	{
		/// <summary>
		/// Repeated tag 1. An empty snapshot sends no bytes for this field, and a reader gets the
		/// initialized empty list. Nothing here stops two entries from carrying the same MarchId.
		/// </summary>
		private System.Collections.Generic.List<MovingMarchTuple> _List = new global::System.Collections.Generic.List<MovingMarchTuple>();

		[ProtoMember(1, Name=@"List", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"List", Order = 1)]
		public System.Collections.Generic.List<MovingMarchTuple> List
		{
			get { return _List; }
			set { _List = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
