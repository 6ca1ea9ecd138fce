/*
 * Keeps running attack counters that protobuf-net and XmlSerializer both read and write, using the
 * same field order in each format. The counters grow in two ways: IncreaseValues adds one event at
 * a time, and ApplyIncrementalSnapshot adds another instance's totals in bulk.
 */
namespace MelteLio.StrategyX.Common.Api
{
	using System;
	using System.Xml.Serialization;
	using ProtoBuf;

	[Serializable, ProtoContract(Name=@"AttackStatistics")]
	[XmlType(TypeName = "AttackStatistics")]
	public class AttackStatistics : IExtensible
	{
		private int _TotalAttacks;
		[ProtoMember(1, IsRequired = true, Name=@"TotalAttacks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("TotalAttacks", Order = 1)]
		public int TotalAttacks
		{
			get { return _TotalAttacks; }
			set { _TotalAttacks = value; }
		}
		private int _SuccessfullAttacks;
		[ProtoMember(2, IsRequired = true, Name=@"SuccessfullAttacks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("SuccessfullAttacks", Order = 2)]
		public int SuccessfullAttacks
		{
			get { return _SuccessfullAttacks; }
			set { _SuccessfullAttacks = value; }
		}
		private int _FailedAttacks;
		[ProtoMember(3, IsRequired = true, Name=@"FailedAttacks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("FailedAttacks", Order = 3)]
		public int FailedAttacks
		{
			get { return _FailedAttacks; }
			set { _FailedAttacks = value; }
		}
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        { 
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }

        /// <summary>
        /// Adds each of the snapshot's three counters to this instance. Applying the same snapshot
        /// twice counts it twice. The snapshot is dereferenced without a null check. With this =
        /// 5/3/2 and snapshot = 2/1/1, the result is 7/4/3.
        /// </summary>
        public void ApplyIncrementalSnapshot(AttackStatistics snapshot)
        {
            TotalAttacks += snapshot._TotalAttacks;
            FailedAttacks += snapshot._FailedAttacks;
            SuccessfullAttacks += snapshot._SuccessfullAttacks;
        }

        /// <summary>
        /// Total always rises by one, and exactly one of the success or failure counters rises with
        /// it. For example, calls with true, false, true give Total 3, successes 2, failures 1, so
        /// Total equals their sum.
        /// </summary>
        public void IncreaseValues(bool success)
        {
            TotalAttacks++;
            if (success) SuccessfullAttacks++;
            else FailedAttacks++;
        }

	}
	
}
