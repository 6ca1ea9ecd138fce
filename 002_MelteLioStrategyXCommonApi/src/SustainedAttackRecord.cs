/*
 * Holds one record made of a KingdomLocation, a long last-refresh value and an int current value.
 * protobuf-net and XmlSerializer both read and write it in the same field order.
 * SustainedAttacksList groups these records.
 */
namespace MelteLio.StrategyX.Common.Api
{
	using System;
	using System.Xml.Serialization;
	using ProtoBuf;

	[Serializable, ProtoContract(Name=@"SustainedAttackRecord")]
	[XmlType(TypeName = "SustainedAttackRecord")]
	public class SustainedAttackRecord : IExtensible
	{
	    /// <summary>
	    /// Stores the three values as given, with no checks.
	    /// </summary>
	    public SustainedAttackRecord(KingdomLocation at, long lastRefresh, int currentValue)
        {
            _At = at;
            _LastRefresh = lastRefresh;
            _CurrentValue = currentValue;
        }

        //For serializer
        public SustainedAttackRecord()
        {
        }
		private KingdomLocation _At;
		[ProtoMember(1, IsRequired = true, Name=@"At", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("At", Order = 1)]
		public KingdomLocation At
		{
			get { return _At; }
			set { _At = value; }
		}
		/// <summary>
		/// LastRefresh is a long whose meaning this class does not fix. Nothing here updates it or
		/// CurrentValue over time, so both change only through the constructor or the setters.
		/// </summary>
		private long _LastRefresh;
		[ProtoMember(2, IsRequired = true, Name=@"LastRefresh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("LastRefresh", Order = 2)]
		public long LastRefresh
		{
			get { return _LastRefresh; }
			set { _LastRefresh = value; }
		}
		private int _CurrentValue;
		[ProtoMember(3, IsRequired = true, Name=@"CurrentValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("CurrentValue", Order = 3)]
		public int CurrentValue
		{
			get { return _CurrentValue; }
			set { _CurrentValue = value; }
		}
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        { 
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
	}
	
}
