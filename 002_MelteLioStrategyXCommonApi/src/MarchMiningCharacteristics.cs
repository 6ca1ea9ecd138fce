/*
 * Serializable mining stats for a march, with one speed and capacity pair for gold and another for
 * every other resource. GetActualStats copies the pair for a given resource type into a
 * SpeedCapacityPair. RequiredTime uses that pair to work out how long gathering takes when the
 * amount available may be below the march's capacity.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract(Name = @"MarchMiningCharacteristics")]
    [XmlType(TypeName = @"MarchMiningCharacteristics")]
    public class MarchMiningCharacteristics : IExtensible
    {
        private double _MiningSpeed;
        private ulong _Capacity;
        /// <summary>
        /// ResourceType.Gold is the only type that reads this speed and the gold capacity below.
        /// </summary>
        private double _GoldMiningSpeed;
        private ulong _GoldCapacity;

        public MarchMiningCharacteristics()
        {
        }

        [ProtoMember(1, IsRequired = true, Name = @"MiningSpeed", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"MiningSpeed", Order = 1)]
        public double MiningSpeed
        {
            get { return _MiningSpeed; }
            set { _MiningSpeed = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"Capacity", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"Capacity", Order = 2)]
        public ulong Capacity
        {
            get { return _Capacity; }
            set { _Capacity = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"GoldMiningSpeed", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"GoldMiningSpeed", Order = 3)]
        public double GoldMiningSpeed
        {
            get { return _GoldMiningSpeed; }
            set { _GoldMiningSpeed = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"GoldCapacity", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"GoldCapacity", Order = 4)]
        public ulong GoldCapacity
        {
            get { return _GoldCapacity; }
            set { _GoldCapacity = value; }
        }

        public SpeedCapacityPair GetActualStats(ResourceType type)
        {
            // Each call returns a new pair, so changing it does not alter these stats.
            return new SpeedCapacityPair()
            {
                Capacity = type == ResourceType.Gold ? _GoldCapacity : _Capacity,
                MiningSpeed = type == ResourceType.Gold ? _GoldMiningSpeed : _MiningSpeed
            };
        }

        public TimeSpan RequiredTime(ulong resourceCapacity, ResourceType resourceType)
        {
            var perfectStats = GetActualStats(resourceType);
            // The march gathers at most its capacity, so with capacity 1000 and 500 left at the
            // spot, 500 is used.
            var workingCapacity = Math.Min(perfectStats.Capacity, resourceCapacity);
            // Dividing by a double makes this floating-point division, so at speed 3 the 500 units
            // take about 166.67 seconds.
            var secs = workingCapacity/perfectStats.MiningSpeed;
            // Rounding up gives whole seconds without losing a partial one, so 166.67 becomes 167.
            return TimeSpan.FromSeconds((long) Math.Ceiling(secs));
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A plain holder built by GetActualStats, and it carries no serialization attributes.
    /// </summary>
    public class SpeedCapacityPair
    {
        public ulong Capacity;
        public double MiningSpeed;
    }
}
