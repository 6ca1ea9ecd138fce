/*
 * Packs resource and trade-convoy statistics into a compact form that protobuf-net and
 * XmlSerializer can handle. The two-argument constructor copies the sent and received convoy
 * totals and takes three entries out of a ResourceStatisticsList, cloning each one with
 * OurSerializer.DeepClone. Deserialization uses the parameterless constructor and then fills the
 * properties.
 */
namespace MelteLio.StrategyX.Common.Api
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using ProtoBuf;

	[Serializable, ProtoContract(Name=@"CompressedResourceStatistics")]
	[XmlType(TypeName = "CompressedResourceStatistics")]
	public class CompressedResourceStatistics : IExtensible
	{
        /// <summary>
        /// Appends three entries in a fixed order: produced in resource locations, produced in
        /// town, and stolen from other players. Indexes 0, 1 and 2 of StatisticsByType therefore
        /// match those change types in that order. Resource data for any other change type is left
        /// out.
        /// </summary>
        public CompressedResourceStatistics(ResourceExchangeByKindStatisticList tradeConvoyData, ResourceStatisticsList resourceData)
            :this()
        {
            _TotalTradeConvoysReceived = tradeConvoyData.TotalReceived;
            _TotalTradeConvoysSent = tradeConvoyData.TotalSent;

            _StatisticsByType.Add(OurSerializer.DeepClone(resourceData[ResourceChangeType.ProducedInResourceLocations]));
            _StatisticsByType.Add(OurSerializer.DeepClone(resourceData[ResourceChangeType.ProducedInTown]));
            _StatisticsByType.Add(OurSerializer.DeepClone(resourceData[ResourceChangeType.StolenFromOtherPlayers]));
        }

        //For serializer
        public CompressedResourceStatistics()
        {
        }

	    /// <summary>
	    /// Starts as an empty list, so a new or deserialized instance with no entries exposes an
	    /// empty list rather than null, unless the setter assigns null.
	    /// </summary>
	    private List<ResourceChangeStatistics> _StatisticsByType = new List<ResourceChangeStatistics>();
		[ProtoMember(1, Name=@"StatisticsByType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("StatisticsByType", Order = 1)]
		public List<ResourceChangeStatistics> StatisticsByType
		{
			get { return _StatisticsByType; }
			set { _StatisticsByType = value; }
		}
		/// <summary>
		/// Both convoy totals are ulong and stay non-negative. TwosComplement writes them as plain
		/// varints.
		/// </summary>
		private ulong _TotalTradeConvoysSent;
		[ProtoMember(2, IsRequired = true, Name=@"TotalTradeConvoysSent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("TotalTradeConvoysSent", Order = 2)]
		public ulong TotalTradeConvoysSent
		{
			get { return _TotalTradeConvoysSent; }
			set { _TotalTradeConvoysSent = value; }
		}
		private ulong _TotalTradeConvoysReceived;
		[ProtoMember(3, IsRequired = true, Name=@"TotalTradeConvoysReceived", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("TotalTradeConvoysReceived", Order = 3)]
		public ulong TotalTradeConvoysReceived
		{
			get { return _TotalTradeConvoysReceived; }
			set { _TotalTradeConvoysReceived = value; }
		}
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        { 
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
	}
	
}
