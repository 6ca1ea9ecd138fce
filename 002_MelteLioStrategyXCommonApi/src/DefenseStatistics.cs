/*
 * Keeps running defense counters that protobuf-net and XmlSerializer both read and write, in the
 * same field order. IncreaseValues records one defense at a time, and ApplyIncrementalSnapshot
 * adds another instance's totals in bulk.
 */
namespace MelteLio.StrategyX.Common.Api
{
	using System;
	using System.Xml.Serialization;
	using ProtoBuf;

	[Serializable, ProtoContract(Name=@"DefenseStatistics")]
	[XmlType(TypeName = "DefenseStatistics")]
	public class DefenseStatistics : IExtensible
	{
		private int _TotalDefenses;
		[ProtoMember(1, IsRequired = true, Name=@"TotalDefenses", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("TotalDefenses", Order = 1)]
		public int TotalDefenses
		{
			get { return _TotalDefenses; }
			set { _TotalDefenses = value; }
		}
		private int _SuccessfullDefenses;
		[ProtoMember(2, IsRequired = true, Name=@"SuccessfullDefenses", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("SuccessfullDefenses", Order = 2)]
		public int SuccessfullDefenses
		{
			get { return _SuccessfullDefenses; }
			set { _SuccessfullDefenses = value; }
		}
		private int _FailedDefenses;
		[ProtoMember(3, IsRequired = true, Name=@"FailedDefenses", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("FailedDefenses", Order = 3)]
		public int FailedDefenses
		{
			get { return _FailedDefenses; }
			set { _FailedDefenses = value; }
		}
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        { 
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }


        /// <summary>
        /// Adds each of the snapshot's three counters to the matching counter here, so the order of
        /// the additions does not matter. The snapshot is dereferenced without a null check.
        /// </summary>
        public void ApplyIncrementalSnapshot(DefenseStatistics snapshot)
        {
            TotalDefenses += snapshot._TotalDefenses;
            SuccessfullDefenses += snapshot._SuccessfullDefenses;
            FailedDefenses += snapshot._FailedDefenses;
        }

        /// <summary>
        /// The flag is inverted compared with attacks: defeated = true counts a failed defense, and
        /// false counts a successful one. Calls with true, false, false give Total 3, successful 2,
        /// failed 1.
        /// </summary>
        public void IncreaseValues(bool defeated)
        {
            TotalDefenses++;
            if (defeated) FailedDefenses++;
            else SuccessfullDefenses++;
        }
	}
	
}
