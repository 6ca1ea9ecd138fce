/*
 * Holds the settings of one special offer as a serializable record: a key, a price tier, a
 * multiplier, a lifetime value, two string fields named as follow-up offers, and two pause values.
 * The outcome of a purchase (bought or not bought) selects which follow-up and pause apply. Every
 * field is marked required for protobuf-net, and XmlSerializer uses the same order. This class
 * holds data only, and nothing here reads or acts on the values.
 */
namespace MelteLio.StrategyX.Common.Api
{
	using System;
	using System.Xml.Serialization;
	using ProtoBuf;

	[Serializable, ProtoContract(Name=@"SpecialOfferDescriptor")]
	[XmlType(TypeName = "SpecialOfferDescriptor")]
	public class SpecialOfferDescriptor : IExtensible
	{
        /// <summary>
        /// The parameters come in a different order from the serialized fields. Price comes before
        /// multiplier, and multiplier comes before hoursLive. Positional callers must follow this
        /// signature, not the field numbers. The values are stored as given with no checks, so null
        /// strings or negative numbers pass through.
        /// </summary>
        public SpecialOfferDescriptor(string key, PriceTier price, int multiplier, int hoursLive, string nextIfPurchased, string nextIfNotPuchased, int pauseAfterPurchased, int pauseIfNotPurchased)
        {
            _Key = key;
            _Multiplier = multiplier;
            _PriceTier = price;
            _HoursAlive = hoursLive;
            _NextIfPurchased = nextIfPurchased;
            _NextIfNotPurchased = nextIfNotPuchased;
            _PauseIfPurchased = pauseAfterPurchased;
            _PauseIfNotPurchased = pauseIfNotPurchased;
        }

        //For serializer
        public SpecialOfferDescriptor()
        {
            
        }
		/// <summary>
		/// Key and the two follow-up fields are the same kind of value, plain strings. This class
		/// does nothing to check that a follow-up names an existing offer.
		/// </summary>
		private string _Key;
		[ProtoMember(1, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("Key", Order = 1)]
		public string Key
		{
			get { return _Key; }
			set { _Key = value; }
		}
		private PriceTier _PriceTier;
		[ProtoMember(2, IsRequired = true, Name=@"PriceTier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("PriceTier", Order = 2)]
		public PriceTier PriceTier
		{
			get { return _PriceTier; }
			set { _PriceTier = value; }
		}
		private int _Multiplier;
		[ProtoMember(3, IsRequired = true, Name=@"Multiplier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("Multiplier", Order = 3)]
		public int Multiplier
		{
			get { return _Multiplier; }
			set { _Multiplier = value; }
		}
		/// <summary>
		/// HoursAlive is filled from the constructor's hoursLive parameter.
		/// </summary>
		private int _HoursAlive;
		[ProtoMember(4, IsRequired = true, Name=@"HoursAlive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("HoursAlive", Order = 4)]
		public int HoursAlive
		{
			get { return _HoursAlive; }
			set { _HoursAlive = value; }
		}
		private string _NextIfPurchased;
		[ProtoMember(5, IsRequired = true, Name=@"NextIfPurchased", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("NextIfPurchased", Order = 5)]
		public string NextIfPurchased
		{
			get { return _NextIfPurchased; }
			set { _NextIfPurchased = value; }
		}
		private string _NextIfNotPurchased;
		[ProtoMember(6, IsRequired = true, Name=@"NextIfNotPurchased", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("NextIfNotPurchased", Order = 6)]
		public string NextIfNotPurchased
		{
			get { return _NextIfNotPurchased; }
			set { _NextIfNotPurchased = value; }
		}
		/// <summary>
		/// The pause values are plain ints with no unit enforced here. PauseIfPurchased is filled
		/// from the constructor's pauseAfterPurchased parameter.
		/// </summary>
		private int _PauseIfPurchased;
		[ProtoMember(7, IsRequired = true, Name=@"PauseIfPurchased", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("PauseIfPurchased", Order = 7)]
		public int PauseIfPurchased
		{
			get { return _PauseIfPurchased; }
			set { _PauseIfPurchased = value; }
		}
		private int _PauseIfNotPurchased;
		[ProtoMember(8, IsRequired = true, Name=@"PauseIfNotPurchased", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("PauseIfNotPurchased", Order = 8)]
		public int PauseIfNotPurchased
		{
			get { return _PauseIfNotPurchased; }
			set { _PauseIfNotPurchased = value; }
		}
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        { 
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
	}
	
}
