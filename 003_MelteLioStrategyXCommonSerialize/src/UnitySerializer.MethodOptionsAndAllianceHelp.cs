/*
 * Converts several message types to and from the protocol-buffer wire format, using a Write that
 * sends fields to a ProtoWriter in ascending field-number order and a Read that loops over field
 * headers from a ProtoReader until the current message or length-limited sub-item ends. Nested and
 * repeated messages recurse into the matching overload, with StartSubItem and EndSubItem around
 * each call, so each child is length-prefixed on write and bounded on read. A Read creates its
 * target on the first field it sees and merges into any instance passed in. It stores unrecognised
 * fields as extension data, which the Write overloads append after the known fields. Every Write
 * rejects a runtime subtype of its declared type before writing anything.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Serializer
{
    public sealed partial class UnitySerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Decodes a ServiceOptions message and merges into instance when one is passed. Field 999
        /// is a repeated UninterpretedOption and field 50005 is an int32 stored in
        /// notify_service_option. Every other number is kept as extension data.
        /// </summary>
        static global::google.protobuf.ServiceOptions Read(global::google.protobuf.ServiceOptions instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns the next field number, or zero once the enclosing message or
            // sub-item is used up, which ends the loop. Any positive number goes to the switch.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 999:
                        {
                            // The object is created only when a field arrives, so a message with
                            // no fields falls through to the creation after the loop. NoteObject
                            // registers the new object with the reader as soon as it exists,
                            // before any nested read runs.
                            if (instance == null)
                            {
                                instance = new global::google.protobuf.ServiceOptions();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // newList keeps the original reference so the code can tell afterwards
                            // whether a list had to be created. When a list already exists it is
                            // appended to, so reading into an existing object merges elements
                            // instead of replacing them.
                            List<global::google.protobuf.UninterpretedOption> list = instance.uninterpreted_option, newList = list;
                            if (list == null)
                            {
                                list = new List<global::google.protobuf.UninterpretedOption>();
                            }
                            // Capturing the field number lets the do-while consume a run of
                            // consecutive 999 entries in one pass. TryReadFieldHeader advances
                            // only when the next header has this same number; otherwise it leaves
                            // that header for the outer loop.
                            int field = source.FieldNumber;
                            do
                            {
                                List<global::google.protobuf.UninterpretedOption> tmp = list;
                                // Each element is a length-delimited sub-message. StartSubItem
                                // limits the reader to its bytes, and the token must go back to
                                // EndSubItem in the same order, or the reader's position and limit
                                // no longer match. Passing null makes every element a new object.
                                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::google.protobuf.UninterpretedOption newItem = Read((global::google.protobuf.UninterpretedOption)null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                                tmp.Add(newItem);
                            }
                            while (source.TryReadFieldHeader(field));
                            // If the field already had a list, the elements went straight into it
                            // and no assignment is needed, so only a list created above is stored.
                            // Example: with uninterpreted_option null and three consecutive
                            // entries, a new list of three is assigned; with an existing list of
                            // two, that list grows to five.
                            newList = ReferenceEquals(newList, list) ? null : list;
                            // The continue runs whether or not the if does, even though it shares
                            // the line. It returns to the header loop, so a recognised field is
                            // never also copied into extension data.
                            if (newList != null) instance.uninterpreted_option = newList; continue;
                        }
                    case 50005:
                        {
                            if (instance == null)
                            {
                                instance = new global::google.protobuf.ServiceOptions();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Field 50005 is a plain varint int32. A later occurrence overwrites
                            // an earlier one, so the last value in the stream wins.
                            int typed_val = source.ReadInt32();
                            instance.notify_service_option = typed_val; continue;
                        }
                }
                // Reached only for field numbers the switch does not handle. AppendExtensionData
                // copies the raw field into the instance's extension store, which is why the
                // object must exist first.
                if (instance == null)
                {
                    instance = new global::google.protobuf.ServiceOptions();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
            }
            // Ensures the result is never null: an empty message or a zero-length sub-item yields
            // a default object.
            if (instance == null)
            {
                instance = new global::google.protobuf.ServiceOptions();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        /// <summary>
        /// Encodes a MethodOptions as one field 999 entry per uninterpreted option, followed by any
        /// preserved unknown fields.
        /// </summary>
        static void Write(global::google.protobuf.MethodOptions instance, global::ProtoBuf.ProtoWriter dest)
        {
            // The check compares exact types and throws for any subclass, because only the fields
            // listed here would reach the stream.
            if (instance.GetType() != typeof(global::google.protobuf.MethodOptions)) ThrowUnexpectedSubtype(typeof(global::google.protobuf.MethodOptions), instance.GetType());
            // A null list writes nothing, and an empty list also writes nothing because the loop
            // has no elements, so the two cannot be told apart on the wire.
            if (instance.uninterpreted_option != null)
            {
                List<global::google.protobuf.UninterpretedOption> list = instance.uninterpreted_option;
                foreach (global::google.protobuf.UninterpretedOption nested in list)
                {
                    // Each element gets its own header with wire type String, the length-delimited
                    // type, so repeated messages are never packed.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(999, global::ProtoBuf.WireType.String, dest);
                    
                    // StartSubItem reserves room for the length prefix and EndSubItem fills it in
                    // after the nested Write finishes, so the two must stay paired around the
                    // recursive call.
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(nested, dest);
                    Write(nested, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
                }
            }
            // Unknown fields captured by a read go out after every known field, so their original
            // position among the known fields is not kept.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Decodes a MethodOptions with the same loop as the ServiceOptions reader. Field 999 is
        /// the only number it handles, so everything else, including 50005, is stored as extension
        /// data.
        /// </summary>
        static global::google.protobuf.MethodOptions Read(global::google.protobuf.MethodOptions instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 999:
                        {
                            if (instance == null)
                            {
                                instance = new global::google.protobuf.MethodOptions();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            List<global::google.protobuf.UninterpretedOption> list = instance.uninterpreted_option, newList = list;
                            if (list == null)
                            {
                                list = new List<global::google.protobuf.UninterpretedOption>();
                            }
                            int field = source.FieldNumber;
                            do
                            {
                                List<global::google.protobuf.UninterpretedOption> tmp = list;
                                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::google.protobuf.UninterpretedOption newItem = Read((global::google.protobuf.UninterpretedOption)null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                                tmp.Add(newItem);
                            }
                            while (source.TryReadFieldHeader(field));
                            newList = ReferenceEquals(newList, list) ? null : list;
                            if (newList != null) instance.uninterpreted_option = newList; continue;
                        }
                }
                // Any field other than 999 is kept as extension data, so fields this type does not
                // declare survive a read followed by a write.
                if (instance == null)
                {
                    instance = new global::google.protobuf.MethodOptions();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                instance = new global::google.protobuf.MethodOptions();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        /// <summary>
        /// Encodes an UninterpretedOption in field order 2 to 8. Scalar fields are left out when
        /// they hold zero, and the two text fields when null or empty, so a zero-valued field and
        /// an absent one produce the same bytes.
        /// </summary>
        static void Write(global::google.protobuf.UninterpretedOption instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::google.protobuf.UninterpretedOption)) ThrowUnexpectedSubtype(typeof(global::google.protobuf.UninterpretedOption), instance.GetType());
            if (instance.name != null)
            {
                List<global::google.protobuf.UninterpretedOption.NamePart> list = instance.name;
                // Each name part is written as a separate field 2 sub-message through the NamePart
                // overload.
                foreach (global::google.protobuf.UninterpretedOption.NamePart nested in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(nested, dest);
                    Write(nested, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
                }
            }
            // Both null and String.Empty are skipped. The comparison is ordinal string equality,
            // so a string of whitespace is still written.
            if (instance.identifier_value != null && global::System.String.Empty != instance.identifier_value)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.identifier_value, dest);
            }
            // Zero is the only value left out. Field 4 is an unsigned varint, so a value such as
            // 300 takes two bytes and the largest ulong takes ten.
            if (ulong.MinValue != instance.positive_int_value)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt64(instance.positive_int_value, dest);
            }
            // Written as a plain int64 varint, not zigzag, so any negative value costs the full
            // ten bytes. Only zero is skipped.
            if (default(long) != instance.negative_int_value)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(instance.negative_int_value, dest);
            }
            // The != test uses IEEE comparison: negative zero equals zero and is skipped, while
            // NaN never equals zero and is always written. Fixed64 always stores eight bytes.
            if (default(double) != instance.double_value)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed64, dest);
                global::ProtoBuf.ProtoWriter.WriteDouble(instance.double_value, dest);
            }
            // Unlike the text fields, only null is checked here, so a zero-length byte array is
            // still written as an empty length-delimited field.
            if (instance.string_value != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteBytes(instance.string_value, dest);
            }
            // Skipped under the same null-or-empty rule as identifier_value.
            if (instance.aggregate_value != null && global::System.String.Empty != instance.aggregate_value)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.aggregate_value, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Decodes an UninterpretedOption and merges into instance when one is passed. Name parts
        /// accumulate in the existing list, and each scalar field takes the last value seen in the
        /// stream.
        /// </summary>
        static global::google.protobuf.UninterpretedOption Read(global::google.protobuf.UninterpretedOption instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::google.protobuf.UninterpretedOption();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Name parts are appended to any list already on the instance. A list
                            // is assigned only when none existed.
                            List<global::google.protobuf.UninterpretedOption.NamePart> list = instance.name, newList = list;
                            if (list == null)
                            {
                                list = new List<global::google.protobuf.UninterpretedOption.NamePart>();
                            }
                            int field = source.FieldNumber;
                            do
                            {
                                List<global::google.protobuf.UninterpretedOption.NamePart> tmp = list;
                                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::google.protobuf.UninterpretedOption.NamePart newItem = Read((global::google.protobuf.UninterpretedOption.NamePart)null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                                tmp.Add(newItem);
                            }
                            while (source.TryReadFieldHeader(field));
                            newList = ReferenceEquals(newList, list) ? null : list;
                            if (newList != null) instance.name = newList; continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new global::google.protobuf.UninterpretedOption();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // ReadString decodes the length-delimited payload as UTF-8 text.
                            string typed_val = source.ReadString();
                            // The assignment depends on the null test, but the continue on the
                            // next line does not, so the header loop resumes either way.
                            if (typed_val != null)
                                instance.identifier_value = typed_val; continue;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                instance = new global::google.protobuf.UninterpretedOption();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // The varint is stored in the unsigned field with no range check, and
                            // a repeated field 4 overwrites the earlier value.
                            ulong typed_val = source.ReadUInt64();
                            instance.positive_int_value = typed_val; continue;
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                instance = new global::google.protobuf.UninterpretedOption();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Reads the same non-zigzag int64 encoding the writer produces, so
                            // negative numbers come back exactly.
                            long typed_val = source.ReadInt64();
                            instance.negative_int_value = typed_val; continue;
                        }
                    case 6:
                        {
                            if (instance == null)
                            {
                                instance = new global::google.protobuf.UninterpretedOption();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Reads the eight little-endian bytes of a Fixed64 double.
                            double typed_val = source.ReadDouble();
                            instance.double_value = typed_val; continue;
                        }
                    case 7:
                        {
                            if (instance == null)
                            {
                                instance = new global::google.protobuf.UninterpretedOption();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // AppendBytes joins the new payload onto the existing array instead of
                            // replacing it. If string_value already holds three bytes and the
                            // stream carries a five-byte field 7, the result is eight bytes, so a
                            // field 7 that appears twice is joined, not overwritten.
                            byte[] typed_val = global::ProtoBuf.ProtoReader.AppendBytes(instance.string_value, source);
                            if (typed_val != null)
                                instance.string_value = typed_val; continue;
                        }
                    case 8:
                        {
                            if (instance == null)
                            {
                                instance = new global::google.protobuf.UninterpretedOption();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string typed_val = source.ReadString();
                            if (typed_val != null)
                                instance.aggregate_value = typed_val; continue;
                        }
                }
                // Numbers outside 2 to 8, including field 1, are kept as extension data instead of
                // being dropped.
                if (instance == null)
                {
                    instance = new global::google.protobuf.UninterpretedOption();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                instance = new global::google.protobuf.UninterpretedOption();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        /// <summary>
        /// Encodes a SourceCodeInfo as one field 1 sub-message per location, passing each to the
        /// Location overload, then appends preserved unknown fields.
        /// </summary>
        static void Write(global::google.protobuf.SourceCodeInfo instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::google.protobuf.SourceCodeInfo)) ThrowUnexpectedSubtype(typeof(global::google.protobuf.SourceCodeInfo), instance.GetType());
            if (instance.location != null)
            {
                List<global::google.protobuf.SourceCodeInfo.Location> list = instance.location;
                foreach (global::google.protobuf.SourceCodeInfo.Location nested in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(nested, dest);
                    Write(nested, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Decodes a SourceCodeInfo. Locations merge into an existing list, each is decoded into a
        /// new Location, and all other numbers go to extension data.
        /// </summary>
        static global::google.protobuf.SourceCodeInfo Read(global::google.protobuf.SourceCodeInfo instance, global::ProtoBuf.ProtoReader source)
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
                                instance = new global::google.protobuf.SourceCodeInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            List<global::google.protobuf.SourceCodeInfo.Location> list = instance.location, newList = list;
                            if (list == null)
                            {
                                list = new List<global::google.protobuf.SourceCodeInfo.Location>();
                            }
                            // The inner loop stops at the first header whose number is not 1. A
                            // later field 1 that is not adjacent comes back through the switch and
                            // appends to the list the instance now holds.
                            int field = source.FieldNumber;
                            do
                            {
                                List<global::google.protobuf.SourceCodeInfo.Location> tmp = list;
                                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::google.protobuf.SourceCodeInfo.Location newItem = Read((global::google.protobuf.SourceCodeInfo.Location)null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                                tmp.Add(newItem);
                            }
                            while (source.TryReadFieldHeader(field));
                            newList = ReferenceEquals(newList, list) ? null : list;
                            if (newList != null) instance.location = newList; continue;
                        }
                }
                if (instance == null)
                {
                    instance = new global::google.protobuf.SourceCodeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                instance = new global::google.protobuf.SourceCodeInfo();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        /// <summary>
        /// Encodes an alliance hall record: an optional nested AllianceHallInfoCropped in field 1,
        /// then the two scalars, then preserved unknown fields.
        /// </summary>
        static void Write(global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo), instance.GetType());
            // A null Info writes no field 1, so reading the bytes into an existing object leaves
            // that object's Info untouched.
            if (instance.Info != null)
            {
                global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped nested = instance.Info;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(nested, dest);
                Write(nested, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
            }
            // These scalars have no zero check, unlike the UninterpretedOption writer. Fields 2
            // and 3 are written even when zero, costing one header byte plus one value byte each.
            long lastTaxChangeUTCTicks = instance.LastTaxChangeUTCTicks;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(lastTaxChangeUTCTicks, dest);
            // Written as an int32 varint, so a negative value is sign-extended to 64 bits and
            // takes ten bytes. For example, -1 becomes ten bytes while 1 is one byte.
            int allianceHallKindState = instance.AllianceHallKindState;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(allianceHallKindState, dest);
            // Extension data always comes after fields 1 to 3, whatever position it had when it
            // was read.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Decodes an alliance hall record. The nested Info is read into the object already
        /// present, and each scalar takes the last value seen in the stream.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo Read(global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo instance, global::ProtoBuf.ProtoReader source)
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
                                instance = new global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // The nested Read receives the existing Info as its target instead of
                            // null, unlike the repeated-field readers above, which start each
                            // element from null.
                            global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped field_value = instance.Info;
                            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped newItem = Read(field_value, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                            global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped typed_val = newItem;
                            // The continue runs whether or not the assignment does.
                            if (typed_val != null)
                                instance.Info = typed_val; continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Stored as a signed varint in LastTaxChangeUTCTicks with no check on
                            // its range.
                            long typed_val = source.ReadInt64();
                            instance.LastTaxChangeUTCTicks = typed_val; continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            int typed_val = source.ReadInt32();
                            instance.AllianceHallKindState = typed_val; continue;
                        }
                }
                if (instance == null)
                {
                    instance = new global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                instance = new global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        /// <summary>
        /// Encodes the two int32 parts of an alliance hall id as fields 1 and 2. Both are always
        /// present, so even an all-zero id produces four bytes before any extension data.
        /// </summary>
        static void Write(global::MelteLio.StrategyX.Common.Api.AllianceHallId instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.AllianceHallId)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceHallId), instance.GetType());
            int kingdomId = instance.KingdomId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(kingdomId, dest);
            int id = instance.Id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Decodes an alliance hall id. Each part is overwritten by its last occurrence in the
        /// stream, and a sub-item with neither field yields a new default object.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceHallId Read(global::MelteLio.StrategyX.Common.Api.AllianceHallId instance, global::ProtoBuf.ProtoReader source)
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
                                instance = new global::MelteLio.StrategyX.Common.Api.AllianceHallId();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            int typed_val = source.ReadInt32();
                            instance.KingdomId = typed_val; continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::MelteLio.StrategyX.Common.Api.AllianceHallId();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            int typed_val = source.ReadInt32();
                            instance.Id = typed_val; continue;
                        }
                }
                if (instance == null)
                {
                    instance = new global::MelteLio.StrategyX.Common.Api.AllianceHallId();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                instance = new global::MelteLio.StrategyX.Common.Api.AllianceHallId();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        /// <summary>
        /// Encodes a help request: user name, the two help counters, three optional nested messages
        /// for research, building and help id, then preserved unknown fields.
        /// </summary>
        static void Write(global::MelteLio.StrategyX.Common.Api.AllianceHelpEntry instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.AllianceHelpEntry)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceHelpEntry), instance.GetType());
            // Only null is checked, so an empty user name is still written as a zero-length field
            // 1.
            if (instance.UserName != null)
            {
                string userName = instance.UserName;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(userName, dest);
            }
            // Both counters are written every time, each on its own, whatever their values.
            int currentAmountOfHelps = instance.CurrentAmountOfHelps;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(currentAmountOfHelps, dest);
            int maxNumberOfHelps = instance.MaxNumberOfHelps;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(maxNumberOfHelps, dest);
            // Each nested message is optional. A null reference writes no field, and a present one
            // becomes a length-prefixed sub-item through the overload for its type.
            if (instance.Research != null)
            {
                global::MelteLio.StrategyX.Common.Api.ResearchWithLevel nested = instance.Research;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(nested, dest);
                Write(nested, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
            }
            if (instance.Building != null)
            {
                global::MelteLio.StrategyX.Common.Api.BuildingWithLevel nested = instance.Building;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(nested, dest);
                Write(nested, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
            }
            if (instance.HelpId != null)
            {
                global::MelteLio.StrategyX.Common.Api.AllianceHelpId nested = instance.HelpId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(nested, dest);
                Write(nested, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Decodes a help request. Nested research, building and help id are read into the objects
        /// already on the instance, while the name and counters take the last value seen.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceHelpEntry Read(global::MelteLio.StrategyX.Common.Api.AllianceHelpEntry instance, global::ProtoBuf.ProtoReader source)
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
                                instance = new global::MelteLio.StrategyX.Common.Api.AllianceHelpEntry();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string typed_val = source.ReadString();
                            if (typed_val != null)
                                instance.UserName = typed_val; continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::MelteLio.StrategyX.Common.Api.AllianceHelpEntry();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            int typed_val = source.ReadInt32();
                            instance.CurrentAmountOfHelps = typed_val; continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new global::MelteLio.StrategyX.Common.Api.AllianceHelpEntry();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            int typed_val = source.ReadInt32();
                            instance.MaxNumberOfHelps = typed_val; continue;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                instance = new global::MelteLio.StrategyX.Common.Api.AllianceHelpEntry();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // The existing Research is passed to its reader as the target to merge
                            // into, the same pattern used for Building and HelpId below.
                            global::MelteLio.StrategyX.Common.Api.ResearchWithLevel field_value = instance.Research;
                            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::MelteLio.StrategyX.Common.Api.ResearchWithLevel newItem = Read(field_value, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                            global::MelteLio.StrategyX.Common.Api.ResearchWithLevel typed_val = newItem;
                            if (typed_val != null)
                                instance.Research = typed_val; continue;
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                instance = new global::MelteLio.StrategyX.Common.Api.AllianceHelpEntry();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            global::MelteLio.StrategyX.Common.Api.BuildingWithLevel field_value = instance.Building;
                            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::MelteLio.StrategyX.Common.Api.BuildingWithLevel newItem = Read(field_value, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                            global::MelteLio.StrategyX.Common.Api.BuildingWithLevel typed_val = newItem;
                            if (typed_val != null)
                                instance.Building = typed_val; continue;
                        }
                    case 6:
                        {
                            if (instance == null)
                            {
                                instance = new global::MelteLio.StrategyX.Common.Api.AllianceHelpEntry();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            global::MelteLio.StrategyX.Common.Api.AllianceHelpId field_value = instance.HelpId;
                            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::MelteLio.StrategyX.Common.Api.AllianceHelpId newItem = Read(field_value, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                            global::MelteLio.StrategyX.Common.Api.AllianceHelpId typed_val = newItem;
                            if (typed_val != null)
                                instance.HelpId = typed_val; continue;
                        }
                }
                // Any number outside 1 to 6 is kept as extension data.
                if (instance == null)
                {
                    instance = new global::MelteLio.StrategyX.Common.Api.AllianceHelpEntry();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                instance = new global::MelteLio.StrategyX.Common.Api.AllianceHelpEntry();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        /// <summary>
        /// Encodes a help id as two optional nested messages, the user id in field 1 and a
        /// ProtoGuid in field 2. Each is skipped when null, and preserved unknown fields follow.
        /// </summary>
        static void Write(global::MelteLio.StrategyX.Common.Api.AllianceHelpId instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.AllianceHelpId)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceHelpId), instance.GetType());
            if (instance.UserId != null)
            {
                global::MelteLio.StrategyX.Common.Api.UserId nested = instance.UserId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(nested, dest);
                Write(nested, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
            }
            // Id here is a nested message, not a scalar, so it is written as its own sub-item
            // instead of a varint.
            if (instance.Id != null)
            {
                global::MelteLio.StrategyX.Common.Api.ProtoGuid nested = instance.Id;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(nested, dest);
                Write(nested, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021
