/*
 * Represents a signed change in the count of one combat unit type, with Invert producing the
 * opposite change.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name="TroopDelta"), XmlType(TypeName="TroopDelta")]
    public class TroopDelta : IExtensible
    {
        private CombatUnitType _CombatUnitType;
        private long _Delta;
        private IExtension extensionObject;

        /// <summary>
        /// Returns a new delta and leaves this one untouched; the unit type reference is shared, so
        /// +5 becomes -5 for the same type.
        /// </summary>
        public TroopDelta Invert()
        {
            return new TroopDelta()
            {
                CombatUnitType = CombatUnitType,
                Delta = -Delta
            };
        }

        [ProtoMember(1, IsRequired = true, Name = "CombatUnitType", DataFormat = DataFormat.Default)]
        [XmlElement("CombatUnitType", Order = 1)]
        public CombatUnitType CombatUnitType
        {
            get { return _CombatUnitType; }
            set { _CombatUnitType = value; }
        }

        /// <summary>
        /// Signed on the wire: TwosComplement writes negatives as plain varints rather than zigzag.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "Delta", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Delta", Order = 2)]
        public long Delta
        {
            get { return _Delta; }
            set { _Delta = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
