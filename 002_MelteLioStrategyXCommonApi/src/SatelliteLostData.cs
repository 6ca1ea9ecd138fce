/*
 * Explains why a satellite was lost, using a required cause enum as field 1 and, optionally, the
 * capturing user as field 2. LostSatelliteLogData nests this message as its LostCause.
 */
using System;

using System.Xml;

using System.Xml.Serialization;
using System.ComponentModel;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "SatelliteLostData" )]
    [XmlType( TypeName = "SatelliteLostData" )]
    public class SatelliteLostData : IExtensible
    {
        private SatelliteLostCause _Cause;
        [ProtoMember(1, IsRequired = true, Name = "Cause", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "Cause", Order = 1 )]
        public SatelliteLostCause Cause
        {
            get
            {
                return _Cause;
            }

            set
            {
                _Cause = value;
            }
        }

        private IExtension extensionObject;

        /// <summary>
        /// Optional and null by default. With IsRequired false and DefaultValue(null), protobuf-net
        /// omits field 2 while it is null and XmlSerializer leaves out the CapturedBy element, so
        /// readers must handle null here.
        /// </summary>
        private UserInfoCropped _CapturedBy = null;
        [ProtoMember(2, IsRequired = false, Name = "CapturedBy", DataFormat = DataFormat.Default)]
        [DefaultValue( null )]
        [XmlElement( ElementName = "CapturedBy", Order = 2 )]
        public UserInfoCropped CapturedBy
        {
            get
            {
                return _CapturedBy;
            }

            set
            {
                _CapturedBy = value;
            }
        }


        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
