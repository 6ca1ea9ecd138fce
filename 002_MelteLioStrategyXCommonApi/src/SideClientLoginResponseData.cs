/*
 * Carries the server's reply to a login from a side client: which provider handled it, that
 * provider's payload, and whether the account already existed. ForMRG builds the reply for the
 * MRGroup provider. ConvertToDevicePlatform maps a provider to a DevicePlatform value and rejects
 * providers it does not know.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"SideClientLoginResponseData")]
    [XmlType(TypeName = "SideClientLoginResponseData")]
    public class SideClientLoginResponseData : IExtensible
    {
        /// <summary>
        /// Stored as the int value of SideClientProvider, not as the enum type. It must be cast
        /// back to SideClientProvider before ConvertToDevicePlatform can be applied.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"SideClientProviderKind", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("SideClientProviderKind", Order=1)]
        public int SideClientProviderKind { get; set; }

        /// <summary>
        /// Sets the backing fields directly, which has the same effect as the setters. The token
        /// goes into a new MRLoginResponseData.
        /// </summary>
        public static SideClientLoginResponseData ForMRG(string token, bool alreadyRegistered)
        {
            return new SideClientLoginResponseData()
            {
                SideClientProviderKind = (int) SideClientProvider.MRGroup,
                _MRLoginResponseData = new MRLoginResponseData(){LoginToken = token},
                _AlreadyRegistered = alreadyRegistered
            };
        }

        /// <summary>
        /// With DefaultValue(false) and IsRequired false, protobuf-net leaves this field out when
        /// it is false. A reader that finds no tag 3 therefore sees false.
        /// </summary>
        private bool _AlreadyRegistered = false;
        [ProtoMember(3, IsRequired = false, Name = @"AlreadyRegistered", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(false)]
        [System.Xml.Serialization.XmlElement("AlreadyRegistered", Order = 3)]
        public bool AlreadyRegistered
        {
            get { return _AlreadyRegistered; }
            set { _AlreadyRegistered = value; }
        }
        /// <summary>
        /// Tag 2 is optional and left out while null, so replies built without ForMRG carry no MR
        /// payload.
        /// </summary>
        private MRLoginResponseData _MRLoginResponseData = null;
        [ProtoMember(2, IsRequired = false, Name = @"MRLoginResponseData", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(MRLoginResponseData))]
        [System.Xml.Serialization.XmlElement("MRLoginResponseData", Order=2)]
        public MRLoginResponseData MRLoginResponseData
        {
            get { return _MRLoginResponseData; }
            set { _MRLoginResponseData = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    public static class SideClientProviderEx
    {
        /// <summary>
        /// Maps five providers one to one. Any other value, including an int cast that matches no
        /// member, throws ArgumentOutOfRangeException naming that value.
        /// </summary>
        public static DevicePlatform ConvertToDevicePlatform(this SideClientProvider prov)
        {
            switch (prov)
            {
                case SideClientProvider.MRGroup:
                    return DevicePlatform.MRG_Launcher;
                case SideClientProvider.MRGroupWebGL:
                    return DevicePlatform.MRG_WebGL;
                case SideClientProvider.VKWebGL:
                    return DevicePlatform.VK_WebGL;
                case SideClientProvider.Facebook:
                    return DevicePlatform.FB_WebGL;
                case SideClientProvider.OK:
                    return DevicePlatform.OK_WebGL;
                default:
                    throw new System.ArgumentOutOfRangeException("prov", string.Format(@"Can't convert {0} to DevicePlatform!", prov));
            }
        }
    }
}
