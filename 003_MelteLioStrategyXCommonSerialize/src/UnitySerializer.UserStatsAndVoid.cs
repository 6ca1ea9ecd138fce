/*
 * Converts player statistics and an empty message to and from the protocol-buffers wire format by
 * hand, one numbered field at a time. Each Write checks that the object is exactly the expected
 * type, emits the fields that have values, then re-emits any unknown fields kept from an earlier
 * read. Each Read loops over field headers, creates the object lazily on the first field it sees,
 * and routes unrecognised numbers into extension data, so a read followed by a write round-trips
 * fields this code does not know. Nested members are handed to the matching Write or Read overload
 * inside a length-delimited sub-item.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable CS1591

namespace MelteLio.StrategyX.Common.Serializer {
    public sealed partial class UnitySerializer : TypeModel {
        /// <summary>
        /// Emits fields in ascending number order: sub-messages only when non-null, the numeric
        /// fields always, and the flag only when true.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.UserStats value, ProtoWriter writer) {
            // A derived type would carry members this layout cannot describe, so anything but the
            // exact type is rejected through ThrowUnexpectedSubtype instead of being written
            // partially.
            if(value.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.UserStats)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.UserStats),value.GetType());
            {
                var userInfo = value.UserInfo;
                // A null sub-message is omitted entirely, and on reading, an absent field leaves
                // the member as the constructor set it.
                if ( (userInfo!=null)) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // The token returned here must be passed to EndSubItem after the nested write,
                    // which closes the length-delimited block around the nested bytes; field 1
                    // gets header byte (1<<3)|2 = 10.
                    var token = ProtoWriter.StartSubItem(userInfo, writer);
                    Write(userInfo, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                var nameInfo = value.NameInfo;
                if ( (nameInfo!=null)) {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    var token = ProtoWriter.StartSubItem(nameInfo, writer);
                    Write(nameInfo, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                var heroLevel = value.HeroLevel;
                // The level is written even when it is zero, so every message carries field 3; its
                // header byte is (3<<3)|0 = 24.
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(heroLevel, writer);
            }
            {
                var skinInfo = value.SkinInfo;
                if ( (skinInfo!=null)) {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    var token = ProtoWriter.StartSubItem(skinInfo, writer);
                    Write(skinInfo, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                var equippedGear = value.EquippedGear;
                if ( (equippedGear!=null)) {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    var token = ProtoWriter.StartSubItem(equippedGear, writer);
                    Write(equippedGear, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                var totalXp = value.TotalXp;
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                // Written as an unsigned varint; a total of 300 takes the two bytes 0xAC 0x02.
                ProtoWriter.WriteUInt64(totalXp, writer);
            }
            {
                var secondsOnline = value.SecondsOnline;
                // Number 7 is skipped here; an incoming field 7 falls to the default branch in
                // Read and is kept as extension data.
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                // Plain signed varint, not zigzag, so a negative value always takes ten bytes.
                ProtoWriter.WriteInt64(secondsOnline, writer);
            }
            {
                var statistic = value.Statistic;
                if ( (statistic!=null)) {
                    ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                    var token = ProtoWriter.StartSubItem(statistic, writer);
                    Write(statistic, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                var isActive = value.IsActive;
                // False is left out, because a reader that never sees field 10 keeps the default
                // false; true becomes header 80 then byte 1.
                if ( (isActive)) {
                    ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                    ProtoWriter.WriteBoolean(isActive, writer);
                }
            }
            // Must come after the known fields so unknown fields kept from a previous Read are
            // passed on unchanged.
            ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Takes an existing instance to merge into, or null to have one created, and returns the
        /// instance that was filled.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.UserStats Read(global::MelteLio.StrategyX.Common.Api.UserStats value, ProtoReader reader) {
            int fieldNumber;
            // ReadFieldHeader returns zero at the end of the stream or of the enclosing sub-item,
            // which ends the loop.
            while((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    case 1: {
                        // Creating the object only when a field arrives lets a caller's instance
                        // be reused; NoteObject registers the new instance with the reader.
                        if(null == value) { value = new global::MelteLio.StrategyX.Common.Api.UserStats();ProtoReader.NoteObject(value, reader); }
                        var existing = value.UserInfo;
                        var token = ProtoReader.StartSubItem(reader);
                        // Passing the current member lets a repeated field 1 merge into the same
                        // object instead of replacing it.
                        var read = Read(existing, reader);
                        ProtoReader.EndSubItem(token, reader);
                        var userInfo = read;
                        // A null result never overwrites a member that is already set.
                        if ((null != userInfo)) value.UserInfo = userInfo;
                        break;
                    }
                    case 2: {
                        if(null == value) { value = new global::MelteLio.StrategyX.Common.Api.UserStats();ProtoReader.NoteObject(value, reader); }
                        var existing = value.NameInfo;
                        var token = ProtoReader.StartSubItem(reader);
                        var read = Read(existing, reader);
                        ProtoReader.EndSubItem(token, reader);
                        var nameInfo = read;
                        if ((null != nameInfo)) value.NameInfo = nameInfo;
                        break;
                    }
                    case 3: {
                        if(null == value) { value = new global::MelteLio.StrategyX.Common.Api.UserStats();ProtoReader.NoteObject(value, reader); }
                        // For scalar fields the last occurrence wins; a second field 3 simply
                        // overwrites the first.
                        var heroLevel = reader.ReadUInt32();
                        value.HeroLevel = heroLevel;
                        break;
                    }
                    case 4: {
                        if(null == value) { value = new global::MelteLio.StrategyX.Common.Api.UserStats();ProtoReader.NoteObject(value, reader); }
                        var existing = value.SkinInfo;
                        var token = ProtoReader.StartSubItem(reader);
                        var read = Read(existing, reader);
                        ProtoReader.EndSubItem(token, reader);
                        var skinInfo = read;
                        if ((null != skinInfo)) value.SkinInfo = skinInfo;
                        break;
                    }
                    case 5: {
                        if(null == value) { value = new global::MelteLio.StrategyX.Common.Api.UserStats();ProtoReader.NoteObject(value, reader); }
                        var existing = value.EquippedGear;
                        var token = ProtoReader.StartSubItem(reader);
                        var read = Read(existing, reader);
                        ProtoReader.EndSubItem(token, reader);
                        var equippedGear = read;
                        if ((null != equippedGear)) value.EquippedGear = equippedGear;
                        break;
                    }
                    case 6: {
                        if(null == value) { value = new global::MelteLio.StrategyX.Common.Api.UserStats();ProtoReader.NoteObject(value, reader); }
                        var totalXp = reader.ReadUInt64();
                        value.TotalXp = totalXp;
                        break;
                    }
                    case 8: {
                        if(null == value) { value = new global::MelteLio.StrategyX.Common.Api.UserStats();ProtoReader.NoteObject(value, reader); }
                        var secondsOnline = reader.ReadInt64();
                        value.SecondsOnline = secondsOnline;
                        break;
                    }
                    case 9: {
                        if(null == value) { value = new global::MelteLio.StrategyX.Common.Api.UserStats();ProtoReader.NoteObject(value, reader); }
                        var existing = value.Statistic;
                        var token = ProtoReader.StartSubItem(reader);
                        var read = Read(existing, reader);
                        ProtoReader.EndSubItem(token, reader);
                        var statistic = read;
                        if ((null != statistic)) value.Statistic = statistic;
                        break;
                    }
                    case 10: {
                        if(null == value) { value = new global::MelteLio.StrategyX.Common.Api.UserStats();ProtoReader.NoteObject(value, reader); }
                        var isActive = reader.ReadBoolean();
                        value.IsActive = isActive;
                        break;
                    }
                    // Any number without a case, including 7, is stored on the object so the next
                    // Write can emit it again.
                    default: {
                        if(null == value) { value = new global::MelteLio.StrategyX.Common.Api.UserStats();ProtoReader.NoteObject(value, reader); }
                        reader.AppendExtensionData(value);
                        break;
                    }
                }
            }
            // An empty stream or sub-item still yields a new default instance, so callers never
            // receive null.
            if(null == value) { value = new global::MelteLio.StrategyX.Common.Api.UserStats();ProtoReader.NoteObject(value, reader); }
            return value;
        }
        /// <summary>
        /// Has no known fields of its own, so only the exact-type check and any kept unknown fields
        /// are written.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.Void value, ProtoWriter writer) {
            if(value.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.Void)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.Void),value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Every field number is unknown here, so all incoming data is kept as extension data;
        /// empty input returns a fresh instance.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.Void Read(global::MelteLio.StrategyX.Common.Api.Void value, ProtoReader reader) {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    default: {
                        if(null == value) { value = new global::MelteLio.StrategyX.Common.Api.Void();ProtoReader.NoteObject(value, reader); }
                        reader.AppendExtensionData(value);
                        break;
                    }
                }
            }
            if(null == value) { value = new global::MelteLio.StrategyX.Common.Api.Void();ProtoReader.NoteObject(value, reader); }
            return value;
        }
    }
}
#pragma warning restore CS1591
