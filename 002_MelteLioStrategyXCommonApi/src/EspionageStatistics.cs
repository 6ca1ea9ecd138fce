/*
 * Keeps espionage counters that protobuf-net and XmlSerializer both read and write, in the same
 * field order. This class has no single-event helper, so values change only through the setters or
 * by adding another instance's totals with ApplyIncrementalSnapshot.
 */
namespace MelteLio.StrategyX.Common.Api
{
	using System;
	using System.Xml.Serialization;
	using ProtoBuf;

	[Serializable, ProtoContract(Name=@"EspionageStatistics")]
	[XmlType(TypeName = "EspionageStatistics")]
	public class EspionageStatistics : IExtensible
	{
		private int _TotalEspionages;
		[ProtoMember(1, IsRequired = true, Name=@"TotalEspionages", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("TotalEspionages", Order = 1)]
		public int TotalEspionages
		{
			get { return _TotalEspionages; }
			set { _TotalEspionages = value; }
		}
		private int _SuccessfullEspionages;
		[ProtoMember(2, IsRequired = true, Name=@"SuccessfullEspionages", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("SuccessfullEspionages", Order = 2)]
		public int SuccessfullEspionages
		{
			get { return _SuccessfullEspionages; }
			set { _SuccessfullEspionages = value; }
		}
		private int _FailedEspionages;
		[ProtoMember(3, IsRequired = true, Name=@"FailedEspionages", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("FailedEspionages", Order = 3)]
		public int FailedEspionages
		{
			get { return _FailedEspionages; }
			set { _FailedEspionages = value; }
		}
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        { 
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }

        /// <summary>
        /// Adds each of the snapshot's three counters to this instance. Nothing checks that Total
        /// equals successes plus failures. The snapshot is dereferenced without a null check.
        /// </summary>
        public void ApplyIncrementalSnapshot(EspionageStatistics snapshot)
        {
            TotalEspionages += snapshot._TotalEspionages;
            FailedEspionages += snapshot._FailedEspionages;
            SuccessfullEspionages += snapshot._SuccessfullEspionages;
        }
	}
	
}
