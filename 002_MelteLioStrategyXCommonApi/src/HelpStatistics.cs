/*
 * Keeps counts of help asked for and help provided, which protobuf-net and XmlSerializer both read
 * and write. ApplyIncrementalSnapshot adds another instance's counts to these.
 */
namespace MelteLio.StrategyX.Common.Api
{
	using System;
	using System.Xml.Serialization;
	using ProtoBuf;

	[Serializable, ProtoContract(Name=@"HelpStatistics")]
	[XmlType(TypeName = "HelpStatistics")]
	public class HelpStatistics : IExtensible
	{
		private int _AskedHelps;
		[ProtoMember(1, IsRequired = true, Name=@"AskedHelps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("AskedHelps", Order = 1)]
		public int AskedHelps
		{
			get { return _AskedHelps; }
			set { _AskedHelps = value; }
		}
		private int _ProvidedHelps;
		[ProtoMember(2, IsRequired = true, Name=@"ProvidedHelps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("ProvidedHelps", Order = 2)]
		public int ProvidedHelps
		{
			get { return _ProvidedHelps; }
			set { _ProvidedHelps = value; }
		}
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        { 
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }

        public void ApplyIncrementalSnapshot(HelpStatistics snapshot)
        {
            // A null snapshot is ignored and leaves both counters unchanged, unlike the snapshot
            // methods of the other statistics classes here.
            if (snapshot == null) return;
            AskedHelps += snapshot._AskedHelps;
            ProvidedHelps += snapshot._ProvidedHelps;
        }
	}
	
}
