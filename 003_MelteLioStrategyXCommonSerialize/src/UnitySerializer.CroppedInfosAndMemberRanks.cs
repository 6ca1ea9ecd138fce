/*
 * Converts a set of shared game message types to and from the protobuf wire format, with one
 * static Write and one Read overload per type, all driven through a single ProtoWriter or
 * ProtoReader that is passed down every call. Writers emit each known field in ascending
 * field-number order. Nested messages are wrapped between a StartSubItem and EndSubItem pair and
 * handed to the matching overload. Readers loop over field headers, create the target object on
 * the first field, recurse into nested reads and keep unrecognised fields as extension data. The
 * two enum types are written as a single varint in field 1, and only a fixed set of values is
 * accepted in either direction.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Serializer
{

    public sealed partial class UnitySerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills or creates a KingdomLocationPair from the reader's current message. obj may be
        /// null, in which case an instance is built lazily. Fields 1 and 2 are nested
        /// KingdomLocation messages handled by the matching Read overload. The method never returns
        /// null, even for an empty message.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.KingdomLocationPair Read(global::MelteLio.StrategyX.Common.Api.KingdomLocationPair obj, global::ProtoBuf.ProtoReader reader)
        {
            // ReadFieldHeader yields 0 once the current message or sub-item is exhausted, which
            // ends the loop; each iteration consumes one header and its payload.
            int num;
            while((num = reader.ReadFieldHeader()) > 0) switch(num)
            {
                case 1:
                    // The object is created only when a field actually arrives, then registered
                    // with the reader through NoteObject. Each case repeats this check because any
                    // field may come first.
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.KingdomLocationPair(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    {
                        // The existing FirstPoint is passed in so the nested read merges into it.
                        // If field 1 appears twice, the second occurrence updates the same
                        // instance instead of starting fresh.
                        global::MelteLio.StrategyX.Common.Api.KingdomLocation current = obj.FirstPoint;
                        // StartSubItem confines the reader to the length-prefixed bytes of the
                        // nested message. The token must be handed back to EndSubItem, or the
                        // reader stays positioned inside the child and the remaining outer fields
                        // are misread.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::MelteLio.StrategyX.Common.Api.KingdomLocation value = Read(current, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // A null result leaves the current FirstPoint untouched rather than
                        // clearing it.
                        if((object)value != null) obj.FirstPoint = value;
                    }
                    break;
                case 2:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.KingdomLocationPair(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    {
                        global::MelteLio.StrategyX.Common.Api.KingdomLocation current = obj.SecondPoint;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::MelteLio.StrategyX.Common.Api.KingdomLocation value = Read(current, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if((object)value != null) obj.SecondPoint = value;
                    }
                    break;
                // Any field number other than 1 or 2 is stored on the object as extension data
                // instead of being discarded.
                default:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.KingdomLocationPair(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
            // Covers a message with no fields at all, such as a zero-length sub-item, so the
            // caller still receives a new, registered instance.
            if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.KingdomLocationPair(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Serialises AllianceHallInfoCropped as six fields in order. Nested references are omitted
        /// when null, but both ints are always written. A reader sees missing fields 1, 3, 5 and 6
        /// as "leave unchanged".
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted, so a derived instance raises an error instead of
            // being written without its extra members.
            if((object)obj.GetType()!=(object)typeof(global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped), obj.GetType());
            {
                global::MelteLio.StrategyX.Common.Api.AllianceHallId value = obj.HallId;
                // A null HallId produces no bytes at all for field 1. It is not written as an
                // empty message, so a reader cannot tell null from "never set".
                if(value != null)
                {
                    // WireType.String marks a length-delimited payload. For field 1 the header
                    // byte is (1 << 3) | 2 = 0x0A, followed by the length and the nested bytes.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem receives the value so the writer can finish the length prefix
                    // once the nested content is done. Every StartSubItem here is closed by
                    // EndSubItem with the same token before the next field begins.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                    Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                // Written even when zero. A bonus kind of 0 still costs two bytes: header 0x10
                // (field 2, varint) and value 0x00.
                int value = obj.AllianceHallBonusKind;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            {
                global::MelteLio.StrategyX.Common.Api.AllianceInfoCropped value = obj.AllianceInfoCropped;
                if(value != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                    Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                // Under standard protobuf int32 encoding, a negative tax written by WriteInt32
                // becomes a 10-byte varint, while values 0 to 127 take one byte after the 0x20
                // header.
                int value = obj.CurrentTax;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            {
                global::MelteLio.StrategyX.Common.Api.AllianceId value = obj.CapturedBy;
                if(value != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                    Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                global::MelteLio.StrategyX.Common.Api.KingdomLocation value = obj.Location;
                if(value != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                    Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Extension data collected when the object was read is written after all known fields,
            // so unrecognised fields survive a read-then-write round trip, though they always end
            // up last in the output.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads AllianceHallInfoCropped field by field, creating obj only on the first field and
        /// returning a non-null instance. Fields 1, 3, 5 and 6 merge into any nested objects that
        /// already exist. Fields 2 and 4 overwrite, so the last occurrence on the wire wins.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped Read(global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0) switch(num)
            {
                case 1:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    {
                        global::MelteLio.StrategyX.Common.Api.AllianceHallId current = obj.HallId;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::MelteLio.StrategyX.Common.Api.AllianceHallId value = Read(current, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if((object)value != null) obj.HallId = value;
                    }
                    break;
                case 2:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    {
                        // Read as a varint. A repeated field 2 simply replaces the earlier value.
                        int value = reader.ReadInt32();
                        obj.AllianceHallBonusKind = value;
                    }
                    break;
                case 3:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    {
                        // Passing the current AllianceInfoCropped lets the nested overload update
                        // it in place when the object was pre-populated.
                        global::MelteLio.StrategyX.Common.Api.AllianceInfoCropped current = obj.AllianceInfoCropped;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::MelteLio.StrategyX.Common.Api.AllianceInfoCropped value = Read(current, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if((object)value != null) obj.AllianceInfoCropped = value;
                    }
                    break;
                case 4:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    {
                        int value = reader.ReadInt32();
                        obj.CurrentTax = value;
                    }
                    break;
                case 5:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    {
                        // CapturedBy is merged the same way; a message without field 5 keeps
                        // whatever CapturedBy the object already had.
                        global::MelteLio.StrategyX.Common.Api.AllianceId current = obj.CapturedBy;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::MelteLio.StrategyX.Common.Api.AllianceId value = Read(current, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if((object)value != null) obj.CapturedBy = value;
                    }
                    break;
                case 6:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    {
                        // Location at field 6 here, unlike NpcCitadelInfoCropped where Location is
                        // field 2. Each type has its own numbering.
                        global::MelteLio.StrategyX.Common.Api.KingdomLocation current = obj.Location;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::MelteLio.StrategyX.Common.Api.KingdomLocation value = Read(current, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if((object)value != null) obj.Location = value;
                    }
                    break;
                default:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // Unknown fields are stored on the object, and the matching Write appends them
                    // back after field 6.
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Writes the citadel identifier as field 1 and its Location as field 2. Each is a
        /// length-delimited nested message and is skipped when null, then any stored extension data
        /// follows.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.NpcCitadelInfoCropped obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType()!=(object)typeof(global::MelteLio.StrategyX.Common.Api.NpcCitadelInfoCropped)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.NpcCitadelInfoCropped), obj.GetType());
            {
                global::MelteLio.StrategyX.Common.Api.NpcCitadelId value = obj.Id;
                if(value != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                    Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                // The header for this field is (2 << 3) | 2 = 0x12, shared with every other nested
                // field 2 in this set of types.
                global::MelteLio.StrategyX.Common.Api.KingdomLocation value = obj.Location;
                if(value != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                    Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirrors the Write above. Id and Location merge into existing instances, unknown fields
        /// become extension data, and a non-null object is always returned.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.NpcCitadelInfoCropped Read(global::MelteLio.StrategyX.Common.Api.NpcCitadelInfoCropped obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0) switch(num)
            {
                case 1:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.NpcCitadelInfoCropped(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    {
                        global::MelteLio.StrategyX.Common.Api.NpcCitadelId current = obj.Id;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::MelteLio.StrategyX.Common.Api.NpcCitadelId value = Read(current, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if((object)value != null) obj.Id = value;
                    }
                    break;
                case 2:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.NpcCitadelInfoCropped(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    {
                        global::MelteLio.StrategyX.Common.Api.KingdomLocation current = obj.Location;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::MelteLio.StrategyX.Common.Api.KingdomLocation value = Read(current, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if((object)value != null) obj.Location = value;
                    }
                    break;
                default:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.NpcCitadelInfoCropped(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.NpcCitadelInfoCropped(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Writes the nested user info as field 1 only when present. IsOnline is always written as
        /// field 2, so false still appears on the wire as 0x10 0x00.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.UserInfoOnlineStatus obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType()!=(object)typeof(global::MelteLio.StrategyX.Common.Api.UserInfoOnlineStatus)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.UserInfoOnlineStatus), obj.GetType());
            {
                global::MelteLio.StrategyX.Common.Api.UserInfoCropped value = obj.MembersInfo;
                if(value != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                    Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                bool value = obj.IsOnline;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads the online status message. A message lacking field 2 leaves IsOnline at whatever
        /// value the object already held, which for a fresh instance is whatever its constructor
        /// sets.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.UserInfoOnlineStatus Read(global::MelteLio.StrategyX.Common.Api.UserInfoOnlineStatus obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0) switch(num)
            {
                case 1:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.UserInfoOnlineStatus(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    {
                        global::MelteLio.StrategyX.Common.Api.UserInfoCropped current = obj.MembersInfo;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::MelteLio.StrategyX.Common.Api.UserInfoCropped value = Read(current, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if((object)value != null) obj.MembersInfo = value;
                    }
                    break;
                case 2:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.UserInfoOnlineStatus(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    {
                        // ReadBoolean decodes the varint; a later field 2 overwrites an earlier
                        // one.
                        bool value = reader.ReadBoolean();
                        obj.IsOnline = value;
                    }
                    break;
                default:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.UserInfoOnlineStatus(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.UserInfoOnlineStatus(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Writes Key as field 1 and Value as field 2 as UTF-8 strings. A null string is omitted,
        /// while an empty string is still written as a header followed by a zero length, so null
        /// and empty stay distinguishable on the wire.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.StringPair obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType()!=(object)typeof(global::MelteLio.StrategyX.Common.Api.StringPair)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.StringPair), obj.GetType());
            {
                string value = obj.Key;
                if(value != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // For a key "ab" the bytes are 0x0A 0x02 followed by the two character bytes.
                    global::ProtoBuf.ProtoWriter.WriteString(value, writer);
                }
            }
            {
                string value = obj.Value;
                if(value != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(value, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a key/value string pair. Each string field overwrites the previous one, and
        /// unknown fields go to extension data.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.StringPair Read(global::MelteLio.StrategyX.Common.Api.StringPair obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0) switch(num)
            {
                case 1:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.StringPair(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    {
                        string value = reader.ReadString();
                        // A null string never replaces an existing Key, so an object with a preset
                        // Key keeps it unless field 1 supplies a value.
                        if(value != null) obj.Key = value;
                    }
                    break;
                case 2:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.StringPair(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    {
                        string value = reader.ReadString();
                        if(value != null) obj.Value = value;
                    }
                    break;
                default:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.StringPair(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.StringPair(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Writes every element of List as its own field 1 entry, one after another, rather than as
        /// a single packed block. A null or empty list writes nothing for field 1, so both read
        /// back the same way.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.StringPairList obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType()!=(object)typeof(global::MelteLio.StrategyX.Common.Api.StringPairList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.StringPairList), obj.GetType());
            {
                global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.StringPair> list = obj.List;
                if(list != null) foreach(global::MelteLio.StrategyX.Common.Api.StringPair item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    // Each pair is serialised by the StringPair overload inside its own
                    // length-delimited sub-item.
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Collects consecutive field 1 entries into a list of StringPair. Items are appended to
        /// any list the object already holds, and a new list is created only when there is none.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.StringPairList Read(global::MelteLio.StrategyX.Common.Api.StringPairList obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0) switch(num)
            {
                case 1:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.StringPairList(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    {
                        // Keeping the original reference allows the code after the loop to decide
                        // whether the property needs setting at all.
                        global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.StringPair> list = obj.List;
                        global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.StringPair> original = list;
                        if(list == null) list = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.StringPair>();
                        // The field number is remembered so the inner loop can keep consuming
                        // entries while the next header repeats it.
                        int field = reader.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each element is read into a fresh StringPair by passing null, so
                            // list items are never merged with existing ones, only appended.
                            global::MelteLio.StrategyX.Common.Api.StringPair item = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.StringPair)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while(reader.TryReadFieldHeader(field));
                        // When obj.List already existed, items were added to it in place and
                        // nothing is assigned. Otherwise the new list is stored. For example, an
                        // existing two-item list plus three incoming entries ends with five items
                        // in the same list.
                        original = ((object)original==(object)list ? null : list);
                        if(original != null) obj.List = original;
                    }
                    break;
                default:
                    if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.StringPairList(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) { obj = new global::MelteLio.StrategyX.Common.Api.StringPairList(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Writes an AllianceMemberRank as field 1 with header byte 0x08. Only values 1 to 7 are
        /// accepted; 0 or 8 raise an error through ThrowEnumException. The header is written before
        /// the value is checked.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceMemberRank obj, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // The enum is compared by its underlying integer. Rank 3, for example, produces the
            // bytes 0x08 0x03.
            switch((int)obj)
            {
                case 7:
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                    break;
                case 6:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
                case 5:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                case 4:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case 3:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case 2:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case 1:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    break;
            }
        }
        /// <summary>
        /// Reads a rank directly as one varint without looping over field headers, so the caller
        /// must have the reader positioned at the value. Any integer outside 1 to 7 goes to
        /// ThrowEnumException.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceMemberRank Read(global::MelteLio.StrategyX.Common.Api.AllianceMemberRank obj, global::ProtoBuf.ProtoReader reader)
        {
            // The default here is 0, which is not an accepted rank. It stays in result only if
            // ThrowEnumException returns rather than throwing.
            global::MelteLio.StrategyX.Common.Api.AllianceMemberRank result = default(global::MelteLio.StrategyX.Common.Api.AllianceMemberRank);
            int value = reader.ReadInt32();
            switch(value)
            {
                case 7:
                case 6:
                case 5:
                case 4:
                case 3:
                case 2:
                case 1:
                    // The value is known to be in range at this point, so the cast cannot produce
                    // an undeclared rank.
                    result = (global::MelteLio.StrategyX.Common.Api.AllianceMemberRank)value;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.AllianceMemberRank), value);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Writes an AllianceMemberRole as field 1. Unlike rank, the accepted range starts at 0 and
        /// runs to 6, so role 0 is written as 0x08 0x00 and 7 raises an error.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceMemberRole obj, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch((int)obj)
            {
                case 0:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case 1:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case 2:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case 3:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case 4:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case 5:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                case 6:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    break;
            }
        }
        /// <summary>
        /// Reads one varint as a role and accepts only 0 to 6. Anything else, including a negative
        /// value decoded from a 10-byte varint, is passed to ThrowEnumException with the offending
        /// number.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceMemberRole Read(global::MelteLio.StrategyX.Common.Api.AllianceMemberRole obj, global::ProtoBuf.ProtoReader reader)
        {
            global::MelteLio.StrategyX.Common.Api.AllianceMemberRole result = default(global::MelteLio.StrategyX.Common.Api.AllianceMemberRole);
            int value = reader.ReadInt32();
            switch(value)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    // Here the default of 0 is itself a valid role, so an in-range 0 and the
                    // initial value of result are the same.
                    result = (global::MelteLio.StrategyX.Common.Api.AllianceMemberRole)value;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.AllianceMemberRole), value);
                    break;
            }
            return result;
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
