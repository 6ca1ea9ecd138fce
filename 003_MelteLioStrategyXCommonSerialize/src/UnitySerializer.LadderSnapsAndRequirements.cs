/*
 * Converts the game's network messages to and from the protocol buffers wire format with per-type
 * routines on a protobuf-net type model. Each message type has a Write overload and a Read
 * overload. Write emits field headers and values in field-number order. Read loops over field
 * headers until the current message or sub-item ends, filling an object it creates on first need.
 * Nested messages are framed by StartSubItem and EndSubItem around a call to the matching
 * overload, so every start must be paired with its end. Enums pass through explicit switch tables,
 * and any number outside a table throws instead of passing through. Fields a Read routine does not
 * recognize are kept as extension data on the object, and Write appends them back at the end.
 */
using System.Collections.Generic;

namespace MelteLio.StrategyX.Common.Serializer
{
    public sealed partial class UnitySerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Decodes an AllianceHallBonusKind value, mapping wire values 0 through 4 to Undefined,
        /// Legion, Duplication, Bravery and Construction; for example a wire value 3 yields
        /// Bravery. Any other number, negative ones included, goes to ThrowEnumException, so an
        /// unknown bonus kind fails the read instead of producing an unnamed enum value.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceHallBonusKind Read(global::MelteLio.StrategyX.Common.Api.AllianceHallBonusKind x, global::ProtoBuf.ProtoReader source)
        {
            global::MelteLio.StrategyX.Common.Api.AllianceHallBonusKind val = default(global::MelteLio.StrategyX.Common.Api.AllianceHallBonusKind);
            // The caller has already consumed the field header, so only the varint value is read
            // here, as a signed 32-bit number.
            int num = source.ReadInt32();
            switch (num)
            {
                case 0:
                    val = global::MelteLio.StrategyX.Common.Api.AllianceHallBonusKind.Undefined;
                    break;
                case 1:
                    val = global::MelteLio.StrategyX.Common.Api.AllianceHallBonusKind.Legion;
                    break;
                case 2:
                    val = global::MelteLio.StrategyX.Common.Api.AllianceHallBonusKind.Duplication;
                    break;
                case 3:
                    val = global::MelteLio.StrategyX.Common.Api.AllianceHallBonusKind.Bravery;
                    break;
                case 4:
                    val = global::MelteLio.StrategyX.Common.Api.AllianceHallBonusKind.Construction;
                    break;
                default:
                    source.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.AllianceHallBonusKind), num);
                    break;
            }
            return val;
        }

        /// <summary>
        /// Encodes an AllianceHallState as field 1 with varint wire type, writing Declared as 1 and
        /// Completed as 2; wire value 0 is never produced. Any other enum value goes to
        /// ThrowEnumException.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceHallState obj, global::ProtoBuf.ProtoWriter dest)
        {
            // The header goes out before the switch chooses the value, so every branch that
            // returns normally must write exactly one varint after it.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (obj)
            {
                case global::MelteLio.StrategyX.Common.Api.AllianceHallState.Declared:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::MelteLio.StrategyX.Common.Api.AllianceHallState.Completed:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
                    break;
            }
        }

        /// <summary>
        /// Decodes an AllianceHallState using the same table as the Write overload above: 1 is
        /// Declared and 2 is Completed. A zero on the wire is not in the table and is rejected by
        /// ThrowEnumException, so it is an error here, not a default state. Both tables must change
        /// together, or a value written by one side fails on the other.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceHallState Read(global::MelteLio.StrategyX.Common.Api.AllianceHallState x, global::ProtoBuf.ProtoReader source)
        {
            global::MelteLio.StrategyX.Common.Api.AllianceHallState val = default(global::MelteLio.StrategyX.Common.Api.AllianceHallState);
            int num = source.ReadInt32();
            switch (num)
            {
                case 1:
                    val = global::MelteLio.StrategyX.Common.Api.AllianceHallState.Declared;
                    break;
                case 2:
                    val = global::MelteLio.StrategyX.Common.Api.AllianceHallState.Completed;
                    break;
                default:
                    source.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.AllianceHallState), num);
                    break;
            }
            return val;
        }

        /// <summary>
        /// Serializes one LadderDataSnap. Id (1), InfoCropped (2) and LeagueId (5) are skipped when
        /// null and are otherwise written as length-delimited sub-messages through their own Write
        /// overloads. Points (3), LeagueType (4) and IsDisplayOnly (6) are always written, even
        /// when zero or false, so a reader always receives them.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.LadderDataSnap obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact LadderDataSnap type is accepted, and a derived instance throws
            // through ThrowUnexpectedSubtype. This routine writes only these fields and no subtype
            // marker, and the Read overload always rebuilds a plain LadderDataSnap.
            if (((object)obj).GetType() != (object)(typeof(global::MelteLio.StrategyX.Common.Api.LadderDataSnap)))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.LadderDataSnap), ((object)obj).GetType());
            }
            global::MelteLio.StrategyX.Common.Api.LadderId id = obj.Id;
            // One token variable serves every nested field, because each StartSubItem is closed by
            // its EndSubItem before the next sub-message starts.
            global::ProtoBuf.SubItemToken token;
            if (id != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens the length-delimited frame for the nested message and
                // EndSubItem closes it. Leaving out the EndSubItem would leave the frame open
                // around the fields that follow.
                token = global::ProtoBuf.ProtoWriter.StartSubItem(id, writer);
                Write(id, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::MelteLio.StrategyX.Common.Api.LadderInfoCropped infoCropped = obj.InfoCropped;
            if (infoCropped != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(infoCropped, writer);
                Write(infoCropped, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            ulong points = obj.Points;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            // Points is unsigned 64-bit and goes out as a plain varint, so very large totals take
            // up to ten bytes; zero is still written as one byte after the header.
            global::ProtoBuf.ProtoWriter.WriteUInt64(points, writer);
            int leagueType = obj.LeagueType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            // LeagueType on this class is an int, not the LeagueType enum, so no table check
            // happens and any integer is written; a negative value becomes a ten-byte
            // sign-extended varint.
            global::ProtoBuf.ProtoWriter.WriteInt32(leagueType, writer);
            global::MelteLio.StrategyX.Common.Api.LadderLeagueId leagueId = obj.LeagueId;
            if (leagueId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(leagueId, writer);
                Write(leagueId, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // The flag is written as varint 0 or 1, so false is still present on the wire.
            bool isDisplayOnly = obj.IsDisplayOnly;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(isDisplayOnly, writer);
            // Re-emits unrecognized fields that an earlier Read stored on this object, after all
            // known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Rebuilds a LadderDataSnap from the current message, filling obj when one is passed and
        /// creating one otherwise. Fields may arrive in any order. A repeated scalar field
        /// overwrites the earlier value, and a repeated sub-message field hands the current value
        /// back to its nested Read. Fields that never arrive keep the value the target already
        /// held.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.LadderDataSnap Read(global::MelteLio.StrategyX.Common.Api.LadderDataSnap obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the current frame, so a snapshot read as a
            // list element stops at its own length limit and leaves the list's next element
            // unread.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                global::ProtoBuf.SubItemToken token;
                if (fieldNumber == 1)
                {
                    // The instance is created on the first field seen and registered with the
                    // reader through NoteObject. The same guard repeats in every branch because
                    // any field can be the first one.
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LadderDataSnap val = new global::MelteLio.StrategyX.Common.Api.LadderDataSnap();
                        global::ProtoBuf.ProtoReader.NoteObject(val, reader);
                        obj = val;
                    }
                    // The current Id is passed to the nested Read so an existing value can be
                    // filled in. A null result leaves obj.Id untouched rather than clearing it.
                    global::MelteLio.StrategyX.Common.Api.LadderId val2 = obj.Id;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::MelteLio.StrategyX.Common.Api.LadderId val3 = Read(val2, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    global::MelteLio.StrategyX.Common.Api.LadderId val4 = val3;
                    if (val4 != null)
                    {
                        obj.Id = val4;
                    }
                    // continue skips the remaining field tests for this header; the later branches
                    // reach the loop end through the else-if chain instead, with the same effect.
                    continue;
                }
                if (fieldNumber == 2)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LadderDataSnap val5 = new global::MelteLio.StrategyX.Common.Api.LadderDataSnap();
                        global::ProtoBuf.ProtoReader.NoteObject(val5, reader);
                        obj = val5;
                    }
                    // Same handling as field 1: the existing InfoCropped goes to its own Read
                    // overload inside a sub-item frame and is replaced only by a non-null result.
                    global::MelteLio.StrategyX.Common.Api.LadderInfoCropped val6 = obj.InfoCropped;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::MelteLio.StrategyX.Common.Api.LadderInfoCropped val7 = Read(val6, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    global::MelteLio.StrategyX.Common.Api.LadderInfoCropped val8 = val7;
                    if (val8 != null)
                    {
                        obj.InfoCropped = val8;
                    }
                    continue;
                }
                if (fieldNumber == 3)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LadderDataSnap val9 = new global::MelteLio.StrategyX.Common.Api.LadderDataSnap();
                        global::ProtoBuf.ProtoReader.NoteObject(val9, reader);
                        obj = val9;
                    }
                    // Reads the varint as unsigned to match WriteUInt64 in the Write overload; a
                    // signed read would turn values above long.MaxValue negative.
                    ulong num = reader.ReadUInt64();
                    obj.Points = num;
                }
                else if (fieldNumber == 4)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LadderDataSnap val10 = new global::MelteLio.StrategyX.Common.Api.LadderDataSnap();
                        global::ProtoBuf.ProtoReader.NoteObject(val10, reader);
                        obj = val10;
                    }
                    int num2 = reader.ReadInt32();
                    // No enum table applies here, so any int32 on the wire is stored as is.
                    obj.LeagueType = num2;
                }
                else if (fieldNumber == 5)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LadderDataSnap val11 = new global::MelteLio.StrategyX.Common.Api.LadderDataSnap();
                        global::ProtoBuf.ProtoReader.NoteObject(val11, reader);
                        obj = val11;
                    }
                    // LeagueId follows the same frame-and-merge pattern and is a separate type
                    // from the integer LeagueType in field 4.
                    global::MelteLio.StrategyX.Common.Api.LadderLeagueId val12 = obj.LeagueId;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::MelteLio.StrategyX.Common.Api.LadderLeagueId val13 = Read(val12, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    global::MelteLio.StrategyX.Common.Api.LadderLeagueId val14 = val13;
                    if (val14 != null)
                    {
                        obj.LeagueId = val14;
                    }
                }
                else if (fieldNumber == 6)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LadderDataSnap val15 = new global::MelteLio.StrategyX.Common.Api.LadderDataSnap();
                        global::ProtoBuf.ProtoReader.NoteObject(val15, reader);
                        obj = val15;
                    }
                    bool flag = reader.ReadBoolean();
                    obj.IsDisplayOnly = flag;
                }
                else
                {
                    // Any field number other than 1 through 6 is stored as extension data on obj
                    // instead of failing, and the Write overload appends it back later.
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LadderDataSnap val16 = new global::MelteLio.StrategyX.Common.Api.LadderDataSnap();
                        global::ProtoBuf.ProtoReader.NoteObject(val16, reader);
                        obj = val16;
                    }
                    reader.AppendExtensionData(obj);
                }
            }
            // A message with no fields still yields a new LadderDataSnap, so this method never
            // returns null; every member then keeps whatever the constructor set.
            if (obj == null)
            {
                global::MelteLio.StrategyX.Common.Api.LadderDataSnap val17 = new global::MelteLio.StrategyX.Common.Api.LadderDataSnap();
                global::ProtoBuf.ProtoReader.NoteObject(val17, reader);
                obj = val17;
            }
            return obj;
        }

        /// <summary>
        /// Writes a LadderDataSnapList as repeated field 1, one length-delimited LadderDataSnap per
        /// element in list order. A null List and an empty List both emit no elements, so a reader
        /// cannot tell them apart and leaves its own List as it was.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.LadderDataSnapList obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (((object)obj).GetType() != (object)(typeof(global::MelteLio.StrategyX.Common.Api.LadderDataSnapList)))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.LadderDataSnapList), ((object)obj).GetType());
            }
            // Each element carries its own field-1 header, which is what lets the Read overload
            // collect a run of them with TryReadFieldHeader.
            List<global::MelteLio.StrategyX.Common.Api.LadderDataSnap> list = obj.List;
            if (list != null)
            {
                foreach (global::MelteLio.StrategyX.Common.Api.LadderDataSnap item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    // Each element goes through the LadderDataSnap Write above, so that overload's
                    // exact-type check applies to every element.
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Extension data goes after the elements, so unknown fields kept by an earlier Read
            // come last.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Collects repeated field-1 sub-messages into obj.List. When a List already exists,
        /// elements are appended to it in place; a new list is built only when obj.List is null,
        /// and it is then assigned. For example, an object whose List already holds 2 snapshots,
        /// read against a message carrying 3 elements, ends with 5 entries in the same List
        /// instance.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.LadderDataSnapList Read(global::MelteLio.StrategyX.Common.Api.LadderDataSnapList obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LadderDataSnapList val = new global::MelteLio.StrategyX.Common.Api.LadderDataSnapList();
                        global::ProtoBuf.ProtoReader.NoteObject(val, reader);
                        obj = val;
                    }
                    // list2 keeps the original reference so the code after the loop can tell
                    // whether a new list was made and needs assigning.
                    List<global::MelteLio.StrategyX.Common.Api.LadderDataSnap> list = obj.List;
                    List<global::MelteLio.StrategyX.Common.Api.LadderDataSnap> list2 = list;
                    if (list == null)
                    {
                        list = new List<global::MelteLio.StrategyX.Common.Api.LadderDataSnap>();
                    }
                    // The number of the header just read is kept, and TryReadFieldHeader below
                    // consumes the next header only when it carries that same number. A run of
                    // consecutive elements is read in one pass, and a different field ends the run
                    // and goes back to the outer loop.
                    int fieldNumber2 = reader.FieldNumber;
                    do
                    {
                        List<global::MelteLio.StrategyX.Common.Api.LadderDataSnap> list3 = list;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read with a null target, so every entry is a fresh
                        // LadderDataSnap; an empty element sub-message still yields a non-null
                        // snapshot.
                        global::MelteLio.StrategyX.Common.Api.LadderDataSnap item = Read((global::MelteLio.StrategyX.Common.Api.LadderDataSnap)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list3.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber2));
                    // When obj.List already existed, list2 and list are the same reference and the
                    // items were added in place, so nothing is assigned. If field 1 appears again
                    // after some other field, the outer loop comes back here, finds the list now
                    // set, and keeps appending.
                    List<global::MelteLio.StrategyX.Common.Api.LadderDataSnap> list4 = (list2 == list) ? null : list;
                    if (list4 != null)
                    {
                        obj.List = list4;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LadderDataSnapList val2 = new global::MelteLio.StrategyX.Common.Api.LadderDataSnapList();
                        global::ProtoBuf.ProtoReader.NoteObject(val2, reader);
                        obj = val2;
                    }
                    // Unknown fields are kept as extension data, as in the LadderDataSnap reader.
                    reader.AppendExtensionData(obj);
                }
            }
            // As with LadderDataSnap, a message with no fields returns a new, non-null object.
            if (obj == null)
            {
                global::MelteLio.StrategyX.Common.Api.LadderDataSnapList val3 = new global::MelteLio.StrategyX.Common.Api.LadderDataSnapList();
                global::ProtoBuf.ProtoReader.NoteObject(val3, reader);
                obj = val3;
            }
            return obj;
        }

        /// <summary>
        /// Serializes a LeagueRequirementInfo as six varint fields in number order: LeagueType,
        /// RequiredInfluence, ParticipantKind, MaximumInfluence, RequiredCastleLevel,
        /// MaximumCastleLevel. Every field is written even when zero, so a reader overwrites all
        /// six. No range or ordering between the required and maximum bounds is checked here.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (((object)obj).GetType() != (object)(typeof(global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo)))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo), ((object)obj).GetType());
            }
            int leagueType = obj.LeagueType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(leagueType, writer);
            // The influence bounds (fields 2 and 4) are unsigned 64-bit, while LeagueType,
            // ParticipantKind and the castle levels are signed int32. The Read overload must use
            // the matching signed or unsigned call for each field number.
            ulong requiredInfluence = obj.RequiredInfluence;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt64(requiredInfluence, writer);
            int participantKind = obj.ParticipantKind;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(participantKind, writer);
            ulong maximumInfluence = obj.MaximumInfluence;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt64(maximumInfluence, writer);
            int requiredCastleLevel = obj.RequiredCastleLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(requiredCastleLevel, writer);
            int maximumCastleLevel = obj.MaximumCastleLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(maximumCastleLevel, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Fills a LeagueRequirementInfo using the same field numbers as the Write overload,
        /// creating the object on the first field when obj is null. Fields missing from the wire
        /// keep the target's prior value, and a repeated field number keeps the last value read.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo Read(global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo val = new global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val, reader);
                        obj = val;
                    }
                    int num = reader.ReadInt32();
                    obj.LeagueType = num;
                }
                else if (fieldNumber == 2)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo val2 = new global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val2, reader);
                        obj = val2;
                    }
                    // ReadUInt64 pairs with WriteUInt64 for influence fields 2 and 4, so values
                    // above long.MaxValue survive the round trip.
                    ulong num2 = reader.ReadUInt64();
                    obj.RequiredInfluence = num2;
                }
                else if (fieldNumber == 3)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo val3 = new global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val3, reader);
                        obj = val3;
                    }
                    int num3 = reader.ReadInt32();
                    obj.ParticipantKind = num3;
                }
                else if (fieldNumber == 4)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo val4 = new global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val4, reader);
                        obj = val4;
                    }
                    ulong num4 = reader.ReadUInt64();
                    obj.MaximumInfluence = num4;
                }
                else if (fieldNumber == 5)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo val5 = new global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val5, reader);
                        obj = val5;
                    }
                    int num5 = reader.ReadInt32();
                    obj.RequiredCastleLevel = num5;
                }
                else if (fieldNumber == 6)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo val6 = new global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val6, reader);
                        obj = val6;
                    }
                    int num6 = reader.ReadInt32();
                    obj.MaximumCastleLevel = num6;
                }
                else
                {
                    // Field numbers outside 1 through 6 are kept as extension data and written
                    // back by the Write overload.
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo val7 = new global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val7, reader);
                        obj = val7;
                    }
                    reader.AppendExtensionData(obj);
                }
            }
            // A message with no fields still yields a new object rather than null.
            if (obj == null)
            {
                global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo val8 = new global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo();
                global::ProtoBuf.ProtoReader.NoteObject(val8, reader);
                obj = val8;
            }
            return obj;
        }

        /// <summary>
        /// Writes a LeagueRequirementInfosList as repeated field 1, one LeagueRequirementInfo
        /// sub-message per element, in list order. A null or empty List emits no elements, only any
        /// stored extension data.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfosList obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (((object)obj).GetType() != (object)(typeof(global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfosList)))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfosList), ((object)obj).GetType());
            }
            List<global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo> list = obj.List;
            if (list != null)
            {
                foreach (global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads repeated field-1 elements into obj.List by the same rules as the
        /// LadderDataSnapList reader. An existing list grows in place, and a null one is replaced
        /// by a new list that is assigned after the run.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfosList Read(global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfosList obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfosList val = new global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfosList();
                        global::ProtoBuf.ProtoReader.NoteObject(val, reader);
                        obj = val;
                    }
                    List<global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo> list = obj.List;
                    List<global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo> list2 = list;
                    if (list == null)
                    {
                        list = new List<global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo>();
                    }
                    // Consecutive field-1 headers are consumed here through TryReadFieldHeader;
                    // the first header with another number stops the run and is left for the outer
                    // loop.
                    int fieldNumber2 = reader.FieldNumber;
                    do
                    {
                        List<global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo> list3 = list;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // A null target makes each element a new LeagueRequirementInfo instead of
                        // reusing an earlier one.
                        global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo item = Read((global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list3.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber2));
                    // Only a newly built list is assigned; an existing list already holds the
                    // added items.
                    List<global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo> list4 = (list2 == list) ? null : list;
                    if (list4 != null)
                    {
                        obj.List = list4;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfosList val2 = new global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfosList();
                        global::ProtoBuf.ProtoReader.NoteObject(val2, reader);
                        obj = val2;
                    }
                    reader.AppendExtensionData(obj);
                }
            }
            if (obj == null)
            {
                global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfosList val3 = new global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfosList();
                global::ProtoBuf.ProtoReader.NoteObject(val3, reader);
                obj = val3;
            }
            return obj;
        }

        /// <summary>
        /// Serializes a LadderParticipantsRangeRequest. StartOffset (1) and Limit (2) are left out
        /// entirely when zero. LadderId (4) is a sub-message that is skipped when null. LeagueType
        /// (5) is always written through a fixed enum table. No field numbered 3 is written from
        /// the object's own members.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (((object)obj).GetType() != (object)(typeof(global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest)))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest), ((object)obj).GetType());
            }
            int startOffset = obj.StartOffset;
            // Leaving out a zero means the reader keeps whatever StartOffset its target already
            // held. For example, a request with StartOffset 0 and Limit 50 puts only the field-2
            // header and the value 50 on the wire, and the Read overload never assigns
            // StartOffset.
            if (startOffset != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(startOffset, writer);
            }
            int limit = obj.Limit;
            if (limit != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(limit, writer);
            }
            global::MelteLio.StrategyX.Common.Api.LadderId ladderId = obj.LadderId;
            if (ladderId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                // Same sub-item framing as the nested fields of LadderDataSnap; the token is
                // scoped to this block because only one nested field exists here.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(ladderId, writer);
                Write(ladderId, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Unlike the two offsets, LeagueType is written even at its first value, and its
            // header goes out before the switch picks the number.
            global::MelteLio.StrategyX.Common.Api.LeagueType leagueType = obj.LeagueType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            // The wire numbers run 1 through 7 in the order HatRed to HatBlack; for example
            // HatBlue is written as 4. Any other value, including an integer cast to LeagueType
            // outside these named members, reaches ThrowEnumException.
            switch (leagueType)
            {
                case global::MelteLio.StrategyX.Common.Api.LeagueType.HatRed:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::MelteLio.StrategyX.Common.Api.LeagueType.HatOrange:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::MelteLio.StrategyX.Common.Api.LeagueType.HatViolet:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::MelteLio.StrategyX.Common.Api.LeagueType.HatBlue:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case global::MelteLio.StrategyX.Common.Api.LeagueType.HatYellow:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                case global::MelteLio.StrategyX.Common.Api.LeagueType.HatGreen:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
                case global::MelteLio.StrategyX.Common.Api.LeagueType.HatBlack:
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, leagueType);
                    break;
            }
            // Unknown fields kept from an earlier Read, including any field 3, are appended after
            // field 5.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a LadderParticipantsRangeRequest, assigning only the fields present on the wire
        /// and leaving the rest at the target's prior or constructor values. Field 3 has no branch,
        /// so it lands in extension data like any other unknown number.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest Read(global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest obj, global::ProtoBuf.ProtoReader reader)
        {
            // val lives outside the loop, but each field-5 occurrence sets it from the table
            // before storing it, so one occurrence never carries over into the next.
            global::MelteLio.StrategyX.Common.Api.LeagueType val = default(global::MelteLio.StrategyX.Common.Api.LeagueType);
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest val2 = new global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(val2, reader);
                        obj = val2;
                    }
                    // This branch runs only when the sender wrote a non-zero StartOffset, since
                    // the Write overload omits zero.
                    int num = reader.ReadInt32();
                    obj.StartOffset = num;
                }
                else if (fieldNumber == 2)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest val3 = new global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(val3, reader);
                        obj = val3;
                    }
                    int num2 = reader.ReadInt32();
                    obj.Limit = num2;
                }
                else if (fieldNumber == 4)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest val4 = new global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(val4, reader);
                        obj = val4;
                    }
                    global::MelteLio.StrategyX.Common.Api.LadderId val5 = obj.LadderId;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Same merge-then-assign-if-non-null handling as the LadderId field of
                    // LadderDataSnap: a null result leaves obj.LadderId unchanged.
                    global::MelteLio.StrategyX.Common.Api.LadderId val6 = Read(val5, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    global::MelteLio.StrategyX.Common.Api.LadderId val7 = val6;
                    if (val7 != null)
                    {
                        obj.LadderId = val7;
                    }
                }
                else if (fieldNumber == 5)
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest val8 = new global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(val8, reader);
                        obj = val8;
                    }
                    int num3 = reader.ReadInt32();
                    // Reverse of the writer's table: 1 through 7 map back to HatRed through
                    // HatBlack, so HatGreen written as 6 reads back as HatGreen. A zero or any
                    // number above 7 is rejected by ThrowEnumException, so this field has no
                    // accepted default wire value.
                    switch (num3)
                    {
                        case 1:
                            val = global::MelteLio.StrategyX.Common.Api.LeagueType.HatRed;
                            break;
                        case 2:
                            val = global::MelteLio.StrategyX.Common.Api.LeagueType.HatOrange;
                            break;
                        case 3:
                            val = global::MelteLio.StrategyX.Common.Api.LeagueType.HatViolet;
                            break;
                        case 4:
                            val = global::MelteLio.StrategyX.Common.Api.LeagueType.HatBlue;
                            break;
                        case 5:
                            val = global::MelteLio.StrategyX.Common.Api.LeagueType.HatYellow;
                            break;
                        case 6:
                            val = global::MelteLio.StrategyX.Common.Api.LeagueType.HatGreen;
                            break;
                        case 7:
                            val = global::MelteLio.StrategyX.Common.Api.LeagueType.HatBlack;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.LeagueType), num3);
                            break;
                    }
                    // If field 5 repeats, each occurrence overwrites LeagueType and the last one
                    // wins.
                    obj.LeagueType = val;
                }
                else
                {
                    if (obj == null)
                    {
                        global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest val9 = new global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(val9, reader);
                        obj = val9;
                    }
                    // Unknown field numbers, 3 included, are kept as extension data so the Write
                    // overload can emit them again.
                    reader.AppendExtensionData(obj);
                }
            }
            // A message with no fields yields a new request with none of its members assigned by
            // this method.
            if (obj == null)
            {
                global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest val10 = new global::MelteLio.StrategyX.Common.Api.LadderParticipantsRangeRequest();
                global::ProtoBuf.ProtoReader.NoteObject(val10, reader);
                obj = val10;
            }
            return obj;
        }
    }
}
