/*
 * Converts alliance notice objects to and from the protobuf wire format, with one Write and one
 * Read overload per notice type. Each Write rejects subclasses, emits the fields in ascending
 * field-number order and then re-emits any unknown fields that were kept earlier. Each Read loops
 * over field headers until the current message or sub-item ends. It creates the target object only
 * when it first needs one and keeps unrecognised fields as extension data. Nested objects are
 * handed to the Read or Write overload that matches the property's type, framed by StartSubItem
 * and EndSubItem, so the overloads call one another as the object graph is walked.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Serializer
{
    public sealed partial class UnitySerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills an AllianceWallMessageReport from the reader, or creates one if instance is null,
        /// and returns it. Passing an existing instance merges the incoming fields into it rather
        /// than replacing the object.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceWallMessageReport Read(global::MelteLio.StrategyX.Common.Api.AllianceWallMessageReport instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the current message or length-delimited
            // sub-item, so this loop consumes exactly one message body and stops there.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // Field 1 holds FromUser as a nested message. If the field repeats, the later
                    // occurrence is merged into the value built from the earlier one, because the
                    // current value is passed back into Read.
                    case 1:
                        {
                            // The object is created only when the first field arrives, so every
                            // branch repeats this check before it touches instance.
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceWallMessageReport();
                                // Registers the new object with the reader as soon as it exists,
                                // before its fields are filled in.
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            {
                                // The existing FromUser value goes into the nested Read so that
                                // new data merges into it. A null value makes that overload create
                                // a fresh object.
                                var oldVal = instance.FromUser;
                                // StartSubItem limits the reader to the length-prefixed bytes of
                                // the nested message, which makes the nested loop end at their
                                // end. EndSubItem then restores the outer limit.
                                var subToken = ProtoReader.StartSubItem(source);
                                var newVal = Read(oldVal, source);
                                ProtoReader.EndSubItem(subToken, source);
                                // A null result leaves the current FromUser untouched instead of
                                // clearing it.
                                if ((object)newVal != null)
                                {
                                    instance.FromUser = newVal;
                                }
                                break;
                            }
                        }
                    // Any field number this type does not know lands here. Its raw bytes are
                    // stored on the instance instead of being skipped.
                    default:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceWallMessageReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            // Keeps the unknown field's bytes on the object, so the Write
                            // overloads can emit it again through ProtoWriter.AppendExtensionData
                            // and unknown fields survive a read-then-write round trip.
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            // An empty message has no field headers at all. This fallback still returns a new,
            // registered object with default values rather than null.
            if (instance == null)
            {
                var tmp = new Api.AllianceWallMessageReport();
                ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        /// <summary>
        /// Serializes an AllianceRankChangedReport in this order: NewRank (1), AllianceMemberRoles
        /// (2), ObsoleteAllianceInfo (3), AllianceInfo (4), then any kept unknown fields.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceRankChangedReport instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact declared type is accepted. A derived instance makes
            // ThrowUnexpectedSubtype raise an error before any bytes of this message are written.
            Type type = instance.GetType();
            if (type != typeof(global::MelteLio.StrategyX.Common.Api.AllianceRankChangedReport))
            {
                ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceRankChangedReport), type);
            }
            {
                // Enum values are written through an explicit switch, so only the listed
                // AllianceMemberRank members can reach the wire, each as its underlying integer.
                var field = instance.NewRank;
                // The header is written before the value is checked and with no default check, so
                // NewRank is always present in the output, even when it holds the enum's default.
                ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
                switch (field)
                {
                    case Api.AllianceMemberRank.Member:
                        ProtoWriter.WriteInt32((int)Api.AllianceMemberRank.Member, dest);
                        break;
                    case Api.AllianceMemberRank.Ex2IC:
                        ProtoWriter.WriteInt32((int)Api.AllianceMemberRank.Ex2IC, dest);
                        break;
                    case Api.AllianceMemberRank.ExIC:
                        ProtoWriter.WriteInt32((int)Api.AllianceMemberRank.ExIC, dest);
                        break;
                    case Api.AllianceMemberRank.Veteran:
                        ProtoWriter.WriteInt32((int)Api.AllianceMemberRank.Veteran, dest);
                        break;
                    case Api.AllianceMemberRank.Diplomat:
                        ProtoWriter.WriteInt32((int)Api.AllianceMemberRank.Diplomat, dest);
                        break;
                    case Api.AllianceMemberRank.DeputyChief:
                        ProtoWriter.WriteInt32((int)Api.AllianceMemberRank.DeputyChief, dest);
                        break;
                    case Api.AllianceMemberRank.Chief:
                        ProtoWriter.WriteInt32((int)Api.AllianceMemberRank.Chief, dest);
                        break;
                    // A numeric value that matches no listed member, for example one produced by
                    // casting an arbitrary int to the enum, raises an enum exception instead of
                    // being written.
                    default:
                        ProtoWriter.ThrowEnumException(dest, field);
                        break;
                }
            }

            {
                // A null roles collection writes nothing for field 2. A reader then leaves its own
                // AllianceMemberRoles as it was, or as null on a fresh object.
                var collection = instance.AllianceMemberRoles;
                if (collection != null)
                {
                    // Roles are written unpacked, with one header per element. A list holding 3
                    // and 5 becomes header 2/varint, 3, header 2/varint, 5. The Read overload
                    // accepts both this form and the packed form.
                    foreach (int item in collection)
                    {
                        ProtoWriter.WriteFieldHeader(2, WireType.Varint, dest);
                        ProtoWriter.WriteInt32(item, dest);
                    }
                }
            }

            {
                // ObsoleteAllianceInfo and AllianceInfo are independent fields, 3 and 4. Each is
                // written only when it is non-null, so either one, both or neither can appear.
                var obj = instance.ObsoleteAllianceInfo;
                if (obj != null)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);

                    // StartSubItem opens a length-delimited sub-message for the nested object, and
                    // EndSubItem completes its length prefix once the nested Write has produced
                    // the bytes.
                    var tmp = ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    ProtoWriter.EndSubItem(tmp, dest);
                }
            }

            {
                // Field 4 follows the same nested-message pattern as field 3. The Write overload
                // used is the one for AllianceInfo's declared type.
                var obj = instance.AllianceInfo;
                if (obj != null)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);

                    var tmp = ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    ProtoWriter.EndSubItem(tmp, dest);
                }
            }

            // Extension data goes last, after every known field, and holds whatever unknown fields
            // a previous Read stored on this instance.
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads an AllianceRankChangedReport, merging into instance when one is given. A repeated
        /// field 1 overwrites NewRank, a repeated field 2 appends to the roles list, and repeated
        /// fields 3 and 4 merge into the nested objects.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceRankChangedReport Read(global::MelteLio.StrategyX.Common.Api.AllianceRankChangedReport instance, global::ProtoBuf.ProtoReader source)
        {
            // Holds the enum value converted from the wire. It is declared outside the loop and
            // starts at the enum default.
            global::MelteLio.StrategyX.Common.Api.AllianceMemberRank newVal_NewRank = default(global::MelteLio.StrategyX.Common.Api.AllianceMemberRank);
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceRankChangedReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            // The enum arrives as a plain varint and is mapped back by value, so
                            // only the integers of the listed members are accepted.
                            var field = source.ReadInt32();
                            switch (field)
                            {
                                case (int)Api.AllianceMemberRank.Member:
                                    newVal_NewRank = Api.AllianceMemberRank.Member;
                                    break;
                                case (int)Api.AllianceMemberRank.Ex2IC:
                                    newVal_NewRank = Api.AllianceMemberRank.Ex2IC;
                                    break;
                                case (int)Api.AllianceMemberRank.ExIC:
                                    newVal_NewRank = Api.AllianceMemberRank.ExIC;
                                    break;
                                case (int)Api.AllianceMemberRank.Veteran:
                                    newVal_NewRank = Api.AllianceMemberRank.Veteran;
                                    break;
                                case (int)Api.AllianceMemberRank.Diplomat:
                                    newVal_NewRank = Api.AllianceMemberRank.Diplomat;
                                    break;
                                case (int)Api.AllianceMemberRank.DeputyChief:
                                    newVal_NewRank = Api.AllianceMemberRank.DeputyChief;
                                    break;
                                case (int)Api.AllianceMemberRank.Chief:
                                    newVal_NewRank = Api.AllianceMemberRank.Chief;
                                    break;
                                // An integer outside the listed members is passed to
                                // ThrowEnumException together with the enum type, to report the
                                // unexpected value.
                                default:
                                    source.ThrowEnumException(typeof(Api.AllianceMemberRank), field);
                                    break;
                            }

                            // The converted value is stored straight away, so when field 1 appears
                            // twice the last occurrence wins.
                            instance.NewRank = newVal_NewRank;
                            break;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceRankChangedReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            {
                                // orig remembers the list the instance already had, so further
                                // down the property is assigned only when a new list had to be
                                // made here.
                                var list = instance.AllianceMemberRoles;
                                var orig = list;
                                // Incoming elements are appended to an existing list and never
                                // replace it, so reading into a populated instance keeps the old
                                // roles ahead of the new ones.
                                if (list == null) list = new List<int>();
                                // Wire type String means the packed form: one length-prefixed
                                // block of varints. Any other wire type means the unpacked form
                                // with one header per element.
                                if (source.WireType != WireType.String)
                                {
                                    var field = source.FieldNumber;
                                    // The first element's header has already been read.
                                    // TryReadFieldHeader consumes the next header only if it
                                    // carries the same field number, so a run of consecutive
                                    // field-2 entries is read in this one loop. A different header
                                    // is left for the outer loop.
                                    do
                                    {
                                        list.Add(source.ReadInt32());
                                    } while (source.TryReadFieldHeader(field));
                                }
                                else
                                {
                                    // In the packed form HasSubValue keeps reporting data until
                                    // the block's length is used up. For a block holding 3 and 5
                                    // the loop adds both and then EndSubItem closes the block.
                                    var subToken = ProtoReader.StartSubItem(source);
                                    while (ProtoReader.HasSubValue(WireType.Varint, source))
                                    {
                                        list.Add(source.ReadInt32());
                                    }
                                    ProtoReader.EndSubItem(subToken, source);
                                }
                                // The reference comparison skips the setter when elements were
                                // added in place to a list the instance already held.
                                if ((object)orig != (object)list) instance.AllianceMemberRoles = list;
                                break;
                            }
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceRankChangedReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            {
                                // Field 3 is merged into the current ObsoleteAllianceInfo through
                                // the Read overload for that property's type. A null result keeps
                                // the existing value.
                                var oldVal = instance.ObsoleteAllianceInfo;
                                var subToken = ProtoReader.StartSubItem(source);
                                var newVal = Read(oldVal, source);
                                ProtoReader.EndSubItem(subToken, source);
                                if ((object)newVal != null)
                                {
                                    instance.ObsoleteAllianceInfo = newVal;
                                }
                                break;
                            }
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceRankChangedReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            {
                                // Field 4 is handled the same way as field 3 but targets
                                // AllianceInfo, so the two properties are filled independently
                                // from their own field numbers.
                                var oldVal = instance.AllianceInfo;
                                var subToken = ProtoReader.StartSubItem(source);
                                var newVal = Read(oldVal, source);
                                ProtoReader.EndSubItem(subToken, source);
                                if ((object)newVal != null)
                                {
                                    instance.AllianceInfo = newVal;
                                }
                                break;
                            }
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceRankChangedReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            // When the message carries no fields, this gives back a new object whose NewRank is
            // the enum default and whose roles list is left unset.
            if (instance == null)
            {
                var tmp = new Api.AllianceRankChangedReport();
                ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        /// <summary>
        /// Writes AllianceDisbandReport, whose only known field is AllianceName as string field 1,
        /// followed by any kept unknown fields.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceDisbandReport instance, global::ProtoBuf.ProtoWriter dest)
        {
            Type type = instance.GetType();
            if (type != typeof(global::MelteLio.StrategyX.Common.Api.AllianceDisbandReport))
            {
                ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceDisbandReport), type);
            }
            {
                // A null name emits no field at all, so the reader's AllianceName keeps whatever
                // value it already had.
                var obj = instance.AllianceName;
                if (obj != null)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    ProtoWriter.WriteString(obj, dest);
                }
            }

            // Re-emits the raw unknown fields kept from an earlier Read of this instance.
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads an AllianceDisbandReport. Field 1 sets AllianceName, and everything else is stored
        /// as extension data.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceDisbandReport Read(global::MelteLio.StrategyX.Common.Api.AllianceDisbandReport instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceDisbandReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            {
                                // If field 1 appears more than once, each occurrence overwrites
                                // the previous one, so the last name read is kept. A null result
                                // leaves the current name as it is.
                                var newVal = source.ReadString();
                                if (newVal != null)
                                {
                                    instance.AllianceName = newVal;
                                }
                                break;
                            }
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceDisbandReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                var tmp = new Api.AllianceDisbandReport();
                ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        /// <summary>
        /// Writes AllianceLeftReport with two nested alliance objects, ObsoleteFormerAlliance as
        /// field 1 and FormerAlliance as field 2, each only when non-null.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceLeftReport instance, global::ProtoBuf.ProtoWriter dest)
        {
            Type type = instance.GetType();
            if (type != typeof(global::MelteLio.StrategyX.Common.Api.AllianceLeftReport))
            {
                ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceLeftReport), type);
            }
            {
                // Field 1 is written with its own sub-item framing. A null value omits the field
                // completely rather than writing an empty message.
                var obj = instance.ObsoleteFormerAlliance;
                if (obj != null)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);

                    var tmp = ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    ProtoWriter.EndSubItem(tmp, dest);
                }
            }

            {
                // Field 2 is framed the same way, using the Write overload chosen by
                // FormerAlliance's declared type.
                var obj = instance.FormerAlliance;
                if (obj != null)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);

                    var tmp = ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    ProtoWriter.EndSubItem(tmp, dest);
                }
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads an AllianceLeftReport by merging nested data for fields 1 and 2 into the existing
        /// property values. Unknown fields go to extension data.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceLeftReport Read(global::MelteLio.StrategyX.Common.Api.AllianceLeftReport instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceLeftReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            {
                                // The current ObsoleteFormerAlliance is passed in so that repeated
                                // or partial data merges into it. A null result keeps the old
                                // value.
                                var oldVal = instance.ObsoleteFormerAlliance;
                                var subToken = ProtoReader.StartSubItem(source);
                                var newVal = Read(oldVal, source);
                                ProtoReader.EndSubItem(subToken, source);
                                if ((object)newVal != null)
                                {
                                    instance.ObsoleteFormerAlliance = newVal;
                                }
                                break;
                            }
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceLeftReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            {
                                var oldVal = instance.FormerAlliance;
                                var subToken = ProtoReader.StartSubItem(source);
                                var newVal = Read(oldVal, source);
                                ProtoReader.EndSubItem(subToken, source);
                                if ((object)newVal != null)
                                {
                                    instance.FormerAlliance = newVal;
                                }
                                break;
                            }
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceLeftReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                var tmp = new Api.AllianceLeftReport();
                ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        /// <summary>
        /// Writes AllianceExpelledFromReport as ObsoleteAlliance (1, nested), Message (2, string),
        /// Alliance (3, nested) and then the kept unknown fields. Null members are skipped.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceExpelledFromReport instance, global::ProtoBuf.ProtoWriter dest)
        {
            Type type = instance.GetType();
            if (type != typeof(global::MelteLio.StrategyX.Common.Api.AllianceExpelledFromReport))
            {
                ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceExpelledFromReport), type);
            }
            {
                var obj = instance.ObsoleteAlliance;
                if (obj != null)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);

                    var tmp = ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    ProtoWriter.EndSubItem(tmp, dest);
                }
            }

            {
                // Message is the only plain string in this type. It is written length-delimited
                // under field 2 and only when non-null.
                var obj = instance.Message;
                if (obj != null)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    ProtoWriter.WriteString(obj, dest);
                }
            }

            {
                var obj = instance.Alliance;
                if (obj != null)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);

                    var tmp = ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    ProtoWriter.EndSubItem(tmp, dest);
                }
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads an AllianceExpelledFromReport. Fields 1 and 3 merge into their nested objects,
        /// field 2 replaces Message with the last string read, and other fields are kept as
        /// extension data.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceExpelledFromReport Read(global::MelteLio.StrategyX.Common.Api.AllianceExpelledFromReport instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceExpelledFromReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            {
                                var oldVal = instance.ObsoleteAlliance;
                                var subToken = ProtoReader.StartSubItem(source);
                                var newVal = Read(oldVal, source);
                                ProtoReader.EndSubItem(subToken, source);
                                if ((object)newVal != null)
                                {
                                    instance.ObsoleteAlliance = newVal;
                                }
                                break;
                            }
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceExpelledFromReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            {
                                // A null string result leaves Message unchanged, which matches the
                                // Write side omitting the field for a null Message.
                                var newVal = source.ReadString();
                                if (newVal != null)
                                {
                                    instance.Message = newVal;
                                }
                                break;
                            }
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceExpelledFromReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            {
                                // Field 3 targets Alliance, separate from ObsoleteAlliance in
                                // field 1, even when both carry the same kind of data.
                                var oldVal = instance.Alliance;
                                var subToken = ProtoReader.StartSubItem(source);
                                var newVal = Read(oldVal, source);
                                ProtoReader.EndSubItem(subToken, source);
                                if ((object)newVal != null)
                                {
                                    instance.Alliance = newVal;
                                }
                                break;
                            }
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceExpelledFromReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                var tmp = new Api.AllianceExpelledFromReport();
                ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        /// <summary>
        /// Writes AllianceChiefChangedReport, which has only NewChiefInfo as nested field 1,
        /// followed by the kept unknown fields.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceChiefChangedReport instance, global::ProtoBuf.ProtoWriter dest)
        {
            Type type = instance.GetType();
            if (type != typeof(global::MelteLio.StrategyX.Common.Api.AllianceChiefChangedReport))
            {
                ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceChiefChangedReport), type);
            }
            {
                var obj = instance.NewChiefInfo;
                if (obj != null)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);

                    var tmp = ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    ProtoWriter.EndSubItem(tmp, dest);
                }
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads an AllianceChiefChangedReport. Field 1 merges into NewChiefInfo, and an empty
        /// message still yields a new object.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceChiefChangedReport Read(global::MelteLio.StrategyX.Common.Api.AllianceChiefChangedReport instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceChiefChangedReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            {
                                // The existing NewChiefInfo is passed into the nested Read, so new
                                // data merges into it. A null value makes that overload create the
                                // object.
                                var oldVal = instance.NewChiefInfo;
                                var subToken = ProtoReader.StartSubItem(source);
                                var newVal = Read(oldVal, source);
                                ProtoReader.EndSubItem(subToken, source);
                                if ((object)newVal != null)
                                {
                                    instance.NewChiefInfo = newVal;
                                }
                                break;
                            }
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceChiefChangedReport();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                var tmp = new Api.AllianceChiefChangedReport();
                ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        /// <summary>
        /// Writes AllianceMembershipChangeReportForChief as TargetUser (1, nested, only when
        /// non-null) and ActionKind (2, varint, always written), then the kept unknown fields.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceMembershipChangeReportForChief instance, global::ProtoBuf.ProtoWriter dest)
        {
            Type type = instance.GetType();
            if (type != typeof(global::MelteLio.StrategyX.Common.Api.AllianceMembershipChangeReportForChief))
            {
                ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceMembershipChangeReportForChief), type);
            }
            {
                // TargetUser is framed as a length-delimited sub-message and written by the
                // overload for its declared type.
                var obj = instance.TargetUser;
                if (obj != null)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);

                    var tmp = ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    ProtoWriter.EndSubItem(tmp, dest);
                }
            }

            {
                // ActionKind is written even when it holds the enum default, because no default
                // check precedes the header.
                var field = instance.ActionKind;
                ProtoWriter.WriteFieldHeader(2, WireType.Varint, dest);
                switch (field)
                {
                    case Api.AllianceMembershipChangeKind.Joined:
                        ProtoWriter.WriteInt32((int)Api.AllianceMembershipChangeKind.Joined, dest);
                        break;
                    case Api.AllianceMembershipChangeKind.Left:
                        ProtoWriter.WriteInt32((int)Api.AllianceMembershipChangeKind.Left, dest);
                        break;
                    case Api.AllianceMembershipChangeKind.ExpelledBySystem:
                        ProtoWriter.WriteInt32((int)Api.AllianceMembershipChangeKind.ExpelledBySystem, dest);
                        break;
                    // An ActionKind value that is not one of the three listed members raises an
                    // enum exception after its header has already gone to the writer.
                    default:
                        ProtoWriter.ThrowEnumException(dest, field);
                        break;
                }
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads an AllianceMembershipChangeReportForChief. Field 1 merges into TargetUser, field 2
        /// is converted to ActionKind, and unknown fields are stored as extension data.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceMembershipChangeReportForChief Read(global::MelteLio.StrategyX.Common.Api.AllianceMembershipChangeReportForChief instance, global::ProtoBuf.ProtoReader source)
        {
            // Starts at the enum default and is set by field 2. When the message has no field 2,
            // ActionKind is never assigned here.
            global::MelteLio.StrategyX.Common.Api.AllianceMembershipChangeKind newVal_ActionKind = default(global::MelteLio.StrategyX.Common.Api.AllianceMembershipChangeKind);
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceMembershipChangeReportForChief();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            {
                                var oldVal = instance.TargetUser;
                                var subToken = ProtoReader.StartSubItem(source);
                                var newVal = Read(oldVal, source);
                                ProtoReader.EndSubItem(subToken, source);
                                if ((object)newVal != null)
                                {
                                    instance.TargetUser = newVal;
                                }
                                break;
                            }
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceMembershipChangeReportForChief();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            // The varint is compared against the integers of Joined, Left and
                            // ExpelledBySystem only, so every other number goes to the default
                            // branch.
                            var field = source.ReadInt32();
                            switch (field)
                            {
                                case (int)Api.AllianceMembershipChangeKind.Joined:
                                    newVal_ActionKind = Api.AllianceMembershipChangeKind.Joined;
                                    break;
                                case (int)Api.AllianceMembershipChangeKind.Left:
                                    newVal_ActionKind = Api.AllianceMembershipChangeKind.Left;
                                    break;
                                case (int)Api.AllianceMembershipChangeKind.ExpelledBySystem:
                                    newVal_ActionKind = Api.AllianceMembershipChangeKind.ExpelledBySystem;
                                    break;
                                // An unlisted integer is reported through ThrowEnumException,
                                // together with the enum type and the value received.
                                default:
                                    source.ThrowEnumException(typeof(Api.AllianceMembershipChangeKind), field);
                                    break;
                            }

                            instance.ActionKind = newVal_ActionKind;
                            break;
                        }
                    // Unknown fields are kept so that a later Write of this instance emits them
                    // again after ActionKind.
                    default:
                        {
                            if (instance == null)
                            {
                                var tmp = new Api.AllianceMembershipChangeReportForChief();
                                ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            // A message with no fields at all still returns a new, registered object, never null.
            if (instance == null)
            {
                var tmp = new Api.AllianceMembershipChangeReportForChief();
                ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }
    }
}
