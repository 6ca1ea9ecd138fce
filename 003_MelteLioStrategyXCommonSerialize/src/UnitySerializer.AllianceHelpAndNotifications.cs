/*
 * Converts alliance notification and list objects to and from protobuf wire format through paired
 * static Write and Read overloads, one pair per message type. Write walks an object's fields in
 * ascending field-number order, emits a header and a value for each field it writes, and recurses
 * into nested messages inside length-prefixed sub-items. It finishes by appending any unknown
 * fields kept from an earlier read. Read loops over field headers until the current message or
 * sub-item ends, creates its target lazily, merges known fields into it and stores unrecognised
 * fields as extension data, so a read followed by a write round-trips data this code does not
 * interpret. The static argument type picks which nested Write or Read runs, and every
 * StartSubItem must be closed by EndSubItem with its own token before the enclosing message
 * continues.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using MelteLio.StrategyX.Common.Api;
using System;
using System.Collections.Generic;

namespace MelteLio.StrategyX.Common.Serializer
{
#pragma warning disable 1591, 0612, 3021

    /// <summary>
    /// Derives from protobuf-net's TypeModel so it can call TypeModel helpers such as
    /// ThrowUnexpectedSubtype. The members here are private static and hold no state, so the only
    /// state shared across calls is the ProtoWriter or ProtoReader passed in.
    /// </summary>
    public sealed partial class UnitySerializer:global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes fields 1 to 4 in ascending order. A reference left null is omitted entirely, so a
        /// reader merging into an existing object keeps whatever value it already had for that
        /// field.
        /// </summary>
        private static void Write(HelpReceivedNotification obj, ProtoWriter writer)
        {
            // An exact type match is required. An instance of a derived class throws instead of
            // being written with only the base fields, because the field layout below knows
            // nothing of extra members.
            if (obj.GetType() != typeof(HelpReceivedNotification))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(HelpReceivedNotification), obj.GetType());
            }
            {
                string s = obj.HelperName;
                if (s != null)
                {
                    // Wire type String marks a length-delimited value. WriteString emits the UTF-8
                    // byte length followed by the bytes, so an empty string is still written as a
                    // zero-length field while null writes nothing.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(s, writer);
                }
            }
            {
                AllianceHelpId helpId = obj.HelpId;
                if (helpId != null)
                {
                    // Nested messages also use the length-delimited wire type. The header must
                    // come before StartSubItem, which reserves the length prefix that EndSubItem
                    // fills in once the nested Write has finished.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    // The returned token identifies this sub-item. Closing sub-items out of order,
                    // or skipping EndSubItem, leaves the length prefix wrong and corrupts
                    // everything written after it.
                    SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(helpId, writer);
                    // Resolves to the Write overload for AllianceHelpId by static type, so the
                    // nested fields land inside the open sub-item.
                    Write(helpId, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                ResearchId helpedResearch = obj.HelpedResearch;
                if (helpedResearch != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(helpedResearch, writer);
                    Write(helpedResearch, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                // Same pattern as fields 2 and 3. Each optional nested message has its own field
                // number, so each can be absent independently of the others.
                BuildingTypeWithCellId helpedBuilding = obj.HelpedBuilding;
                if (helpedBuilding != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(helpedBuilding, writer);
                    Write(helpedBuilding, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Unknown fields captured when this object was read are re-emitted after the known
            // ones. A read-modify-write cycle therefore keeps fields this code does not map.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Merges into obj when a non-null instance is passed in; otherwise it builds a new one.
        /// The result is never null because of the check after the loop.
        /// </summary>
        private static HelpReceivedNotification Read(HelpReceivedNotification obj, ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the input or of the enclosing sub-item. The
            // loop therefore stops exactly at this message's boundary and never consumes the
            // parent's remaining fields.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        // The object is created lazily on the first field so that a
                        // caller-supplied instance is merged into rather than replaced. NoteObject
                        // registers a newly created instance with the reader for its reference
                        // tracking.
                        if (obj==null)
                        {
                            obj = new HelpReceivedNotification();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        {
                            string x = reader.ReadString();
                            // A null result leaves the current HelperName untouched. If field 1
                            // appears twice, the later value replaces the earlier one.
                            if (x != null) obj.HelperName = x;
                        }
                        break;
                    }
                    case 2:
                    {
                        if (obj==null)
                        {
                            obj = new HelpReceivedNotification();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        {
                            AllianceHelpId x;
                            // Entering the sub-item limits the reader to the nested message's
                            // length. The nested Read's loop then ends at that boundary and hands
                            // control back here.
                            SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing the current HelpId gives the nested Read an existing
                            // instance to fill. The value it returns is stored back only when it
                            // is non-null.
                            x = Read(obj.HelpId, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (x != null) obj.HelpId = x;
                        }
                        break;
                    }
                    case 3:
                    {
                        if (obj==null)
                        {
                            obj = new HelpReceivedNotification();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        {
                            ResearchId x;
                            SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            x = Read(obj.HelpedResearch, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (x != null) obj.HelpedResearch = x;
                        }
                        break;
                    }
                    case 4:
                    {
                        if (obj==null)
                        {
                            obj = new HelpReceivedNotification();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        {
                            BuildingTypeWithCellId x;
                            SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            x = Read(obj.HelpedBuilding, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (x != null) obj.HelpedBuilding = x;
                        }
                        break;
                    }
                    default:
                    {
                        if (obj==null)
                        {
                            obj = new HelpReceivedNotification();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // Any field number not listed above, with its wire type and payload, is
                        // stored on obj so the matching Write can append it again unchanged.
                        reader.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            // A message with no fields at all, such as an empty sub-item, still yields a fresh
            // instance instead of null, so callers never need a null check on the result.
            if (obj==null)
            {
                obj = new HelpReceivedNotification();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Each list element becomes its own occurrence of field 1 as a length-delimited
        /// sub-message. An empty list and a null list both write nothing, so the two cannot be told
        /// apart after a round trip.
        /// </summary>
        private static void Write(MyAllianceHelpList obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(MyAllianceHelpList))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(MyAllianceHelpList), obj.GetType());
            }
            {
                List<MyAllianceHelpEntry> seq = obj.AllianceHelps;
                if (seq != null)
                {
                    {
                        // Uses List's struct enumerator directly. Changing the list while it is
                        // being written makes MoveNext throw.
                        List<MyAllianceHelpEntry>.Enumerator en = seq.GetEnumerator();
                        while (en.MoveNext())
                        {
                            MyAllianceHelpEntry x = en.Current;
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                            SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(x, writer);
                            Write(x, writer);
                            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Appends entries to the existing AllianceHelps list when there is one, so reading into a
        /// populated object extends the list rather than replacing it.
        /// </summary>
        private static MyAllianceHelpList Read(MyAllianceHelpList obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (obj==null)
                        {
                            obj = new MyAllianceHelpList();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        {
                            List<MyAllianceHelpEntry> x = obj.AllianceHelps;
                            // y remembers the original list so the code can tell afterwards
                            // whether a new list had to be created.
                            List<MyAllianceHelpEntry> y = x;
                            if (x==null) x =new List<MyAllianceHelpEntry>();
                            // Repeated entries are read in a run: the do/while keeps reading while
                            // the next header carries this same field number. If another field
                            // interrupts the run, the loop re-enters this case later and appends
                            // to the same list.
                            int field = reader.FieldNumber;
                            do
                            {
                                List<MyAllianceHelpEntry> z = x;
                                SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each entry is read with a default, null target, so entries never
                                // merge with one another and two occurrences always yield two list
                                // items.
                                MyAllianceHelpEntry w = Read(default(MyAllianceHelpEntry), reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                // z is an alias of x, and entries are appended in wire order, so
                                // list order matches the order the writer produced.
                                z.Add(w);
                            } while (reader.TryReadFieldHeader(field));
                            // When x is still the original list, it was filled in place and needs
                            // no assignment; only a newly created list is stored back. Example:
                            // AllianceHelps is null and three entries arrive, so x is a new list
                            // of three, y becomes x, and it is assigned.
                            y = x==y ? null : x;
                            if (y != null) obj.AllianceHelps = y;
                        }
                        break;
                    }
                    default:
                    {
                        if (obj==null)
                        {
                            obj = new MyAllianceHelpList();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if (obj==null)
            {
                obj = new MyAllianceHelpList();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Same shape as the MyAllianceHelpList writer, but over HelpRequests with
        /// AllianceHelpEntry elements, also on field 1.
        /// </summary>
        private static void Write(AllianceHelpsList obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(AllianceHelpsList))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(AllianceHelpsList), obj.GetType());
            }
            {
                List<AllianceHelpEntry> seq = obj.HelpRequests;
                if (seq != null)
                {
                    {
                        List<AllianceHelpEntry>.Enumerator en = seq.GetEnumerator();
                        while (en.MoveNext())
                        {
                            AllianceHelpEntry x = en.Current;
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                            SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(x, writer);
                            Write(x, writer);
                            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirrors the MyAllianceHelpList reader. Entries are collected in runs of field 1 and
        /// appended to the existing HelpRequests list if there is one.
        /// </summary>
        private static AllianceHelpsList Read(AllianceHelpsList obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (obj==null)
                        {
                            obj = new AllianceHelpsList();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        {
                            List<AllianceHelpEntry> x = obj.HelpRequests;
                            List<AllianceHelpEntry> y = x;
                            if (x==null) x =new List<AllianceHelpEntry>();
                            int field = reader.FieldNumber;
                            do
                            {
                                List<AllianceHelpEntry> z = x;
                                SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                AllianceHelpEntry w = Read(default(AllianceHelpEntry), reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                z.Add(w);
                            } while (reader.TryReadFieldHeader(field));
                            // Only a list created here is assigned back; an existing list has
                            // already received the new entries in place.
                            y = x==y ? null : x;
                            if (y != null) obj.HelpRequests = y;
                        }
                        break;
                    }
                    default:
                    {
                        if (obj==null)
                        {
                            obj = new AllianceHelpsList();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if (obj==null)
            {
                obj = new AllianceHelpsList();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// The count is always written, even when zero, so the reader always sees an explicit
        /// value. As an int32 varint, 5 takes one byte, while any negative value takes ten.
        /// </summary>
        private static void Write(NumberOfAllianceHelpChangedNotification obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NumberOfAllianceHelpChangedNotification))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NumberOfAllianceHelpChangedNotification), obj.GetType());
            }
            {
                int s = obj.AmountOfAvailableHelps;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(s, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static NumberOfAllianceHelpChangedNotification Read(NumberOfAllianceHelpChangedNotification obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (obj==null)
                        {
                            obj = new NumberOfAllianceHelpChangedNotification();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // Assigned unconditionally, so a later occurrence of field 1 overwrites an
                        // earlier one.
                        int x = reader.ReadInt32();
                        obj.AmountOfAvailableHelps = x;
                        break;
                    }
                    default:
                    {
                        if (obj==null)
                        {
                            obj = new NumberOfAllianceHelpChangedNotification();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if (obj==null)
            {
                obj = new NumberOfAllianceHelpChangedNotification();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Carries no known fields, so only extension data is written. An instance holding none
        /// serializes to an empty body of zero bytes.
        /// </summary>
        private static void Write(MyAllianceInfoUpdatedNotification obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(MyAllianceInfoUpdatedNotification))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(MyAllianceInfoUpdatedNotification), obj.GetType());
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// With no case other than default, every incoming field is stored as extension data. An
        /// empty body returns a new instance through the check below.
        /// </summary>
        private static MyAllianceInfoUpdatedNotification Read(MyAllianceInfoUpdatedNotification obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                    {
                        if (obj==null)
                        {
                            obj = new MyAllianceInfoUpdatedNotification();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if (obj==null)
            {
                obj = new MyAllianceInfoUpdatedNotification();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Like MyAllianceInfoUpdatedNotification, this writes only preserved unknown fields, so a
        /// plain instance produces zero bytes.
        /// </summary>
        private static void Write(AllianceMessageWallChangedNotification obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(AllianceMessageWallChangedNotification))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(AllianceMessageWallChangedNotification), obj.GetType());
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Identical in shape to the MyAllianceInfoUpdatedNotification reader; the two differ only
        /// in which class the bytes are read into.
        /// </summary>
        private static AllianceMessageWallChangedNotification Read(AllianceMessageWallChangedNotification obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                    {
                        if (obj==null)
                        {
                            obj = new AllianceMessageWallChangedNotification();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if (obj==null)
            {
                obj = new AllianceMessageWallChangedNotification();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Subject and body are independent optional strings on fields 1 and 2. Either one is
        /// omitted from the output when it is null.
        /// </summary>
        private static void Write(AllianceMessageToAllMembers obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(AllianceMessageToAllMembers))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(AllianceMessageToAllMembers), obj.GetType());
            }
            {
                string s = obj.MessageSubject;
                if (s != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(s, writer);
                }
            }
            {
                string s = obj.MessageBody;
                if (s != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(s, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Each string is set only when its field is read, so a message carrying just field 2
        /// leaves MessageSubject as the target already held it, or at its constructor default on a
        /// new instance.
        /// </summary>
        private static AllianceMessageToAllMembers Read(AllianceMessageToAllMembers obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (obj==null)
                        {
                            obj = new AllianceMessageToAllMembers();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        {
                            string x = reader.ReadString();
                            if (x != null) obj.MessageSubject = x;
                        }
                        break;
                    }
                    case 2:
                    {
                        if (obj==null)
                        {
                            obj = new AllianceMessageToAllMembers();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        {
                            string x = reader.ReadString();
                            if (x != null) obj.MessageBody = x;
                        }
                        break;
                    }
                    default:
                    {
                        if (obj==null)
                        {
                            obj = new AllianceMessageToAllMembers();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if (obj==null)
            {
                obj = new AllianceMessageToAllMembers();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Both counters are always written, even when zero, in field order 1 then 2.
        /// </summary>
        private static void Write(AmountOfAllianceInvitesChangedNotification obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(AmountOfAllianceInvitesChangedNotification))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(AmountOfAllianceInvitesChangedNotification), obj.GetType());
            }
            {
                int s = obj.Incoming;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(s, writer);
            }
            {
                int s = obj.Outgoing;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(s, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Incoming and Outgoing are read independently. A field absent from the input leaves that
        /// counter unchanged on a merged object.
        /// </summary>
        private static AmountOfAllianceInvitesChangedNotification Read(AmountOfAllianceInvitesChangedNotification obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (obj==null)
                        {
                            obj = new AmountOfAllianceInvitesChangedNotification();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int x = reader.ReadInt32();
                        obj.Incoming = x;
                        break;
                    }
                    case 2:
                    {
                        if (obj==null)
                        {
                            obj = new AmountOfAllianceInvitesChangedNotification();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int x = reader.ReadInt32();
                        obj.Outgoing = x;
                        break;
                    }
                    default:
                    {
                        if (obj==null)
                        {
                            obj = new AmountOfAllianceInvitesChangedNotification();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if (obj==null)
            {
                obj = new AmountOfAllianceInvitesChangedNotification();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// MemberRole is always written. AllowedAction is written unpacked, with a separate Variant
        /// header per element; for example, actions 3 and 7 become header, 3, header, 7.
        /// </summary>
        private static void Write(AllianceRolePermissions obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(AllianceRolePermissions))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(AllianceRolePermissions), obj.GetType());
            }
            {
                int s = obj.MemberRole;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(s, writer);
            }
            {
                List<int> seq = obj.AllowedAction;
                if (seq != null)
                {
                    {
                        List<int>.Enumerator en = seq.GetEnumerator();
                        while (en.MoveNext())
                        {
                            int x = en.Current;
                            // One header per element is the unpacked form. The reader below
                            // accepts both this form and the packed form.
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                            global::ProtoBuf.ProtoWriter.WriteInt32(x, writer);
                        }
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Accepts AllowedAction in both unpacked and packed form, appending to any existing list
        /// in either case.
        /// </summary>
        private static AllianceRolePermissions Read(AllianceRolePermissions obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (obj==null)
                        {
                            obj = new AllianceRolePermissions();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int x = reader.ReadInt32();
                        obj.MemberRole = x;
                        break;
                    }
                    case 2:
                    {
                        if (obj==null)
                        {
                            obj = new AllianceRolePermissions();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        {
                            List<int> x = obj.AllowedAction;
                            List<int> y = x;
                            if (x==null) x =new List<int>();
                            // A non-String wire type means one varint per header, so the run is
                            // consumed with TryReadFieldHeader like the other repeated fields.
                            if (reader.WireType != global::ProtoBuf.WireType.String)
                            {
                                int field = reader.FieldNumber;
                                do
                                {
                                    // Values are appended in wire order, one per header in the
                                    // run.
                                    x.Add(reader.ReadInt32());
                                } while (reader.TryReadFieldHeader(field));    
                            } else {
                                // String wire type means the packed form: a single length-prefixed
                                // block of varints, read until HasSubValue reports the block is
                                // used up. Example: a two-byte block holding varints 3 and 7 adds
                                // actions 3 and 7.
                                SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                {
                                    x.Add(reader.ReadInt32());
                                }
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                            // As in the other list readers, only a freshly created list is
                            // assigned back to AllowedAction.
                            y = x==y ? null : x;
                            if (y != null) obj.AllowedAction = y;
                        }
                        break;
                    }
                    default:
                    {
                        if (obj==null)
                        {
                            obj = new AllianceRolePermissions();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            if (obj==null)
            {
                obj = new AllianceRolePermissions();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes each AllianceRolePermissions in List as its own length-delimited field 1 entry.
        /// Each entry is wrapped in a sub-item and written by the overload above.
        /// </summary>
        private static void Write(AllianceRolePermissionsList obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(AllianceRolePermissionsList))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(AllianceRolePermissionsList), obj.GetType());
            }
            {
                List<AllianceRolePermissions> seq = obj.List;
                if (seq != null)
                {
                    {
                        List<AllianceRolePermissions>.Enumerator en = seq.GetEnumerator();
                        while (en.MoveNext())
                        {
                            AllianceRolePermissions x = en.Current;
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                            SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(x, writer);
                            Write(x, writer);
                            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
                }
            }
            // Unknown fields come after the list entries, matching the order used by every other
            // Write here.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }

#pragma warning restore 1591, 0612, 3021

}
