/*
 * Two serializable records pairing a key with a counted amount: a building at a level with an int,
 * and a combat unit type at a tier with a long. Both follow one pattern of field-filling
 * constructor, parameterless constructor for serializers, two required protobuf members and an
 * extension object that keeps unknown fields.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name = @"RecordedBuildingAmount")]
    [Serializable, XmlType(TypeName = "RecordedBuildingAmount")]
    public class RecordedBuildingAmount : IExtensible
    {
        private BuildingWithLevel _BuildingWithLevel;

        /// <summary>
        /// An int here, while RecordedUnitAmount uses long; no range check is made, so any value
        /// passed in is stored as is.
        /// </summary>
        private int _RecordedAmount;

        private IExtension extensionObject;

        public RecordedBuildingAmount(BuildingWithLevel buildingWithLevel, int recordedAmount)
        {
            _BuildingWithLevel = buildingWithLevel;
            _RecordedAmount = recordedAmount;
        }

        /// <summary>
        /// Leaves BuildingWithLevel null and the amount 0 until a serializer or caller sets them.
        /// </summary>
        public RecordedBuildingAmount()
        {
        }

        [ProtoMember(1, IsRequired = true, Name = @"BuildingWithLevel", DataFormat = DataFormat.Default)]
        [XmlElement("BuildingWithLevel", Order = 1)]
        public BuildingWithLevel BuildingWithLevel
        {
            get { return _BuildingWithLevel; }
            set { _BuildingWithLevel = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"RecordedAmount", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("RecordedAmount", Order = 2)]
        public int RecordedAmount
        {
            get { return _RecordedAmount; }
            set { _RecordedAmount = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Shares the tag layout of RecordedBuildingAmount: tag 1 holds the typed key and tag 2 the
    /// varint amount.
    /// </summary>
    [ProtoContract(Name = @"RecordedUnitAmount")]
    [Serializable, XmlType(TypeName = "RecordedUnitAmount")]
    public class RecordedUnitAmount : IExtensible
    {
        private CombatUnitTypeWithTier _UnitType;

        /// <summary>
        /// long allows counts beyond the int range; a negative value would still be stored and
        /// written as a ten-byte varint.
        /// </summary>
        private long _RecordedAmount;

        private IExtension extensionObject;

        /// <summary>
        /// Stores both arguments unchanged, including a null unit type.
        /// </summary>
        public RecordedUnitAmount(CombatUnitTypeWithTier unitType, long recordedAmount)
        {
            _UnitType = unitType;
            _RecordedAmount = recordedAmount;
        }

        public RecordedUnitAmount()
        {
        }

        [ProtoMember(1, IsRequired = true, Name = @"UnitType", DataFormat = DataFormat.Default)]
        [XmlElement("UnitType", Order = 1)]
        public CombatUnitTypeWithTier UnitType
        {
            get { return _UnitType; }
            set { _UnitType = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"RecordedAmount", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("RecordedAmount", Order = 2)]
        public long RecordedAmount
        {
            get { return _RecordedAmount; }
            set { _RecordedAmount = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
