/*
 * Pairs a static Write and Read overload for each message or enum type on one partial TypeModel,
 * so a nested message is serialized by calling the overload for its type between StartSubItem and
 * EndSubItem. Writers emit each field as a protobuf field header followed by its value. They then
 * append any unknown fields kept from an earlier read, so those fields survive a round trip.
 * Readers loop over field headers until the current message or sub-item ends, create the target
 * object on the first field, register it with NoteObject, and store unmatched field numbers as
 * extension data. Enums travel as plain varints in field 1 and are checked against a fixed set of
 * known values in both directions.
 */
namespace MelteLio.StrategyX.Common.Serializer
{
    public sealed partial class UnitySerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Encodes the enum as field 1 with the Variant wire type, and each known member maps to
        /// the same integer, so state 3 becomes tag byte 0x08 ((1 &lt;&lt; 3) | 0) followed by
        /// 0x03.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.BuildingCellState obj, global::ProtoBuf.ProtoWriter dest)
        {
            // The header is written before the value is checked, so an unknown value throws after
            // the tag is already in the output.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Only the five values 0 to 4 are accepted; any other cast value, such as
            // (BuildingCellState)7, falls through to the default branch.
            switch(obj)
            {
                case (global::MelteLio.StrategyX.Common.Api.BuildingCellState)0:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
                    break;
                case (global::MelteLio.StrategyX.Common.Api.BuildingCellState)1:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                    break;
                case (global::MelteLio.StrategyX.Common.Api.BuildingCellState)2:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                    break;
                case (global::MelteLio.StrategyX.Common.Api.BuildingCellState)3:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
                    break;
                case (global::MelteLio.StrategyX.Common.Api.BuildingCellState)4:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
                    break;
                // ThrowEnumException raises instead of writing, so an out-of-range value never
                // reaches the wire as a number.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
                    break;
            }
        }

        /// <summary>
        /// Reads only the varint payload, so the caller must already have consumed the field
        /// header. The incoming value is overwritten on every path that returns, because unmatched
        /// integers throw.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.BuildingCellState Read(global::MelteLio.StrategyX.Common.Api.BuildingCellState value, global::ProtoBuf.ProtoReader source)
        {
            int raw = source.ReadInt32();
            switch (raw)
            {
                case (int)0: value = (global::MelteLio.StrategyX.Common.Api.BuildingCellState)0; break;
                case (int)1: value = (global::MelteLio.StrategyX.Common.Api.BuildingCellState)1; break;
                case (int)2: value = (global::MelteLio.StrategyX.Common.Api.BuildingCellState)2; break;
                case (int)3: value = (global::MelteLio.StrategyX.Common.Api.BuildingCellState)3; break;
                case (int)4: value = (global::MelteLio.StrategyX.Common.Api.BuildingCellState)4; break;
                // Any integer outside 0 to 4, for example 9 sent by a peer with more members, is
                // rejected with the enum type and the raw number rather than being cast through.
                default:
                    source.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.BuildingCellState), raw);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Same scheme as the cell-state writer but with six members, 0 to 5; BuildAction 5 is
        /// encoded as 0x08 0x05.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.BuildAction obj, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch(obj)
            {
                case (global::MelteLio.StrategyX.Common.Api.BuildAction)0:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
                    break;
                case (global::MelteLio.StrategyX.Common.Api.BuildAction)1:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                    break;
                case (global::MelteLio.StrategyX.Common.Api.BuildAction)2:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                    break;
                case (global::MelteLio.StrategyX.Common.Api.BuildAction)3:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
                    break;
                case (global::MelteLio.StrategyX.Common.Api.BuildAction)4:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
                    break;
                case (global::MelteLio.StrategyX.Common.Api.BuildAction)5:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
                    break;
                // Values outside 0 to 5 throw here after the field header has already been
                // written.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
                    break;
            }
        }

        /// <summary>
        /// Accepts exactly 0 to 5; a raw 6 or a negative number throws instead of producing an
        /// undeclared BuildAction.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.BuildAction Read(global::MelteLio.StrategyX.Common.Api.BuildAction value, global::ProtoBuf.ProtoReader source)
        {
            int raw = source.ReadInt32();
            switch (raw)
            {
                case (int)0: value = (global::MelteLio.StrategyX.Common.Api.BuildAction)0; break;
                case (int)1: value = (global::MelteLio.StrategyX.Common.Api.BuildAction)1; break;
                case (int)2: value = (global::MelteLio.StrategyX.Common.Api.BuildAction)2; break;
                case (int)3: value = (global::MelteLio.StrategyX.Common.Api.BuildAction)3; break;
                case (int)4: value = (global::MelteLio.StrategyX.Common.Api.BuildAction)4; break;
                case (int)5: value = (global::MelteLio.StrategyX.Common.Api.BuildAction)5; break;
                default:
                    source.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.BuildAction), raw);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Always writes Id as field 1, even when it is 0, so an Id of 0 still costs two bytes
        /// (0x08 0x00). Under the standard int32 varint encoding, a negative Id takes ten bytes.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.KingdId obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Rejects subclasses, because this writer only knows the fields of the exact KingdId
            // type.
            if(obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.KingdId)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.KingdId), obj.GetType());
            int id = obj.Id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
            // AppendExtensionData re-emits fields this model did not recognise when the object was
            // read, so data from a peer with a wider schema is passed on unchanged.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// value is either null, so a fresh instance is created, or an existing instance into which
        /// the incoming fields are merged; a field that is present overwrites the matching
        /// property.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.KingdId Read(global::MelteLio.StrategyX.Common.Api.KingdId value, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // ReadFieldHeader returns zero at the end of the message or sub-item, which ends the
            // loop. Fields may arrive in any order, and a repeated field 1 leaves the last value
            // read.
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                // Unknown field numbers are stored on the object rather than skipped, which needs
                // an instance, so the lazy creation is repeated in this branch too.
                default:
                    // NoteObject registers the new instance with the reader before its fields are
                    // filled, so later references in the same stream can resolve to it.
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.KingdId(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                    break;
                case 1:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.KingdId(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    int id = source.ReadInt32();
                    value.Id = id;
                    break;
            }
            // A message with no fields still yields a new KingdId holding default values, so this
            // Read never returns null.
            if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.KingdId(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
return value;
        }

        /// <summary>
        /// Each list element is written as its own field 1 entry holding a length-prefixed
        /// sub-message. A null list and an empty list both produce no field 1 bytes, so they cannot
        /// be told apart after reading.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.MarchIds obj, global::ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.MarchIds)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.MarchIds), obj.GetType());
            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.MarchId> ids = obj.Ids;
            if (ids != null)
            {
                foreach(var val in ids)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem opens a length-delimited region, the matching Write fills its
                    // body, and EndSubItem closes it with the final length; the three calls must
                    // stay paired in this order.
                    global::ProtoBuf.SubItemToken subtok = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subtok, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Collects repeated field 1 entries into Ids, accepting runs of them split by other
        /// fields.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.MarchIds Read(global::MelteLio.StrategyX.Common.Api.MarchIds value, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                default:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.MarchIds(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                    break;
                case 1:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.MarchIds(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // An existing list is reused, so incoming items are appended to it rather than
                    // replacing its contents.
                    var list = value.Ids;
                    var __pbn__ids = list;
                    if (list == null)
                    {
                        list = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.MarchId>();
                    }
                    // Records the current field number so that TryReadFieldHeader only consumes
                    // the next header when it is field 1 again; any other header is left for the
                    // outer loop.
                    int num = source.FieldNumber;
                    do {
                         global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.MarchId> obj = list;
                         global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                         // Passing null makes each element a fresh MarchId instead of merging into
                         // an earlier item.
                         global::MelteLio.StrategyX.Common.Api.MarchId item = Read((global::MelteLio.StrategyX.Common.Api.MarchId) null, source);
                         global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                         obj.Add(item);
                    }
                    while (source.TryReadFieldHeader(num));
                    // If the list already belonged to value, items were appended in place and the
                    // setter is skipped. Only a newly created list is assigned back. Example: Ids
                    // null plus two incoming items gives a new two-item list assigned to Ids; an
                    // existing two-item list plus three incoming items becomes the same list with
                    // five items.
                    __pbn__ids = ((__pbn__ids == list) ? null : list);
                    if (__pbn__ids != null)
                    {
                        value.Ids = __pbn__ids;
                    }
                    break;
            }
            if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.MarchIds(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
return value;
        }

        /// <summary>
        /// Writes the ids unpacked, one field 1 Variant entry per long, so [5, 300] becomes 08 05
        /// 08 AC 02. A null list writes no id entries.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.UserIds obj, global::ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.UserIds)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.UserIds), obj.GetType());
            global::System.Collections.Generic.List<long> ids = obj.Ids;
            if (ids != null)
            {
                foreach(var val in ids)
                {
                    // Each element repeats the field header, which costs one extra byte per id
                    // compared with a packed block.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt64(val, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Accepts both unpacked and packed encodings of field 1, so it can read data written in
        /// either form.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.UserIds Read(global::MelteLio.StrategyX.Common.Api.UserIds value, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                default:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.UserIds(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                    break;
                case 1:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.UserIds(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    var list = value.Ids;
                    var __pbn__ids = list;
                    if (list == null)
                    {
                        list = new global::System.Collections.Generic.List<long>();
                    }
                    // Variant wire type means unpacked entries: each varint has its own header,
                    // and consecutive field 1 headers are consumed in one pass.
                    if (source.WireType != global::ProtoBuf.WireType.String)
                    {
                        global::System.Int32 num = source.FieldNumber;
                        do {
                             global::System.Int64 item = source.ReadInt64();
                             list.Add(item);
                        }
                        while (source.TryReadFieldHeader(num));
                    }
                    else
                    {
                        // String wire type means a packed block, a single length-prefixed run of
                        // varints; 0A 03 05 AC 02 yields 5 and 300.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // HasSubValue keeps the loop going while bytes remain inside the packed
                        // block, so an empty block adds nothing.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                        {
                            global::System.Int64 item = source.ReadInt64();
                            list.Add(item);
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    // Same rule as for march ids: the property is only assigned when a new list
                    // had to be created.
                    __pbn__ids = ((__pbn__ids == list) ? null : list);
                    if (__pbn__ids != null)
                    {
                        value.Ids = __pbn__ids;
                    }
                    break;
            }
            if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.UserIds(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
return value;
        }

        /// <summary>
        /// UserId is nested as field 1 only when it is not null, while Kingdom is always written as
        /// field 2, even when it is 0.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.UserWithKingdomId obj, global::ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.UserWithKingdomId)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.UserWithKingdomId), obj.GetType());
            var val1 = obj.UserId;
            if(val1 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken subtok = global::ProtoBuf.ProtoWriter.StartSubItem(val1, dest);
                // Dispatches to the Write overload matching the static type of UserId, inside its
                // own length-delimited region.
                Write(val1, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(subtok, dest);
            }
            // Kingdom 0 still writes 0x10 0x00, because there is no default check here.
            int val2 = obj.Kingdom;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Merges fields 1 and 2 into value; if a field is missing, the existing property keeps its
        /// value.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.UserWithKingdomId Read(global::MelteLio.StrategyX.Common.Api.UserWithKingdomId value, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                default:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.UserWithKingdomId(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                    break;
                case 1:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.UserWithKingdomId(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // The current UserId is passed in, so the nested fields merge into it; when it
                    // is null, the nested Read receives null in its place.
                    var __pbn__UserId = value.UserId;
                    var subtok__pbn__UserId = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var __pb__UserId = Read(__pbn__UserId, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(subtok__pbn__UserId, source);
                    // Only a non-null result is assigned, so an existing UserId is never replaced
                    // with null here.
                    if (__pb__UserId != null)
                    {
                        value.UserId = __pb__UserId;
                    }
                    break;
                case 2:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.UserWithKingdomId(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    int kingdom = source.ReadInt32();
                    value.Kingdom = kingdom;
                    break;
            }
            if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.UserWithKingdomId(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
return value;
        }

        /// <summary>
        /// Both fields are always written: Avatar as an unsigned varint in field 1 and
        /// UseSocialIcon as 0 or 1 in field 2. Avatar 12 with the social icon set becomes 08 0C 10
        /// 01.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.UserAvatarInfo obj, global::ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.UserAvatarInfo)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.UserAvatarInfo), obj.GetType());
            uint avatar = obj.Avatar;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(avatar, dest);
            bool useSocialIcon = obj.UseSocialIcon;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(useSocialIcon, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Each field is read independently; a field absent from the stream leaves the matching
        /// property of a merged instance unchanged.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.UserAvatarInfo Read(global::MelteLio.StrategyX.Common.Api.UserAvatarInfo value, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                default:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.UserAvatarInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                    break;
                case 1:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.UserAvatarInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // ReadUInt32 matches the unsigned varint written by WriteUInt32, so values
                    // above int.MaxValue keep their meaning.
                    uint avatar = source.ReadUInt32();
                    value.Avatar = avatar;
                    break;
                case 2:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.UserAvatarInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    bool useSocialIcon = source.ReadBoolean();
                    value.UseSocialIcon = useSocialIcon;
                    break;
            }
            if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.UserAvatarInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
return value;
        }

        /// <summary>
        /// Each code is written only when it is neither null nor empty, as a length-delimited UTF-8
        /// string. An empty string and null therefore look the same on the wire.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.Culture obj, global::ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.Culture)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.Culture), obj.GetType());
            string twoLetterCode = obj.TwoLetterCode;
            // Skipping empty strings means an omitted field 1 after a read leaves TwoLetterCode at
            // whatever value the object held before.
            if (twoLetterCode != null && twoLetterCode != "")
            {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(twoLetterCode, dest);
            }
            string threeLetterCode = obj.ThreeLetterCode;
            if (threeLetterCode != null && threeLetterCode != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(threeLetterCode, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        private static global::MelteLio.StrategyX.Common.Api.Culture Read(global::MelteLio.StrategyX.Common.Api.Culture value, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                default:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.Culture(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                    break;
                case 1:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.Culture(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    string twoLetterCode = source.ReadString();
                    // Only a non-null string is assigned, so a merged instance keeps its old code
                    // if the reader returns null.
                    if (twoLetterCode != null)
                    {
                        value.TwoLetterCode = twoLetterCode;
                    }
                    break;
                case 2:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.Culture(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    string threeLetterCode = source.ReadString();
                    if (threeLetterCode != null)
                    {
                        value.ThreeLetterCode = threeLetterCode;
                    }
                    break;
            }
            if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.Culture(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
return value;
        }

        /// <summary>
        /// Id is nested as field 1 only when it is not null, but HasValue is always written as
        /// field 2. The two are written independently, and nothing here checks that they agree.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceIdNullable obj, global::ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.AllianceIdNullable)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceIdNullable), obj.GetType());
            var val1 = obj.Id;
            if(val1 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken subtok = global::ProtoBuf.ProtoWriter.StartSubItem(val1, dest);
                Write(val1, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(subtok, dest);
            }
            // HasValue false still writes 0x10 0x00, so the flag is always present in the output.
            bool val2 = obj.HasValue;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val2, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads the nested Id and the HasValue flag separately, so after a read the flag reflects
        /// field 2 alone and not whether field 1 was present.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceIdNullable Read(global::MelteLio.StrategyX.Common.Api.AllianceIdNullable value, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                default:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.AllianceIdNullable(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                    break;
                case 1:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.AllianceIdNullable(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // The existing Id is handed to the nested Read, so an incoming Id merges into
                    // the current one rather than replacing it.
                    var __pbn__Id = value.Id;
                    var subtok__pbn__Id = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var __pb__Id = Read(__pbn__Id, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(subtok__pbn__Id, source);
                    if (__pb__Id != null)
                    {
                        value.Id = __pb__Id;
                    }
                    break;
                case 2:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.AllianceIdNullable(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // A missing field 2 leaves HasValue as it was on a merged instance, or at its
                    // default on a new one.
                    bool hasValue = source.ReadBoolean();
                    value.HasValue = hasValue;
                    break;
            }
            if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.AllianceIdNullable(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
return value;
        }

        /// <summary>
        /// All three int32 fields are always written in field order 1, 2, 3, even at 0. Shield 2,
        /// logo 7 and color 0 become 08 02 10 07 18 00.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceBanner obj, global::ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.AllianceBanner)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceBanner), obj.GetType());
            int allianceShieldSkin = obj.AllianceShieldSkin;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(allianceShieldSkin, dest);
            int allianceLogoSkin = obj.AllianceLogoSkin;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(allianceLogoSkin, dest);
            int allianceColorCode = obj.AllianceColorCode;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(allianceColorCode, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Each banner field maps to its own case; a value that is absent from the stream keeps the
        /// property's prior or default value.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceBanner Read(global::MelteLio.StrategyX.Common.Api.AllianceBanner value, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                default:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.AllianceBanner(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                    break;
                case 1:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.AllianceBanner(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    int allianceShieldSkin = source.ReadInt32();
                    value.AllianceShieldSkin = allianceShieldSkin;
                    break;
                case 2:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.AllianceBanner(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    int allianceLogoSkin = source.ReadInt32();
                    value.AllianceLogoSkin = allianceLogoSkin;
                    break;
                case 3:
                    if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.AllianceBanner(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    int allianceColorCode = source.ReadInt32();
                    value.AllianceColorCode = allianceColorCode;
                    break;
            }
            if(value == null) { value = new global::MelteLio.StrategyX.Common.Api.AllianceBanner(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
return value;
        }

        /// <summary>
        /// Each point is nested as its own length-delimited field, 1 for FirstPoint and 2 for
        /// SecondPoint, and only when it is not null; a null point contributes no bytes.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.KingdomLocationPair obj, global::ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.KingdomLocationPair)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.KingdomLocationPair), obj.GetType());
            var val1 = obj.FirstPoint;
            // A null FirstPoint is skipped without error, so a pair with one point still
            // serializes.
            if(val1 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken subtok = global::ProtoBuf.ProtoWriter.StartSubItem(val1, dest);
                Write(val1, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(subtok, dest);
            }
            var val2 = obj.SecondPoint;
            // SecondPoint uses field 2, so readers can tell which point they received even when
            // the other one is missing.
            if(val2 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken subtok = global::ProtoBuf.ProtoWriter.StartSubItem(val2, dest);
                Write(val2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(subtok, dest);
            }
            // Unknown fields kept from an earlier read are appended after both points, after the
            // known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
    }
}
