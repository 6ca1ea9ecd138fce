/*
 * Describes one participant row in a ladder ranking: position, points, gold reward, and a user
 * profile and an alliance profile. Position, points and reward are required and always written.
 * The two profiles are optional, start as null and are left out of the output when null. A reader
 * therefore has to handle a row where neither profile is present, or where both are.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, ProtoContract(Name = @"LadderParticipantInfo")]
    [XmlType(TypeName = "LadderParticipantInfo")]
    public class LadderParticipantInfo : global::ProtoBuf.IExtensible
    {
        private int _Position;
        /// <summary>
        /// An int under TwosComplement encoding: position 5 takes one byte, but a negative value
        /// such as -1 is sign-extended to 64 bits and takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(ElementName = "Position", Order = 1)]
        public int Position
        {
            get { return _Position; }
            set { _Position = value; }
        }
        private ulong _Points;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(ElementName = "Points", Order = 2)]
        public ulong Points
        {
            get { return _Points; }
            set { _Points = value; }
        }
        private UserShortInfo _UserShortInfo = null;
        /// <summary>
        /// Optional with a null default, so protobuf-net skips it when unset and it reads back as
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"UserShortInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement(ElementName = "UserShortInfo", Order = 3)]
        public UserShortInfo UserShortInfo
        {
            get { return _UserShortInfo; }
            set { _UserShortInfo = value; }
        }
        private AllianceInfoCropped _AllianceShortInfo = null;
        /// <summary>
        /// Set independently of UserShortInfo; nothing here requires exactly one of the two to be
        /// present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"AllianceShortInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement(ElementName = "AllianceShortInfo", Order = 4)]
        public AllianceInfoCropped AllianceShortInfo
        {
            get { return _AllianceShortInfo; }
            set { _AllianceShortInfo = value; }
        }
        private int _RewardInGold;
        /// <summary>
        /// Required int, so a zero reward is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"RewardInGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(ElementName = "RewardInGold", Order = 5)]
        public int RewardInGold
        {
            get { return _RewardInGold; }
            set { _RewardInGold = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
