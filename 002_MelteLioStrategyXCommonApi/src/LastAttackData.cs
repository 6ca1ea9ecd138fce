/*
 * Records the grade and time of an attack as two required integer fields: a 32-bit grade as field
 * 1 and a 64-bit tick count as field 2.
 */
using System;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "LastAttackData" )]
    [XmlType( TypeName = "LastAttackData" )]
    public class LastAttackData : IExtensible
    {
        /// <summary>
        /// Written even when 0 because of IsRequired.
        /// </summary>
        private Int32 _AttackGrade;
        [ProtoMember(1, IsRequired = true, Name = "AttackGrade", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "AttackGrade", Order = 1 )]
        public Int32 AttackGrade
        {
            get
            {
                return _AttackGrade;
            }

            set
            {
                _AttackGrade = value;
            }
        }

        /// <summary>
        /// Kept as a raw Int64 count rather than a DateTime, so the XML output holds a plain number
        /// and both ends must agree on what the ticks count from.
        /// </summary>
        private Int64 _TimeTicks;
        [ProtoMember(2, IsRequired = true, Name = "TimeTicks", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "TimeTicks", Order = 2 )]
        public Int64 TimeTicks
        {
            get
            {
                return _TimeTicks;
            }

            set
            {
                _TimeTicks = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
