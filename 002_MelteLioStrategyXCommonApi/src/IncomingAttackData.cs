/*
 * Carries incoming attack reports as protobuf-net and XmlSerializer contracts. IncomingAttackData
 * ties one incoming MarchId to its SharedTimerInfo timing, a UserInfoCropped under AttackerInfo
 * and an integer march kind, and all four are required. IncomingAttacksList carries any number of
 * these reports under repeated tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract(Name = @"IncomingAttackData")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"IncomingAttackData")]
	[Serializable]
	public partial class IncomingAttackData : IExtensible
	{
		private MarchId _IncomingMarchId;

		[ProtoMember(1, IsRequired = true, Name=@"IncomingMarchId", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"IncomingMarchId", Order = 1)]
		public MarchId IncomingMarchId
		{
			get { return _IncomingMarchId; }
			set { _IncomingMarchId = value; }
		}

		private SharedTimerInfo _IncomingMarchTiming;
		[ProtoMember(2, IsRequired = true, Name=@"IncomingMarchTiming", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"IncomingMarchTiming", Order = 2)]
		public SharedTimerInfo IncomingMarchTiming
		{
			get { return _IncomingMarchTiming; }
			set { _IncomingMarchTiming = value; }
		}

		/// <summary>
		/// Required with no initializer, so a new IncomingAttackData holds null here until it is
		/// assigned.
		/// </summary>
		private UserInfoCropped _AttackerInfo;
		[ProtoMember(3, IsRequired = true, Name=@"AttackerInfo", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"AttackerInfo", Order = 3)]
		public UserInfoCropped AttackerInfo
		{
			get { return _AttackerInfo; }
			set { _AttackerInfo = value; }
		}

		/// <summary>
		/// Stored as a bare int, so no set of allowed values is enforced here. TwosComplement
		/// writes it as a varint, which takes one byte for 0 to 127 and ten bytes for any negative
		/// value.
		/// </summary>
		private int _MarchKind;
		[ProtoMember(4, IsRequired = true, Name=@"MarchKind", DataFormat = DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"MarchKind", Order = 4)]
		public int MarchKind
		{
			get { return _MarchKind; }
			set { _MarchKind = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name=@"IncomingAttacksList")]
	[global::System.Xml.Serialization.XmlType(TypeName = @"IncomingAttacksList")]
	public partial class IncomingAttacksList : IExtensible
	{
		/// <summary>
		/// Each report is a separate entry under tag 1, and duplicates are kept. An empty list
		/// writes no bytes and reads back as the initialized empty list.
		/// </summary>
		private System.Collections.Generic.List<IncomingAttackData> _IncomingAttacks = new global::System.Collections.Generic.List<IncomingAttackData>();
		[ProtoMember(1, Name=@"IncomingAttacks", DataFormat = DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"IncomingAttacks", Order = 1)]
		public System.Collections.Generic.List<IncomingAttackData> IncomingAttacks
		{
			get { return _IncomingAttacks; }
			set { _IncomingAttacks = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
