/*
 * Defines message types that protobuf-net and XmlSerializer can both read and write. They cover a
 * container that holds one of two report payloads tagged by a kind number, value-equal identifiers
 * for ladders and ladder leagues, login, registration and quest-completion replies, a paged report
 * list, and a wrapper that stores a Guid as two longs. Each type keeps its data in private fields
 * behind plain properties, and the ProtoMember tags, not the order of declaration, fix the wire
 * layout. The identifiers nest: a LadderId holds a LadderDescriptorId and a LadderLeagueId holds a
 * LadderLeagueDescriptorId, and their equality, hashing, persistence ids and short descriptions
 * call into the nested descriptor. Every type implements IExtensible through a private extension
 * field, so fields that no member maps survive a read followed by a write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using MelteLio.StrategyX.Common.Utils;

// ReSharper disable CheckNamespace

namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// Holds one of two report payloads, and ReportInfoKind records which one the factory methods
    /// filled: 1 for a user report, 2 for a cropped alliance hall report. The other payload stays
    /// null. The setters accept any combination, so the kind and the payload agree only when the
    /// factories are used.
    /// </summary>
    [ProtoContract(Name = "ReportInfoContainer"), Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "ReportInfoContainer")]
    public class ReportInfoContainer : IExtensible
    {
        /// <summary>
        /// Starts at zero, which matches neither factory kind, so a container built with the
        /// parameterless constructor has no kind until one is set.
        /// </summary>
        private int _ReportInfoKind;

        /// <summary>
        /// Storage for protobuf-net extension data: fields read from the wire that no member here
        /// maps are kept here and written back out on serialization.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Sets kind 1 and the user payload in one initializer; a null reportInfo still yields kind
        /// 1 with no payload.
        /// </summary>
        public static ReportInfoContainer FromUserInfo(UserReportInfo reportInfo)
        {
            return new ReportInfoContainer {_ReportInfoKind = 1, _UserReportInfo = reportInfo};
        }

        /// <summary>
        /// Works like FromUserInfo but sets kind 2 and the cropped alliance hall payload.
        /// </summary>
        public static ReportInfoContainer FromAHInfo(AllianceHallInfoCropped reportInfo)
        {
            return new ReportInfoContainer {_ReportInfoKind = 2, _AHInfoCropped = reportInfo};
        }

        /// <summary>
        /// The member is required, so the kind is written even when it is zero. ZigZag encoding
        /// keeps negative values compact.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ReportInfoKind", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlElement("ReportInfoKind", Order = 1)]
        public int ReportInfoKind
        {
            get { return _ReportInfoKind; }
            set { _ReportInfoKind = value; }
        }

        private global::MelteLio.StrategyX.Common.Api.UserReportInfo _UserReportInfo = null;

        /// <summary>
        /// Optional, with null as the declared default, so a container without a user payload
        /// writes nothing for tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"UserReportInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(MelteLio.StrategyX.Common.Api.UserReportInfo))]
        [System.Xml.Serialization.XmlElement("UserReportInfo", Order = 2)]
        public global::MelteLio.StrategyX.Common.Api.UserReportInfo UserReportInfo
        {
            get { return _UserReportInfo; }
            set { _UserReportInfo = value; }
        }

        private global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped _AHInfoCropped = null;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"AHInfoCropped", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped))]
        [System.Xml.Serialization.XmlElement("AHInfoCropped", Order = 3)]
        public global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped AHInfoCropped
        {
            get { return _AHInfoCropped; }
            set { _AHInfoCropped = value; }
        }

        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls to reach extensionObject;
        /// Extensible creates the backing object only when createIfMissing is true.
        /// </summary>
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Key made of a goal kind and a participant kind. Two instances are equal when both enums
    /// match, and LadderId uses this type as its descriptor part.
    /// </summary>
    [ProtoContract(Name = "LadderDescriptorId"), Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "LadderDescriptorId")]
    public class LadderDescriptorId : IExtensible
    {
        private LadderGoalKind _GoalKind;

        private LadderParticipantKind _ParticipantKind;

        private IExtension extensionObject;

        /// <summary>
        /// Convenience constructor. The parameterless one below lets protobuf-net and XmlSerializer
        /// create an empty instance and then fill GoalKind and ParticipantKind through the setters.
        /// </summary>
        public LadderDescriptorId(LadderGoalKind goalKind, LadderParticipantKind participantKind)
        {
            _GoalKind = goalKind;
            _ParticipantKind = participantKind;
        }

        public LadderDescriptorId()
        {
        }

        /// <summary>
        /// Each enum is written as its underlying integer with ZigZag encoding, and both members
        /// are required, so the pair is always present on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GoalKind", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlElement("GoalKind", Order = 1)]
        public LadderGoalKind GoalKind
        {
            get { return _GoalKind; }
            set { _GoalKind = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ParticipantKind", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlElement("ParticipantKind", Order = 2)]
        public LadderParticipantKind ParticipantKind
        {
            get { return _ParticipantKind; }
            set { _ParticipantKind = value; }
        }

        /// <summary>
        /// Compares field by field. It assumes other is non-null, which the object overload checks
        /// before calling it.
        /// </summary>
        protected bool Equals(LadderDescriptorId other)
        {
            return _GoalKind == other._GoalKind && _ParticipantKind == other._ParticipantKind;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact type match rather than using 'is', so an instance of a derived
            // class never equals a base instance and Equals stays symmetric.
            if (obj.GetType() != GetType()) return false;
            return Equals((LadderDescriptorId) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplies GoalKind by 397 before the XOR so the two enums do not cancel each
                // other. GoalKind 2 with ParticipantKind 3 gives 794 ^ 3 = 793, while the swapped
                // pair 3, 2 gives 1191 ^ 2 = 1189. unchecked lets the product wrap instead of
                // throwing in a checked build.
                return ((int) _GoalKind*397) ^ (int) _ParticipantKind;
            }
        }

        public override string ToString()
        {
            return string.Format("GoalKind: {0}, ParticipantKind: {1}", _GoalKind, _ParticipantKind);
        }

        /// <summary>
        /// Uses the enum member names, not their numbers, so renaming an enum member changes the id
        /// this returns. The format joins parts with underscores and commas and has no spaces,
        /// unlike ToString.
        /// </summary>
        public string GetPersistenceId()
        {
            return string.Format("GoalKind_{0},_ParticipantKind_{1}", _GoalKind, _ParticipantKind);
        }

        /// <summary>
        /// Builds a compact label by removing every occurrence of "ParticipantKind" from the
        /// participant enum's name, so a name of the form XParticipantKind prints as X. The goal
        /// name is used unchanged.
        /// </summary>
        public string GetShortDesc()
        {
            return string.Format("G_{0},_P_{1}", _GoalKind, _ParticipantKind.ToString().Replace("ParticipantKind", string.Empty));
        }

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Identifies one ladder by its descriptor plus a numeric Id. Equality and hashing include both
    /// and tolerate a null descriptor, but GetPersistenceId and GetShortDesc do not.
    /// </summary>
    [ProtoContract(Name = "LadderId"), Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "LadderId")]
    public class LadderId : IExtensible
    {
        /// <summary>
        /// Null until set. The setter stores the reference it is given, so changing that
        /// descriptor's properties later also changes this id's equality and hash.
        /// </summary>
        private LadderDescriptorId _DescriptorId;

        private int _Id;

        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"DescriptorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("DescriptorId", Order = 1)]
        public LadderDescriptorId DescriptorId
        {
            get { return _DescriptorId; }
            set { _DescriptorId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlElement("Id", Order = 2)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        protected bool Equals(LadderId other)
        {
            // Static object.Equals handles a null descriptor on either side and otherwise calls
            // LadderDescriptorId's override, so two ids with separate but equal descriptors
            // compare equal.
            return Equals(_DescriptorId, other._DescriptorId) && _Id == other._Id;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((LadderId) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null descriptor hashes as 0, which leaves just _Id. For a descriptor hash of
                // 793 and Id 5, the result is 793*397 ^ 5 = 314821 ^ 5 = 314816.
                return ((_DescriptorId != null ? _DescriptorId.GetHashCode() : 0)*397) ^ _Id;
            }
        }

        public override string ToString()
        {
            // The descriptor appears through its own ToString; string.Format prints a null
            // argument as an empty string.
            return string.Format("DescriptorId: {0}, Id: {1}", _DescriptorId, _Id);
        }

        public string GetPersistenceId()
        {
            // Nests the descriptor's persistence id inside this one. It calls the descriptor
            // directly, so DescriptorId must be set or a NullReferenceException is thrown.
            return string.Format("DescriptorId_{0},_Id_{1}", _DescriptorId.GetPersistenceId(), _Id);
        }

        public string GetShortDesc()
        {
            // Wraps the descriptor's short label in single quotes and puts '#' before the number,
            // so an Id of 7 ends in ",_#7".
            return string.Format("D_'{0}',_#{1}", _DescriptorId.GetShortDesc(), _Id);
        }

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Ladder league descriptor: the same goal and participant kinds as a ladder descriptor, plus a
    /// league type. All three take part in equality, hashing and both string ids.
    /// </summary>
    [ProtoContract(Name = "LadderLeagueDescriptorId"), Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "LadderLeagueDescriptorId")]
    public class LadderLeagueDescriptorId : IExtensible
    {
        private LeagueType _LeagueType;

        private LadderGoalKind _GoalKind;

        private LadderParticipantKind _ParticipantKind;

        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LeagueType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlElement("LeagueType", Order = 1)]
        public LeagueType LeagueType
        {
            get { return _LeagueType; }
            set { _LeagueType = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GoalKind", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlElement("GoalKind", Order = 2)]
        public LadderGoalKind GoalKind
        {
            get { return _GoalKind; }
            set { _GoalKind = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ParticipantKind", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlElement("ParticipantKind", Order = 3)]
        public LadderParticipantKind ParticipantKind
        {
            get { return _ParticipantKind; }
            set { _ParticipantKind = value; }
        }

        protected bool Equals(LadderLeagueDescriptorId other)
        {
            return _LeagueType == other._LeagueType && _GoalKind == other._GoalKind && _ParticipantKind == other._ParticipantKind;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((LadderLeagueDescriptorId) obj);
        }

        public override int GetHashCode()
        {
            // Folds the three enums left to right, multiplying the running value by 397 before
            // each XOR, so field order matters. For values 1, 2, 3: 1*397 ^ 2 = 399, then 399*397
            // ^ 3 = 158403 ^ 3 = 158400.
            unchecked
            {
                int result = (int) _LeagueType;
                result = (result*397) ^ (int) _GoalKind;
                result = (result*397) ^ (int) _ParticipantKind;
                return result;
            }
        }

        public override string ToString()
        {
            return string.Format("LeagueType: {0}, GoalKind: {1}, ParticipantKind: {2}", _LeagueType, _GoalKind, _ParticipantKind);
        }

        public string GetPersistenceId()
        {
            return string.Format("LeagueType_{0},_GoalKind_{1},_ParticipantKind_{2}", _LeagueType, _GoalKind, _ParticipantKind);
        }

        public string GetShortDesc()
        {
            // Strips "League" from the league type name and "ParticipantKind" from the participant
            // name. The goal name stays whole, so only the first and third parts are shortened.
            return string.Format("L_{0},_G_{1},_P_{2}", _LeagueType.ToString().Replace("League", string.Empty), _GoalKind, _ParticipantKind.ToString().Replace("ParticipantKind", string.Empty));
        }

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Identifies a league by its league descriptor, the number of a ladder and its own Id. All
    /// three take part in equality, and GetLadderId rebuilds a LadderId from the first two.
    /// </summary>
    [ProtoContract(Name = "LadderLeagueId"), Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "LadderLeagueId")]
    public class LadderLeagueId : IExtensible
    {
        private LadderLeagueDescriptorId _DescriptorId;

        private int _LadderId;

        private int _Id;

        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"DescriptorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("DescriptorId", Order = 1)]
        public LadderLeagueDescriptorId DescriptorId
        {
            get { return _DescriptorId; }
            set { _DescriptorId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"LadderId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlElement("LadderId", Order = 2)]
        public int LadderId
        {
            get { return _LadderId; }
            set { _LadderId = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlElement("Id", Order = 3)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        protected bool Equals(LadderLeagueId other)
        {
            return Equals(_DescriptorId, other._DescriptorId) && _LadderId == other._LadderId && _Id == other._Id;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((LadderLeagueId) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the same 397 fold as the descriptor types. It starts from the descriptor
                // hash, or 0 when the descriptor is null, then mixes in LadderId and Id in that
                // order.
                int result = (_DescriptorId != null ? _DescriptorId.GetHashCode() : 0);
                result = (result*397) ^ _LadderId;
                result = (result*397) ^ _Id;
                return result;
            }
        }

        public override string ToString()
        {
            return string.Format("DescriptorId: {0}, LadderId: {1}, Id: {2}", _DescriptorId, _LadderId, _Id);
        }

        public string GetPersistenceId()
        {
            // Like LadderId.GetPersistenceId, this needs a non-null DescriptorId because it calls
            // the descriptor directly.
            return string.Format("DescriptorId_{0},_LadderId_{1},_Id_{2}", _DescriptorId.GetPersistenceId(), _LadderId, _Id);
        }

        /// <summary>
        /// Copies GoalKind and ParticipantKind into a new LadderDescriptorId, drops LeagueType, and
        /// pairs the result with the LadderId field; the league's own Id is not carried over.
        /// Because LadderId compares by value, leagues of different types with the same ladder
        /// number yield equal LadderIds. It reads through the DescriptorId property, which must be
        /// non-null.
        /// </summary>
        public LadderId GetLadderId()
        {
            return new LadderId
                       {
                           DescriptorId =
                               new LadderDescriptorId
                                   {GoalKind = DescriptorId.GoalKind, ParticipantKind = DescriptorId.ParticipantKind},
                           Id = LadderId
                       };
        }

        public string GetShortDesc()
        {
            // Adds a "LID_" segment with the ladder number between the descriptor label and the
            // league number.
            return string.Format("D_'{0}',_LID_{1},_#{2}", _DescriptorId.GetShortDesc(), _LadderId, _Id);
        }

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Login reply. It holds a required BoolAck result, server version and license agreement
    /// version, plus optional members: redirect host, own user id, maintenance end value, update
    /// suggestion and side client data.
    /// </summary>
    [ProtoContract(Name = "LoginResponse"), Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "LoginResponse")]
    public class LoginResponse : IExtensible
    {
        private BoolAck _LoginResult;

        private LicenseAgreementVersion _LicenseAgreementVersion;

        private ServerVersion _ServerVersion;

        private IExtension extensionObject;

        /// <summary>
        /// Prints five members by name; LicenseAgreementVersion, SuggestUpdateClient and RespData
        /// are left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}: {1}, {2}: {3}, {4}: {5}, {6}: {7}, {8}: {9}", "LoginResult", LoginResult,
                                 "ServerVersion", ServerVersion,
                                 "RedirectHost", RedirectHost, "MyUserId", MyUserId,
                                 "ServerMaintenanceEndTicksUtc", ServerMaintenanceEndTicksUtc);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LoginResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("LoginResult", Order = 1)]
        public BoolAck LoginResult
        {
            get { return _LoginResult; }
            set { _LoginResult = value; }
        }

        /// <summary>
        /// Uses tag 8 although it is declared second. Its XML Order of 8 is the highest in the
        /// type, so XmlSerializer writes it after the elements ordered 1 to 7.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"LicenseAgreementVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("LicenseAgreementVersion", Order = 8)]
        public LicenseAgreementVersion LicenseAgreementVersion
        {
            get { return _LicenseAgreementVersion; }
            set { _LicenseAgreementVersion = value; }
        }

        /// <summary>
        /// Starts as the empty string, which matches DefaultValue(""). An empty host is therefore
        /// left out of the protobuf output, and a message without tag 2 reads back as empty rather
        /// than null.
        /// </summary>
        private string _RedirectHost = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"RedirectHost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlElement("RedirectHost", Order = 2)]
        public string RedirectHost
        {
            get { return _RedirectHost; }
            set { _RedirectHost = value; }
        }

        private global::MelteLio.StrategyX.Common.Api.UserId _MyUserId = null;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"MyUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::MelteLio.StrategyX.Common.Api.UserId))]
        [System.Xml.Serialization.XmlElement("MyUserId", Order = 3)]
        public global::MelteLio.StrategyX.Common.Api.UserId MyUserId
        {
            get { return _MyUserId; }
            set { _MyUserId = value; }
        }

        /// <summary>
        /// Zero is both the initial value and the declared default, so a zero value is not written
        /// and a message without tag 4 reads back as zero.
        /// </summary>
        private long _ServerMaintenanceEndTicksUtc = 0;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"ServerMaintenanceEndTicksUtc", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        [System.Xml.Serialization.XmlElement("ServerMaintenanceEndTicksUtc", Order = 4)]
        public long ServerMaintenanceEndTicksUtc
        {
            get { return _ServerMaintenanceEndTicksUtc; }
            set { _ServerMaintenanceEndTicksUtc = value; }
        }

        /// <summary>
        /// Required, so every serialized reply carries a server version, unlike the optional
        /// members around it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"ServerVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("ServerVersion", Order = 5)]
        public ServerVersion ServerVersion
        {
            get { return _ServerVersion; }
            set { _ServerVersion = value; }
        }

        /// <summary>
        /// Defaults to false, and false matches the declared default, so only a true value is
        /// written.
        /// </summary>
        private bool _SuggestUpdateClient = default(bool);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"SuggestUpdateClient", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [System.Xml.Serialization.XmlElement("SuggestUpdateClient", Order = 6)]
        public bool SuggestUpdateClient
        {
            get { return _SuggestUpdateClient; }
            set { _SuggestUpdateClient = value; }
        }

        /// <summary>
        /// Optional nested data, null unless set; a null value writes nothing for tag 7.
        /// </summary>
        private SideClientLoginResponseData _RespData = null;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"RespData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SideClientLoginResponseData))]
        [System.Xml.Serialization.XmlElement("RespData", Order = 7)]
        public SideClientLoginResponseData RespData
        {
            get { return _RespData; }
            set { _RespData = value; }
        }

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Stores a Guid as two signed 64-bit halves so protobuf-net can carry it. Equality and hashing
    /// compare the halves, and TryParse reads back the text that ToString writes.
    /// </summary>
    [ProtoContract(Name = "ProtoGuid"), Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "ProtoGuid")]
    public class ProtoGuid : IExtensible
    {
        private long _FirstPart;

        private long _SecondPart;

        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"FirstPart", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlElement("FirstPart", Order = 1)]
        public long FirstPart
        {
            get { return _FirstPart; }
            set { _FirstPart = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"SecondPart", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlElement("SecondPart", Order = 2)]
        public long SecondPart
        {
            get { return _SecondPart; }
            set { _SecondPart = value; }
        }

        protected bool Equals(ProtoGuid other)
        {
            return _FirstPart == other._FirstPart && _SecondPart == other._SecondPart;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((ProtoGuid) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // long.GetHashCode folds each half to 32 bits before the 397 mix, so different
                // Guids can share a hash.
                return (_FirstPart.GetHashCode()*397) ^ _SecondPart.GetHashCode();
            }
        }

        /// <summary>
        /// Reads bytes 0–7 and 8–15 of Guid.ToByteArray as longs with BitConverter, which uses the
        /// machine's byte order. ToGuid uses the same order, so a Guid split and rebuilt on one
        /// machine comes back unchanged.
        /// </summary>
        public static ProtoGuid FromGuid(Guid guid)
        {
            var guidParts = guid.ToByteArray();
            return new ProtoGuid
                             {
                                 _FirstPart = BitConverter.ToInt64(guidParts, 0),
                                 _SecondPart = BitConverter.ToInt64(guidParts, 8)
                             };
        }

        /// <summary>
        /// Joins the first half's eight bytes and then the second's, the inverse of FromGuid. Two
        /// longs always give exactly the 16 bytes the Guid byte-array constructor requires.
        /// </summary>
        public Guid ToGuid()
        {
            var all = BitConverter.GetBytes(_FirstPart).Concat(BitConverter.GetBytes(_SecondPart));
            return new Guid(all.ToArray());
        }

        public static ProtoGuid NewGuid()
        {
            return FromGuid(Guid.NewGuid());
        }

        /// <summary>
        /// Reduces the id to 32 bits by reading the hash's bits as unsigned, so a hash of -1
        /// becomes 4294967295. Distinct ids can crop to the same value.
        /// </summary>
        public uint Crop()
        {
            return unchecked((uint)GetHashCode());
        }

        public override string ToString()
        {
            // Writes both halves in decimal joined by an underscore, for example "12_-5", which is
            // the format TryParse accepts.
            return string.Format("{0}_{1}", _FirstPart, _SecondPart);
        }

        /// <summary>
        /// Splits on '_' and needs exactly two parts that each parse as long. "12_-5" yields halves
        /// 12 and -5, while "1_2_3" or "a_1" return false and leave res null. Split is called
        /// directly on guid, so the string must be non-null.
        /// </summary>
        public static bool TryParse(string guid, out ProtoGuid res)
        {
            res = null;
            var guidParts = guid.Split('_');
            if (guidParts.Length != 2)
                return false;
            long fpart, spart;
            if (!long.TryParse(guidParts[0], out fpart) || !long.TryParse(guidParts[1], out spart))
                return false;
            res = new ProtoGuid {_FirstPart = fpart, _SecondPart = spart};
            return true;
        }

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Reports completed quests: the completed quest ids, the quest now suggested, and a completed
    /// count.
    /// </summary>
    [ProtoContract(Name = "QuestCompletedNotification"), Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "QuestCompletedNotification")]
    public class QuestCompletedNotification : IExtensible
    {
        private QuestId _CurrentSuggestedQuest;

        private int _CompletedQuestsCount;

        private IExtension extensionObject;

        public override string ToString()
        {
            return string.Format("{0}: {1}, {2}: {3}", "CurrentSuggestedQuest", CurrentSuggestedQuest,
                                 "CompletedQuestsCount", CompletedQuestsCount);
        }

        /// <summary>
        /// Starts empty, so a message without tag 1 yields an empty list rather than null; the
        /// setter can still replace it with null.
        /// </summary>
        private global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.QuestId> _CompletedQuests = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.QuestId>();
        [global::ProtoBuf.ProtoMember(1, Name = @"CompletedQuests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("CompletedQuests", Order = 1)]
        public System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.QuestId> CompletedQuests
        {
            get { return _CompletedQuests; }
            set { _CompletedQuests = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"CurrentSuggestedQuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("CurrentSuggestedQuest", Order = 2)]
        public QuestId CurrentSuggestedQuest
        {
            get { return _CurrentSuggestedQuest; }
            set { _CurrentSuggestedQuest = value; }
        }

        /// <summary>
        /// Stored separately from CompletedQuests; nothing here keeps it equal to the list's Count.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"CompletedQuestsCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlElement("CompletedQuestsCount", Order = 3)]
        public int CompletedQuestsCount
        {
            get { return _CompletedQuestsCount; }
            set { _CompletedQuestsCount = value; }
        }

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Registration reply with a required BoolAck result plus an optional token, maintenance end
    /// value and redirect host. The tags for the last two differ from those of the same-named
    /// members in LoginResponse.
    /// </summary>
    [ProtoContract(Name = "RegistrationResponse"), Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "RegistrationResponse")]
    public class RegistrationResponse : IExtensible
    {
        private BoolAck _RegistrationResult;

        private IExtension extensionObject;

        public override string ToString()
        {
            return string.Format("{0}: {1}, {2}: {3}", "Token", Token, "RegistrationResult", RegistrationResult);
        }

        private string _Token = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlElement("Token", Order = 1)]
        public string Token
        {
            get { return _Token; }
            set { _Token = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RegistrationResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("RegistrationResult", Order = 2)]
        public BoolAck RegistrationResult
        {
            get { return _RegistrationResult; }
            set { _RegistrationResult = value; }
        }

        private long _ServerMaintenanceEndTicksUtc = 0;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"ServerMaintenanceEndTicksUtc", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        [System.Xml.Serialization.XmlElement("ServerMaintenanceEndTicksUtc", Order = 3)]
        public long ServerMaintenanceEndTicksUtc
        {
            get { return _ServerMaintenanceEndTicksUtc; }
            set { _ServerMaintenanceEndTicksUtc = value; }
        }

        private string _RedirectHost = "";

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"RedirectHost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlElement("RedirectHost", Order = 4)]
        public string RedirectHost
        {
            get { return _RedirectHost; }
            set { _RedirectHost = value; }
        }

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One page of reports with a required result and a required HasMore flag.
    /// </summary>
    [ProtoContract(Name = "ReportContainer"), Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "ReportContainer")]
    public class ReportContainer : ISupportsPaging, IExtensible
    {
        private BoolAck _Result;

        private bool _HasMore;

        private IExtension extensionObject;

        /// <summary>
        /// Starts empty, so a reply with no reports yields an empty list rather than null.
        /// </summary>
        private global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.ReportWrapperWithId> _Reports = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.ReportWrapperWithId>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Reports", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("Reports", Order = 1)]
        public System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.ReportWrapperWithId> Reports
        {
            get { return _Reports; }
            set { _Reports = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("Result", Order = 2)]
        public BoolAck Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        /// <summary>
        /// Required, so a false value is still written rather than omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"HasMore", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("HasMore", Order = 3)]
        public bool HasMore
        {
            get { return _HasMore; }
            set { _HasMore = value; }
        }

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
