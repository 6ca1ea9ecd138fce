/*
 * Converts chat moderation objects to and from protobuf wire data using protobuf-net's ProtoReader
 * and ProtoWriter, through overloads of Read and Write on a TypeModel subclass. Each Read loops
 * over field headers until the current message or sub-message ends. It creates the target object
 * lazily on the first field, or at the end if no field came, registers it with NoteObject and
 * merges values into it, keeping unrecognized field numbers as extension data. Each Write rejects
 * subclasses, emits known fields in ascending field-number order and then re-emits any stored
 * extension data. Nested messages are framed with StartSubItem/EndSubItem and handed to the
 * matching overload, while the enum overloads translate between members and fixed wire numbers.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.Serializer
{
    public sealed partial class UnitySerializer : TypeModel
    {
        //.gen generated code start
        private static BlameListItem Read(BlameListItem value, ProtoReader reader)
        {
            // Reads a BlameListItem, merging into the given instance when it is not null.
            // ReadFieldHeader returns zero at the end of the enclosing message or sub-item, which
            // ends the loop. Each case reads exactly the payload of its field so the reader stays
            // aligned on the next header. A field that appears twice overwrites scalars with the
            // later value but appends to Messages.
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // The instance is created on the first field actually seen, and NoteObject
                        // registers it with the reader before any nested reads happen, as
                        // protobuf-net's object tracking expects.
                        if ((object)value == null)
                        {
                            BlameListItem created = new BlameListItem();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            long longValue = reader.ReadInt64();
                            value.UserId = longValue;
                            break;
                        }
                    case 2:
                        if ((object)value == null)
                        {
                            BlameListItem created = new BlameListItem();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            string text = reader.ReadString();
                            // Only a non-null string replaces UserName, so a name already on a
                            // target instance survives if the reader yields none.
                            if (text != null)
                            {
                                value.UserName = text;
                            }

                            break;
                        }
                    case 3:
                        if ((object)value == null)
                        {
                            BlameListItem created = new BlameListItem();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            int intValue = reader.ReadInt32();
                            value.MessagesCount = intValue;
                            break;
                        }
                    case 4:
                        if ((object)value == null)
                        {
                            BlameListItem created = new BlameListItem();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            int intValue = reader.ReadInt32();
                            value.BlamesCount = intValue;
                            break;
                        }
                    case 5:
                        {
                            if ((object)value == null)
                            {
                                BlameListItem created = new BlameListItem();
                                ProtoReader.NoteObject(created, reader);
                                value = created;
                            }

                            // Blame kinds use wire numbers 1 and 2, so 0 or any other number goes
                            // to ThrowEnumException instead of producing a member. For example,
                            // wire value 2 sets BlameKind to REVERTED.
                            int intValue = reader.ReadInt32();
                            ChatBlameKind blameKind = new ChatBlameKind();
                            switch (intValue)
                            {
                                default:
                                    reader.ThrowEnumException(typeof(ChatBlameKind), intValue);
                                    break;

                                case 1:
                                    blameKind = ChatBlameKind.INVOKED;
                                    break;
                                case 2:
                                    blameKind = ChatBlameKind.REVERTED;
                                    break;
                            }
                            value.BlameKind = blameKind;
                            break;
                        }
                    case 6:
                        {
                            if ((object)value == null)
                            {
                                BlameListItem created = new BlameListItem();
                                ProtoReader.NoteObject(created, reader);
                                value = created;
                            }

                            // Chat kinds map 0, 1 and 2 to PRIVATE, GROUP and GENERAL, and any
                            // other number throws. This table must match Write(ChatKind) and
                            // Read(ChatKind), or values would change meaning on a round trip.
                            int intValue = reader.ReadInt32();
                            ChatKind chatKind = new ChatKind();
                            switch (intValue)
                            {
                                default:
                                    reader.ThrowEnumException(typeof(ChatKind), intValue);
                                    break;

                                case 0:
                                    chatKind = ChatKind.PRIVATE;
                                    break;
                                case 1:
                                    chatKind = ChatKind.GROUP;
                                    break;
                                case 2:
                                    chatKind = ChatKind.GENERAL;
                                    break;
                            }
                            value.ChatKind = chatKind;
                            break;
                        }
                    case 7:
                        if ((object)value == null)
                        {
                            BlameListItem created = new BlameListItem();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            // Messages is a repeated field: the existing list is reused and
                            // appended to, and a new list is created only when the property is
                            // null.
                            List<BlamedMessage> list = value.Messages;
                            List<BlamedMessage> original = list;
                            if (list == null)
                            {
                                list = new List<BlamedMessage>();
                            }
                            // FieldNumber is captured so the loop can keep consuming consecutive
                            // entries with the same number. Three back-to-back field-7 entries are
                            // read in one pass of this case; an entry that comes after some other
                            // field re-enters the case later and still appends to the same list.
                            int fieldNumber = reader.FieldNumber;

                            do
                            {
                                List<BlamedMessage> target = list;
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                // Each element is read into a fresh BlamedMessage by passing null,
                                // inside its own length-delimited sub-item, and EndSubItem closes
                                // that element's frame before the next header is examined.
                                BlamedMessage item = Read((BlamedMessage)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                target.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));

                            // The list is assigned back only when a new one was created. A reused
                            // original list already holds the appended items, so no assignment is
                            // needed.
                            List<BlamedMessage> replacement = (object)original == (object)list ? null : list;
                            if (replacement != null)
                            {
                                value.Messages = replacement;
                            }

                            break;
                        }
                    case 8:
                        {
                            if ((object)value == null)
                            {
                                BlameListItem created = new BlameListItem();
                                ProtoReader.NoteObject(created, reader);
                                value = created;
                            }

                            // Roles use wire numbers 0 to 4 for MODERATOR, ADMIN, PRIVILEGED, USER
                            // and NONE, the same table as Write(UserChatStatus) and the
                            // ChatRoleKind overloads. For example, 3 yields USER and 5 throws.
                            int intValue = reader.ReadInt32();
                            ChatRoleKind role = new ChatRoleKind();
                            switch (intValue)
                            {
                                default:
                                    reader.ThrowEnumException(typeof(ChatRoleKind), intValue);
                                    break;

                                case 0:
                                    role = ChatRoleKind.MODERATOR;
                                    break;
                                case 1:
                                    role = ChatRoleKind.ADMIN;
                                    break;
                                case 2:
                                    role = ChatRoleKind.PRIVILEGED;
                                    break;
                                case 3:
                                    role = ChatRoleKind.USER;
                                    break;
                                case 4:
                                    role = ChatRoleKind.NONE;
                                    break;
                            }
                            value.Role = role;
                            break;
                        }
                    case 9:
                        if ((object)value == null)
                        {
                            BlameListItem created = new BlameListItem();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            // RevertTime is read as a signed 64-bit varint, the same encoding used
                            // for UserId in field 1.
                            long longValue = reader.ReadInt64();
                            value.RevertTime = longValue;
                            break;
                        }
                    case 10:
                        if ((object)value == null)
                        {
                            BlameListItem created = new BlameListItem();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            int intValue = reader.ReadInt32();
                            value.TotalBlames = intValue;
                            break;
                        }
                    // Any field number outside 1 to 10 is stored on the object instead of being
                    // discarded, so it can be written out again unchanged.
                    default:
                        if ((object)value == null)
                        {
                            BlameListItem created = new BlameListItem();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        // AppendExtensionData needs an existing object to hold the raw field,
                        // which is why this default case also creates the instance first.
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            // A message with no fields at all, such as an empty sub-item, still yields a new
            // registered instance instead of null, so callers always receive an object.
            if ((object)value == null)
            {
                BlameListItem created = new BlameListItem();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes a BlamedMessage as fields 1 to 4. The exact-type check makes a derived instance
        /// throw instead of being written with only the base fields. MessageTime and BlamesCount
        /// are always emitted, even when zero, whereas Text and Comments are emitted only when not
        /// null.
        /// </summary>
        private static void Write(BlamedMessage value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(BlamedMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(BlamedMessage), value.GetType());
            }

            long messageTime = value.MessageTime;
            // Field 1 uses the varint wire type, so its header byte is (1 << 3) | 0 = 0x08, and a
            // MessageTime of 0 still costs that byte plus one byte for the value.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(messageTime, writer);
            string text = value.Text;
            if (text != null)
            {
                // Strings use the length-delimited wire type, so the header for field 2 is (2 <<
                // 3) | 2 = 0x12, followed by the byte length and the UTF-8 text.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(text, writer);
            }

            int blamesCount = value.BlamesCount;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(blamesCount, writer);
            List<string> comments = value.Comments;
            if (comments != null)
            {
                // Comments are written unpacked: each entry gets its own field-4 header. A list of
                // "a" and "b" produces two field-4 records, which Read(BlamedMessage) gathers back
                // in order. An empty list writes nothing, and reading that back leaves Comments as
                // it was.
                using (List<string>.Enumerator enumerator = comments.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        string comment = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                        ProtoWriter.WriteString(comment, writer);
                    }
                }
            }

            // Fields captured as extension data when this object was read are emitted after the
            // known ones, so fields this code does not recognize survive a read followed by a
            // write.
            ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads a BlamedMessage with the same lazy-creation and merge rules as the BlameListItem
        /// reader. Scalars take the last value seen, Text is set only from non-null strings, and
        /// Comments accumulates across every field-4 record.
        /// </summary>
        private static BlamedMessage Read(BlamedMessage value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if ((object)value == null)
                        {
                            BlamedMessage created = new BlamedMessage();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            long longValue = reader.ReadInt64();
                            value.MessageTime = longValue;
                            break;
                        }
                    case 2:
                        if ((object)value == null)
                        {
                            BlamedMessage created = new BlamedMessage();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            // A later field-2 record replaces the text from an earlier one instead
                            // of concatenating with it.
                            string text = reader.ReadString();
                            if (text != null)
                            {
                                value.Text = text;
                            }

                            break;
                        }
                    case 3:
                        if ((object)value == null)
                        {
                            BlamedMessage created = new BlamedMessage();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            int intValue = reader.ReadInt32();
                            value.BlamesCount = intValue;
                            break;
                        }
                    case 4:
                        if ((object)value == null)
                        {
                            BlamedMessage created = new BlamedMessage();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            List<string> list = value.Comments;
                            List<string> original = list;
                            if (list == null)
                            {
                                list = new List<string>();
                            }
                            // The do/while reads the current record first. TryReadFieldHeader then
                            // consumes the next header only if it is also field 4, and otherwise
                            // leaves it for the outer loop. For consecutive comments "a" and "b",
                            // this case runs once and adds both.
                            int fieldNumber = reader.FieldNumber;

                            do
                            {
                                list.Add(reader.ReadString());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));

                            // The list is assigned back only when a new one was made, mirroring
                            // the Messages handling in the BlameListItem reader.
                            List<string> replacement = (object)original == (object)list ? null : list;
                            if (replacement != null)
                            {
                                value.Comments = replacement;
                            }

                            break;
                        }
                    default:
                        if ((object)value == null)
                        {
                            BlamedMessage created = new BlamedMessage();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Unknown fields are retained here so that Write(BlamedMessage) can append
                        // them again.
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            if ((object)value == null)
            {
                BlamedMessage created = new BlamedMessage();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes ChatModerationStatistics. Unlike BlamedMessage, the integer field is left out
        /// when it is zero. An instance with UsersToResolveCount 0 and a null Result therefore
        /// writes only its extension data, possibly no bytes at all.
        /// </summary>
        private static void Write(ChatModerationStatistics value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(ChatModerationStatistics))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(ChatModerationStatistics), value.GetType());
            }

            int usersToResolveCount = value.UsersToResolveCount;
            // When zero is skipped, the reader never sees field 1, and a fresh instance keeps its
            // default count.
            if (usersToResolveCount != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(usersToResolveCount, writer);
            }

            // Result is a nested message in field 2, framed as length-delimited. StartSubItem
            // opens the frame, the BoolAck overload writes the body, and EndSubItem completes the
            // length prefix so the reader knows where the nested message stops.
            BoolAck result = value.Result;
            if ((object)result != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(result, writer);
                Write(result, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads ChatModerationStatistics with the same loop-and-merge pattern. An absent field 1
        /// leaves UsersToResolveCount untouched, which matches the writer leaving out zero.
        /// </summary>
        private static ChatModerationStatistics Read(ChatModerationStatistics value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if ((object)value == null)
                        {
                            ChatModerationStatistics created = new ChatModerationStatistics();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            int intValue = reader.ReadInt32();
                            value.UsersToResolveCount = intValue;
                            break;
                        }
                    case 2:
                        if ((object)value == null)
                        {
                            ChatModerationStatistics created = new ChatModerationStatistics();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            // The current Result is passed in, so a repeated field 2 merges into
                            // the same BoolAck instead of replacing it. The property is assigned
                            // only when the nested read returns an object.
                            BoolAck existing = value.Result;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            BoolAck readResult = Read(existing, reader);
                            ProtoReader.EndSubItem(token, reader);
                            BoolAck result = readResult;
                            if ((object)result != null)
                            {
                                value.Result = result;
                            }

                            break;
                        }
                    default:
                        if ((object)value == null)
                        {
                            ChatModerationStatistics created = new ChatModerationStatistics();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        // Unrecognized fields go to extension storage and are re-emitted by
                        // Write(ChatModerationStatistics) after field 2.
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            if ((object)value == null)
            {
                ChatModerationStatistics created = new ChatModerationStatistics();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes UserChatStatus as fields 1 to 4. UserId, Role and RevertTime are always emitted,
        /// UserName only when not null. The role goes through the same 0 to 4 table that both
        /// readers use, and a value outside the five named members throws.
        /// </summary>
        private static void Write(UserChatStatus value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(UserChatStatus))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(UserChatStatus), value.GetType());
            }

            long userId = value.UserId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(userId, writer);
            string userName = value.UserName;
            if (userName != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(userName, writer);
            }
            {
                ChatRoleKind role = value.Role;
                // Every accepted role emits a varint, so the header can be written once before the
                // switch. For example, ADMIN writes field 3 with value 1 and NONE writes field 3
                // with value 4.
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                switch (role)
                {
                    default:
                        ProtoWriter.ThrowEnumException(writer, role);
                        break;

                    case ChatRoleKind.MODERATOR:
                        ProtoWriter.WriteInt32(0, writer);
                        break;
                    case ChatRoleKind.ADMIN:
                        ProtoWriter.WriteInt32(1, writer);
                        break;
                    case ChatRoleKind.PRIVILEGED:
                        ProtoWriter.WriteInt32(2, writer);
                        break;
                    case ChatRoleKind.USER:
                        ProtoWriter.WriteInt32(3, writer);
                        break;
                    case ChatRoleKind.NONE:
                        ProtoWriter.WriteInt32(4, writer);
                        break;
                }

                // RevertTime follows the role unconditionally, so a zero value is still sent
                // explicitly.
                long revertTime = value.RevertTime;
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt64(revertTime, writer);
                ProtoWriter.AppendExtensionData(value, writer);
            }
        }

        /// <summary>
        /// Reads UserChatStatus with the shared lazy-creation pattern. Fields 1 to 4 mirror the
        /// writer, and the role is decoded with the same table as field 8 of BlameListItem,
        /// throwing for numbers outside 0 to 4.
        /// </summary>
        private static UserChatStatus Read(UserChatStatus value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if ((object)value == null)
                        {
                            UserChatStatus created = new UserChatStatus();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            long longValue = reader.ReadInt64();
                            value.UserId = longValue;
                            break;
                        }
                    case 2:
                        if ((object)value == null)
                        {
                            UserChatStatus created = new UserChatStatus();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            string text = reader.ReadString();
                            if (text != null)
                            {
                                value.UserName = text;
                            }

                            break;
                        }
                    case 3:
                        if ((object)value == null)
                        {
                            UserChatStatus created = new UserChatStatus();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            // The role is read as a plain varint and then mapped, so the member
                            // order in ChatRoleKind itself has no effect on decoding; only this
                            // table does.
                            ChatRoleKind role = new ChatRoleKind(); int intValue = reader.ReadInt32();
                            switch (intValue)
                            {
                                default:
                                    reader.ThrowEnumException(typeof(ChatRoleKind), intValue);
                                    break;

                                case 0:
                                    role = ChatRoleKind.MODERATOR;
                                    break;
                                case 1:
                                    role = ChatRoleKind.ADMIN;
                                    break;
                                case 2:
                                    role = ChatRoleKind.PRIVILEGED;
                                    break;
                                case 3:
                                    role = ChatRoleKind.USER;
                                    break;
                                case 4:
                                    role = ChatRoleKind.NONE;
                                    break;
                            }
                            value.Role = role;
                            break;
                        }
                    case 4:
                        if ((object)value == null)
                        {
                            UserChatStatus created = new UserChatStatus();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            long longValue = reader.ReadInt64();
                            value.RevertTime = longValue;
                            break;
                        }
                    // Unrecognized fields are kept so Write(UserChatStatus) can re-emit them after
                    // RevertTime.
                    default:
                        if ((object)value == null)
                        {
                            UserChatStatus created = new UserChatStatus();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            // A message with no fields returns a fresh instance with constructor defaults, so
            // callers never receive null.
            if ((object)value == null)
            {
                UserChatStatus created = new UserChatStatus();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes a ChatRoleKind as a single field-1 varint, using numbers that must stay in step
        /// with every role reader in this class. For example, NONE is written as 4. Any value
        /// outside the five named members throws instead of writing.
        /// </summary>
        private static void Write(ChatRoleKind value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;

                case ChatRoleKind.MODERATOR:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case ChatRoleKind.ADMIN:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case ChatRoleKind.PRIVILEGED:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case ChatRoleKind.USER:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case ChatRoleKind.NONE:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
            }
        }

        /// <summary>
        /// Maps a role varint back to ChatRoleKind. It reads the value directly without consuming a
        /// field header, so the reader must already be positioned on the payload. For example, 2
        /// gives PRIVILEGED.
        /// </summary>
        private static ChatRoleKind Read(ChatRoleKind value, ProtoReader reader)
        {
            ChatRoleKind result = new ChatRoleKind(); int intValue = reader.ReadInt32();
            switch (intValue)
            {
                default:
                    reader.ThrowEnumException(typeof(ChatRoleKind), intValue);
                    break;

                case 0:
                    result = ChatRoleKind.MODERATOR;
                    break;
                case 1:
                    result = ChatRoleKind.ADMIN;
                    break;
                case 2:
                    result = ChatRoleKind.PRIVILEGED;
                    break;
                case 3:
                    result = ChatRoleKind.USER;
                    break;
                case 4:
                    result = ChatRoleKind.NONE;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Writes a ChatKind as field 1, with PRIVATE as 0, GROUP as 1 and GENERAL as 2. This table
        /// must match Read(ChatKind) and the field-6 decoder in the BlameListItem reader.
        /// </summary>
        private static void Write(ChatKind value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;

                case ChatKind.PRIVATE:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case ChatKind.GROUP:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case ChatKind.GENERAL:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
            }
        }

        /// <summary>
        /// Decodes a ChatKind varint at the current reader position. Any number other than 0, 1 or
        /// 2, for example 3, throws through ThrowEnumException.
        /// </summary>
        private static ChatKind Read(ChatKind value, ProtoReader reader)
        {
            ChatKind result = new ChatKind(); int intValue = reader.ReadInt32();
            switch (intValue)
            {
                default:
                    reader.ThrowEnumException(typeof(ChatKind), intValue);
                    break;

                case 0:
                    result = ChatKind.PRIVATE;
                    break;
                case 1:
                    result = ChatKind.GROUP;
                    break;
                case 2:
                    result = ChatKind.GENERAL;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Writes a ChatBlameKind as field 1. The numbering starts at 1, so INVOKED is 1, REVERTED
        /// is 2, and no member is written as 0.
        /// </summary>
        private static void Write(ChatBlameKind value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;

                case ChatBlameKind.INVOKED:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case ChatBlameKind.REVERTED:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
            }
        }

        /// <summary>
        /// Decodes a blame-kind varint: 1 and 2 map to INVOKED and REVERTED, while 0 and every
        /// other number throw, because no member uses 0 on the wire.
        /// </summary>
        private static ChatBlameKind Read(ChatBlameKind value, ProtoReader reader)
        {
            ChatBlameKind result = new ChatBlameKind(); int intValue = reader.ReadInt32();
            switch (intValue)
            {
                default:
                    reader.ThrowEnumException(typeof(ChatBlameKind), intValue);
                    break;

                case 1:
                    result = ChatBlameKind.INVOKED;
                    break;
                case 2:
                    result = ChatBlameKind.REVERTED;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Writes an NBoolean as field 1, which is always present, so false is sent explicitly as 0
        /// instead of being left out. Stored extension data follows.
        /// </summary>
        private static void Write(NBoolean value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(NBoolean))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NBoolean), value.GetType());
            }

            bool flag = value.Value;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(flag, writer);
            ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads an NBoolean. Field 1 sets Value, later occurrences overwrite earlier ones, and an
        /// empty message yields a new instance whose Value is whatever its constructor leaves.
        /// </summary>
        private static NBoolean Read(NBoolean value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if ((object)value == null)
                        {
                            NBoolean created = new NBoolean();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        {
                            // ReadBoolean interprets the varint as a flag, so a wire value of 0
                            // gives false and 1 gives true.
                            bool flag = reader.ReadBoolean();
                            value.Value = flag;
                            break;
                        }
                    default:
                        if ((object)value == null)
                        {
                            NBoolean created = new NBoolean();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Other field numbers are stored as extension data, so Write(NBoolean) can
                        // append them after field 1.
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            if ((object)value == null)
            {
                NBoolean created = new NBoolean();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        //.gen generated code end
    }
}
