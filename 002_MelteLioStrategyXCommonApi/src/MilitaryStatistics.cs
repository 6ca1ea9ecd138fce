/*
 * Keeps five military counters as ulong values, which protobuf-net and XmlSerializer both read and
 * write in the same field order. They change through the setters or by adding another instance's
 * totals with ApplyIncrementalSnapshot. This class has no per-event helper.
 */
namespace MelteLio.StrategyX.Common.Api
{
	using System;
	using System.Xml.Serialization;
	using ProtoBuf;

	[Serializable, ProtoContract(Name=@"MilitaryStatistics")]
	[XmlType(TypeName = "MilitaryStatistics")]
	public class MilitaryStatistics : IExtensible
	{
		/// <summary>
		/// Being ulong, these counters can never go negative. Subtracting below zero through a
		/// setter wraps to a huge value in an unchecked context.
		/// </summary>
		private ulong _WarriorsTrained;
		[ProtoMember(1, IsRequired = true, Name=@"WarriorsTrained", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("WarriorsTrained", Order = 1)]
		public ulong WarriorsTrained
		{
			get { return _WarriorsTrained; }
			set { _WarriorsTrained = value; }
		}
		private ulong _WarriorsHealed;
		[ProtoMember(2, IsRequired = true, Name=@"WarriorsHealed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("WarriorsHealed", Order = 2)]
		public ulong WarriorsHealed
		{
			get { return _WarriorsHealed; }
			set { _WarriorsHealed = value; }
		}
		private ulong _BeastsTrained;
		[ProtoMember(3, IsRequired = true, Name=@"BeastsTrained", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("BeastsTrained", Order = 3)]
		public ulong BeastsTrained
		{
			get { return _BeastsTrained; }
			set { _BeastsTrained = value; }
		}
		private ulong _TroopsLost;
		[ProtoMember(4, IsRequired = true, Name=@"TroopsLost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("TroopsLost", Order = 4)]
		public ulong TroopsLost
		{
			get { return _TroopsLost; }
			set { _TroopsLost = value; }
		}
		private ulong _TroopsKilled;
		[ProtoMember(5, IsRequired = true, Name=@"TroopsKilled", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("TroopsKilled", Order = 5)]
		public ulong TroopsKilled
		{
			get { return _TroopsKilled; }
			set { _TroopsKilled = value; }
		}
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        { 
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }

        /// <summary>
        /// Adds all five of the snapshot's counters to the matching ones here, so the order of the
        /// additions does not matter. The snapshot is dereferenced without a null check. With
        /// TroopsLost at 10 and the snapshot's TroopsLost at 4, the result is 14.
        /// </summary>
        public void ApplyIncrementalSnapshot(MilitaryStatistics snapshot)
        {
            TroopsLost += snapshot._TroopsLost;
            BeastsTrained += snapshot._BeastsTrained;
            TroopsKilled += snapshot._TroopsKilled;
            WarriorsHealed += snapshot._WarriorsHealed;
            WarriorsTrained += snapshot._WarriorsTrained;
        }
	}
	
}
