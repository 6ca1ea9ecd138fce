/*
 * Pairs of static Write and Read methods convert protocol buffer schema descriptors (fields,
 * enums, enum values, services and methods) to and from the binary wire format, using
 * protobuf-net's ProtoWriter and ProtoReader. Each Write emits only members that differ from their
 * defaults. It nests child and option messages by writing a header, opening a sub-item, calling
 * the matching Write overload and closing the sub-item, and it ends by re-emitting any extension
 * data kept on the object. Each Read loops over field headers, merges values into the object
 * passed in or into one it creates on first need, and stores unrecognised fields as extension data
 * so a later Write puts them back. Enum members are mapped to fixed wire numbers in both
 * directions, and unmapped values throw.
 */
using google.protobuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Serializer
{
    public sealed partial class UnitySerializer : TypeModel
    {
        /// <summary>
        /// Serializes one field descriptor body as fields 1 to 8 in ascending order, then its
        /// extension data. Each member that holds its default is skipped, so an all-default
        /// descriptor produces only its extension bytes. The caller writes the enclosing header and
        /// opens the sub-item, as the enum and service writers below do for their children.
        /// </summary>
        private static void Write(FieldDescriptorProto a, ProtoBuf.ProtoWriter b)
        {
            // Only the exact type is accepted. An instance of a derived class is rejected here
            // before any byte is written, because this layout has no slots for members a subclass
            // might add.
            if(a.GetType() != typeof(FieldDescriptorProto))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FieldDescriptorProto), a.GetType());
            string fieldDescriptorProtoName = a.name;
            // Null and empty strings are both treated as absent and produce no bytes. Reading such
            // a descriptor back leaves name at whatever the target already holds.
            if(fieldDescriptorProtoName == null) {}
            else if(fieldDescriptorProtoName != "")
            {
                // The header for field 1 uses the length-delimited wire type, so WriteString
                // follows it with a length prefix and the UTF-8 text.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(fieldDescriptorProtoName, b);
            }
            string fieldDescriptorProtoExtendee = a.extendee;
            if(fieldDescriptorProtoExtendee == null) {}
            else if(fieldDescriptorProtoExtendee != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(fieldDescriptorProtoExtendee, b);
            }
            int fieldDescriptorProtoNumber = a.number;
            // Zero is the skipped default. A descriptor with number 0 writes nothing for field 3,
            // while a number such as 7 writes a header and the varint 7.
            if(fieldDescriptorProtoNumber != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(fieldDescriptorProtoNumber, b);
            }
            var fieldDescriptorProtoLabel = (FieldDescriptorProto.Label)a.label;
            // LABEL_OPTIONAL is the omitted default. Any other label writes field 4 as a varint
            // taken from the explicit mapping below, so the wire value is fixed by this switch and
            // not by the enum's underlying C# value.
            if(fieldDescriptorProtoLabel != FieldDescriptorProto.Label.LABEL_OPTIONAL)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
                // REQUIRED is written as 2 and REPEATED as 3. The Read overload maps these same
                // numbers back, so both switches must be changed together.
                switch(fieldDescriptorProtoLabel)
                {
                case FieldDescriptorProto.Label.LABEL_OPTIONAL:
                    ProtoBuf.ProtoWriter.WriteInt32(1, b);
                    break;
                case FieldDescriptorProto.Label.LABEL_REQUIRED:
                    ProtoBuf.ProtoWriter.WriteInt32(2, b);
                    break;
                case FieldDescriptorProto.Label.LABEL_REPEATED:
                    ProtoBuf.ProtoWriter.WriteInt32(3, b);
                    break;
                default:
                    // A label outside the three named members, such as one produced by casting an
                    // arbitrary integer, throws instead of writing a guessed number. The field 4
                    // header has already been emitted by then, so the writer is left part-way
                    // through the message.
                    ProtoBuf.ProtoWriter.ThrowEnumException(b, fieldDescriptorProtoLabel);
                    break;
                }
            }
            var fieldDescriptorProtoType = (FieldDescriptorProto.Type)a.type;
            // TYPE_DOUBLE is the omitted default for field 5. Every other member writes its own
            // wire number, for example TYPE_STRING as 9 and TYPE_SINT64 as 18, matching the Read
            // mapping one to one.
            if(fieldDescriptorProtoType != FieldDescriptorProto.Type.TYPE_DOUBLE)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
                switch(fieldDescriptorProtoType)
                {
                case FieldDescriptorProto.Type.TYPE_DOUBLE:
                    ProtoBuf.ProtoWriter.WriteInt32(1, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_FLOAT:
                    ProtoBuf.ProtoWriter.WriteInt32(2, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_INT64:
                    ProtoBuf.ProtoWriter.WriteInt32(3, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_UINT64:
                    ProtoBuf.ProtoWriter.WriteInt32(4, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_INT32:
                    ProtoBuf.ProtoWriter.WriteInt32(5, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_FIXED64:
                    ProtoBuf.ProtoWriter.WriteInt32(6, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_FIXED32:
                    ProtoBuf.ProtoWriter.WriteInt32(7, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_BOOL:
                    ProtoBuf.ProtoWriter.WriteInt32(8, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_STRING:
                    ProtoBuf.ProtoWriter.WriteInt32(9, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_GROUP:
                    ProtoBuf.ProtoWriter.WriteInt32(10, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_MESSAGE:
                    ProtoBuf.ProtoWriter.WriteInt32(11, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_BYTES:
                    ProtoBuf.ProtoWriter.WriteInt32(12, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_UINT32:
                    ProtoBuf.ProtoWriter.WriteInt32(13, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_ENUM:
                    ProtoBuf.ProtoWriter.WriteInt32(14, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_SFIXED32:
                    ProtoBuf.ProtoWriter.WriteInt32(15, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_SFIXED64:
                    ProtoBuf.ProtoWriter.WriteInt32(16, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_SINT32:
                    ProtoBuf.ProtoWriter.WriteInt32(17, b);
                    break;
                case FieldDescriptorProto.Type.TYPE_SINT64:
                    ProtoBuf.ProtoWriter.WriteInt32(18, b);
                    break;
                default:
                    // An unmapped type value throws, just as for the label, after the field 5
                    // header has already been written.
                    ProtoBuf.ProtoWriter.ThrowEnumException(b, fieldDescriptorProtoType);
                    break;
                }
            }
            string fieldDescriptorProtoTypeName = a.type_name;
            // Uses the same null-or-empty skip as name. A non-empty type_name is written as
            // length-delimited field 6.
            if(fieldDescriptorProtoTypeName == null) {}
            else if(fieldDescriptorProtoTypeName != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(fieldDescriptorProtoTypeName, b);
            }
            string fieldDescriptorProtoDefaultValue = a.default_value;
            // A null or empty default_value is omitted. Otherwise it goes out as field 7, written
            // verbatim as text.
            if(fieldDescriptorProtoDefaultValue == null) {}
            else if(fieldDescriptorProtoDefaultValue != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(fieldDescriptorProtoDefaultValue, b);
            }
            FieldOptions fieldDescriptorProtoOptions = a.options;
            // Options are emitted whenever the object is non-null, with no check on its content.
            // Only a null reference suppresses field 8.
            if(fieldDescriptorProtoOptions == null) {}
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, b);
                // The token brackets the nested message so the writer can frame it with its
                // length. StartSubItem, the nested Write and EndSubItem must run in this order
                // with the same token, or the framing of the enclosing message is corrupted.
                ProtoBuf.SubItemToken fieldDescriptorProtoOptions__token = ProtoBuf.ProtoWriter.StartSubItem(fieldDescriptorProtoOptions, b);
                Write(fieldDescriptorProtoOptions, b);
                ProtoBuf.ProtoWriter.EndSubItem(fieldDescriptorProtoOptions__token, b);
            }
            // Unknown fields that Read captured are appended after the known ones. Data from a
            // newer schema therefore survives a read-then-write round trip, though its position
            // moves to the end.
            ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
        /// <summary>
        /// Reads a field descriptor body. It merges into a when a is non-null; otherwise it creates
        /// a new instance on the first field seen. A scalar field that occurs more than once is
        /// overwritten each time, so the last value wins. The result is never null.
        /// </summary>
        private static FieldDescriptorProto Read(FieldDescriptorProto a, ProtoBuf.ProtoReader b)
        {
            // These locals start at their enum defaults and change only when field 4 or 5 arrives.
            // Each arrival is stored into a at once, so a missing field leaves a's existing label
            // or type untouched.
            var fieldDescriptorProtoLabel = default(FieldDescriptorProto.Label);
            var fieldDescriptorProtoType = default(FieldDescriptorProto.Type);
            int num;
            // ReadFieldHeader returns each field number in turn and zero at the end of this
            // message or sub-item, which ends the loop.
            while((num = b.ReadFieldHeader()) > 0)
                switch(num)
                {
                case 1:
                    {
                        // Creation waits for the first field so that an instance supplied by the
                        // caller is reused. NoteObject registers the new object with the reader
                        // before any member is set.
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new FieldDescriptorProto(), b);
                        string nms = b.ReadString();
                        // A null from ReadString leaves the existing name in place rather than
                        // clearing it.
                        if(nms != null) a.name = nms;
                        continue;
                    }
                case 2:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new FieldDescriptorProto(), b);
                        string nms = b.ReadString();
                        if(nms != null) a.extendee = nms;
                        continue;
                    }
                case 3:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new FieldDescriptorProto(), b);
                        int i32 = b.ReadInt32();
                        // Field 3 is assigned exactly as read. A wire value of 0 therefore does
                        // set number to 0, even though Write never emits 0.
                        a.number = i32;
                        continue;
                    }
                case 4:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new FieldDescriptorProto(), b);
                        int i32 = b.ReadInt32();
                        // Wire numbers 1 to 3 map back to the three labels. Any other number, such
                        // as 0 or 4, throws rather than storing an unnamed label.
                        switch(i32)
                        {
                        case 1:
                            fieldDescriptorProtoLabel = FieldDescriptorProto.Label.LABEL_OPTIONAL;
                            break;
                        case 2:
                            fieldDescriptorProtoLabel = FieldDescriptorProto.Label.LABEL_REQUIRED;
                            break;
                        case 3:
                            fieldDescriptorProtoLabel = FieldDescriptorProto.Label.LABEL_REPEATED;
                            break;
                        default:
                            b.ThrowEnumException(typeof(FieldDescriptorProto.Label), i32);
                            break;
                        }
                        {
                            var nt = fieldDescriptorProtoLabel;
                            // The label is stored after every occurrence of field 4, so when the
                            // field is repeated the last occurrence decides the result.
                            a.label = nt;
                        }

                        continue;
                    }
                case 5:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new FieldDescriptorProto(), b);
                        int i32 = b.ReadInt32();
                        // Wire numbers 1 to 18 map to the type members in the same order Write
                        // uses. For example, 11 becomes TYPE_MESSAGE, while 0 or 19 reaches the
                        // default branch and throws.
                        switch(i32)
                        {
                        case 1:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_DOUBLE;
                            break;
                        case 2:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_FLOAT;
                            break;
                        case 3:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_INT64;
                            break;
                        case 4:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_UINT64;
                            break;
                        case 5:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_INT32;
                            break;
                        case 6:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_FIXED64;
                            break;
                        case 7:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_FIXED32;
                            break;
                        case 8:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_BOOL;
                            break;
                        case 9:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_STRING;
                            break;
                        case 10:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_GROUP;
                            break;
                        case 11:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_MESSAGE;
                            break;
                        case 12:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_BYTES;
                            break;
                        case 13:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_UINT32;
                            break;
                        case 14:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_ENUM;
                            break;
                        case 15:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_SFIXED32;
                            break;
                        case 16:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_SFIXED64;
                            break;
                        case 17:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_SINT32;
                            break;
                        case 18:
                            fieldDescriptorProtoType = FieldDescriptorProto.Type.TYPE_SINT64;
                            break;
                        default:
                            b.ThrowEnumException(typeof(FieldDescriptorProto.Type), i32);
                            break;
                        }
                        {
                            var nt = fieldDescriptorProtoType;
                            // The type is stored on each occurrence of field 5, so a later
                            // occurrence replaces an earlier one.
                            a.type = nt;
                        }

                        continue;
                    }
                case 6:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new FieldDescriptorProto(), b);
                        string nms = b.ReadString();
                        // Field 6 fills type_name. A null read keeps the previous value.
                        if(nms != null) a.type_name = nms;
                        continue;
                    }
                case 7:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new FieldDescriptorProto(), b);
                        string nms = b.ReadString();
                        // Field 7 fills default_value as raw text, with no parsing against the
                        // field's type.
                        if(nms != null) a.default_value = nms;
                        continue;
                    }
                case 8:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new FieldDescriptorProto(), b);
                        // The current options object, if any, is passed in so the nested Read
                        // merges into it. Only a non-null result replaces a.options, so options
                        // already on a are kept unless they are read over.
                        FieldOptions fieldDescriptorProtoOptions = a.options;
                        // StartSubItem limits the reader to the nested message's length.
                        // EndSubItem must follow the nested Read with the same token to restore
                        // the outer position.
                        var fieldDescriptorProtoOptions__token = ProtoBuf.ProtoReader.StartSubItem(b);
                        FieldOptions newFieldDescriptorProtoOptions = Read(fieldDescriptorProtoOptions, b);
                        ProtoBuf.ProtoReader.EndSubItem(fieldDescriptorProtoOptions__token, b);
                        if(newFieldDescriptorProtoOptions != null) a.options = newFieldDescriptorProtoOptions;
                        continue;
                    }
                default:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new FieldDescriptorProto(), b);
                        // An unrecognised field number is kept on a as extension data. The break
                        // leaves only the switch, so the loop goes on to the next header.
                        b.AppendExtensionData(a);
                        break;
                    }
                }
            // With no fields at all, a new empty descriptor is still created and returned, so
            // callers never receive null.
            if(a == null)
                ProtoBuf.ProtoReader.NoteObject(a = new FieldDescriptorProto(), b);
            return a;
        }
        /// <summary>
        /// Writes an enum descriptor: name as field 1, each value as its own field 2 sub-message in
        /// list order, options as field 3, then the extension data it holds.
        /// </summary>
        private static void Write(EnumDescriptorProto a, ProtoBuf.ProtoWriter b)
        {
            if(a.GetType() != typeof(EnumDescriptorProto))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(EnumDescriptorProto), a.GetType());
            string enumDescriptorProtoName = a.name;
            if(enumDescriptorProtoName == null) {}
            else if(enumDescriptorProtoName != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(enumDescriptorProtoName, b);
            }
            var enumDescriptorProtoValue = a.value;
            // A null list writes nothing. An empty list also writes nothing because the loop body
            // never runs, so both read back as no values.
            if(enumDescriptorProtoValue == null) {}
            else
                foreach(var item in enumDescriptorProtoValue)
                {
                    // Each element gets its own header and length-delimited frame. Message
                    // elements are never packed, so three values produce three separate field 2
                    // entries.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, b);
                    Write(item, b);
                    ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            EnumOptions enumDescriptorProtoOptions = a.options;
            if(enumDescriptorProtoOptions == null) {}
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken enumDescriptorProtoOptions__token = ProtoBuf.ProtoWriter.StartSubItem(enumDescriptorProtoOptions, b);
                Write(enumDescriptorProtoOptions, b);
                ProtoBuf.ProtoWriter.EndSubItem(enumDescriptorProtoOptions__token, b);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
        /// <summary>
        /// Reads an enum descriptor. Name and options are merged into a, and decoded values are
        /// appended to its list rather than replacing it.
        /// </summary>
        private static EnumDescriptorProto Read(EnumDescriptorProto a, ProtoBuf.ProtoReader b)
        {
            int num;
            while((num = b.ReadFieldHeader()) > 0)
                switch(num)
                {
                case 1:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new EnumDescriptorProto(), b);
                        string nms = b.ReadString();
                        if(nms != null) a.name = nms;
                        continue;
                    }
                case 2:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new EnumDescriptorProto(), b);
                        // An existing value list is appended to in place. oelemNames remembers the
                        // original reference so the list is assigned back only when this method
                        // had to create it.
                        var nms = a.value;
                        var oelemNames = nms;
                        if(nms == null)
                            nms = new System.Collections.Generic.List<EnumValueDescriptorProto>();
                        // Consecutive field 2 entries are drained in one pass. TryReadFieldHeader
                        // consumes the next header only when it has the same number; otherwise the
                        // outer loop reads that header.
                        int fieldNumber = b.FieldNumber;
                        do
                        {
                            var token = ProtoBuf.ProtoReader.StartSubItem(b);
                            // Passing null makes each element a fresh instance, so elements never
                            // share state. Because Read always returns an object, no null is
                            // added.
                            var data = Read((EnumValueDescriptorProto)null, b);
                            ProtoBuf.ProtoReader.EndSubItem(token, b);
                            {
                                var item = data;
                                nms.Add(item);
                            }

                        }
                        while(b.TryReadFieldHeader(fieldNumber));
                        // Two worked cases. If a.value was null, nms is the new list, the
                        // references differ, and the list is stored. If a.value already held 2
                        // items and 3 more arrive, that same list now holds 5 and no assignment is
                        // made.
                        oelemNames = ReferenceEquals(oelemNames, nms) ? null : nms;
                        if(oelemNames != null) a.value = oelemNames;
                        continue;
                    }
                case 3:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new EnumDescriptorProto(), b);
                        // Options for field 3 merge into any existing EnumOptions in the same way
                        // as field options do in the field descriptor reader.
                        EnumOptions enumDescriptorProtoOptions = a.options;
                        var enumDescriptorProtoOptions__token = ProtoBuf.ProtoReader.StartSubItem(b);
                        EnumOptions newEnumDescriptorProtoOptions = Read(enumDescriptorProtoOptions, b);
                        ProtoBuf.ProtoReader.EndSubItem(enumDescriptorProtoOptions__token, b);
                        if(newEnumDescriptorProtoOptions != null) a.options = newEnumDescriptorProtoOptions;
                        continue;
                    }
                default:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new EnumDescriptorProto(), b);
                        // An unknown field is kept as extension data, which the enum Write
                        // re-emits after field 3.
                        b.AppendExtensionData(a);
                        break;
                    }
                }
            // An empty sub-message still yields a new enum descriptor, never null.
            if(a == null)
                ProtoBuf.ProtoReader.NoteObject(a = new EnumDescriptorProto(), b);
            return a;
        }
        /// <summary>
        /// Writes an enum value: name as field 1, number as field 2 when it is nonzero, options as
        /// field 3, then its extension data.
        /// </summary>
        private static void Write(EnumValueDescriptorProto a, ProtoBuf.ProtoWriter b)
        {
            if(a.GetType() != typeof(EnumValueDescriptorProto))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(EnumValueDescriptorProto), a.GetType());
            string enumValueDescriptorProtoName = a.name;
            // Null and empty names are skipped alike, so both decode as no name being read.
            if(enumValueDescriptorProtoName == null) {}
            else if(enumValueDescriptorProtoName != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(enumValueDescriptorProtoName, b);
            }
            int enumValueDescriptorProtoNumber = a.number;
            // A value numbered 0 writes no field 2. Reading it back leaves number untouched on the
            // target, which for the fresh instance built by the enum reader is whatever that
            // instance starts with.
            if(enumValueDescriptorProtoNumber != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
                // Negative numbers go through WriteInt32 as well and are encoded as full-width
                // varints.
                ProtoBuf.ProtoWriter.WriteInt32(enumValueDescriptorProtoNumber, b);
            }
            EnumValueOptions enumValueDescriptorProtoOptions = a.options;
            if(enumValueDescriptorProtoOptions == null) {}
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken enumValueDescriptorProtoOptions__token = ProtoBuf.ProtoWriter.StartSubItem(enumValueDescriptorProtoOptions, b);
                Write(enumValueDescriptorProtoOptions, b);
                ProtoBuf.ProtoWriter.EndSubItem(enumValueDescriptorProtoOptions__token, b);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
        /// <summary>
        /// Reads an enum value. The enum descriptor reader calls it with null, so in that path it
        /// builds a new instance on the first field or at the end.
        /// </summary>
        private static EnumValueDescriptorProto Read(EnumValueDescriptorProto a, ProtoBuf.ProtoReader b)
        {
            int num;
            while((num = b.ReadFieldHeader()) > 0)
                switch(num)
                {
                case 1:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new EnumValueDescriptorProto(), b);
                        string nms = b.ReadString();
                        if(nms != null) a.name = nms;
                        continue;
                    }
                case 2:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new EnumValueDescriptorProto(), b);
                        int i32 = b.ReadInt32();
                        // Any int32 is accepted unchanged, including 0 and negative values, and a
                        // repeated field 2 keeps the last one.
                        a.number = i32;
                        continue;
                    }
                case 3:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new EnumValueDescriptorProto(), b);
                        // The existing options object is handed to the nested Read for merging. A
                        // null result leaves a.options as it was.
                        EnumValueOptions enumValueDescriptorProtoOptions = a.options;
                        var enumValueDescriptorProtoOptions__token = ProtoBuf.ProtoReader.StartSubItem(b);
                        EnumValueOptions newEnumValueDescriptorProtoOptions = Read(enumValueDescriptorProtoOptions, b);
                        ProtoBuf.ProtoReader.EndSubItem(enumValueDescriptorProtoOptions__token, b);
                        if(newEnumValueDescriptorProtoOptions != null) a.options = newEnumValueDescriptorProtoOptions;
                        continue;
                    }
                default:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new EnumValueDescriptorProto(), b);
                        // An unrecognised field is stored on the value itself, so it travels with
                        // that element when the enum is written again.
                        b.AppendExtensionData(a);
                        break;
                    }
                }
            // An empty element body still yields an instance, so the parent list never receives
            // null.
            if(a == null)
                ProtoBuf.ProtoReader.NoteObject(a = new EnumValueDescriptorProto(), b);
            return a;
        }
        /// <summary>
        /// Writes a service descriptor: name as field 1, each method as its own field 2 sub-message
        /// in list order, options as field 3, then its extension data.
        /// </summary>
        private static void Write(ServiceDescriptorProto a, ProtoBuf.ProtoWriter b)
        {
            if(a.GetType() != typeof(ServiceDescriptorProto))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ServiceDescriptorProto), a.GetType());
            string serviceDescriptorProtoName = a.name;
            if(serviceDescriptorProtoName == null) {}
            else if(serviceDescriptorProtoName != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(serviceDescriptorProtoName, b);
            }
            var serviceDescriptorProtoMethod = a.method;
            // Null and empty method lists both produce no field 2 entries.
            if(serviceDescriptorProtoMethod == null) {}
            else
                foreach(var item in serviceDescriptorProtoMethod)
                {
                    // Each method is framed separately with its own header and sub-item token, in
                    // the same order as in the list.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, b);
                    Write(item, b);
                    ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            ServiceOptions serviceDescriptorProtoOptions = a.options;
            if(serviceDescriptorProtoOptions == null) {}
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken serviceDescriptorProtoOptions__token = ProtoBuf.ProtoWriter.StartSubItem(serviceDescriptorProtoOptions, b);
                Write(serviceDescriptorProtoOptions, b);
                ProtoBuf.ProtoWriter.EndSubItem(serviceDescriptorProtoOptions__token, b);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
        /// <summary>
        /// Reads a service descriptor. The name is overwritten by the last field 1, methods are
        /// appended, and options are merged.
        /// </summary>
        private static ServiceDescriptorProto Read(ServiceDescriptorProto a, ProtoBuf.ProtoReader b)
        {
            int num;
            while((num = b.ReadFieldHeader()) > 0)
                switch(num)
                {
                case 1:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new ServiceDescriptorProto(), b);
                        string nms = b.ReadString();
                        if(nms != null) a.name = nms;
                        continue;
                    }
                case 2:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new ServiceDescriptorProto(), b);
                        // An existing method list is extended in place. oelemNames keeps the
                        // original reference to tell whether a new list must be stored.
                        var nms = a.method;
                        var oelemNames = nms;
                        if(nms == null)
                            nms = new System.Collections.Generic.List<MethodDescriptorProto>();
                        // The field number read for this entry is reused so that only directly
                        // following field 2 entries are drained in this loop.
                        int fieldNumber = b.FieldNumber;
                        do
                        {
                            var token = ProtoBuf.ProtoReader.StartSubItem(b);
                            // Each method starts from a new instance by passing null, so decoded
                            // methods never share objects.
                            var data = Read((MethodDescriptorProto)null, b);
                            ProtoBuf.ProtoReader.EndSubItem(token, b);
                            {
                                var item = data;
                                nms.Add(item);
                            }

                        }
                        while(b.TryReadFieldHeader(fieldNumber));
                        // The list is assigned only when it was newly created here. An existing
                        // list already holds the added methods.
                        oelemNames = ReferenceEquals(oelemNames, nms) ? null : nms;
                        if(oelemNames != null) a.method = oelemNames;
                        continue;
                    }
                case 3:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new ServiceDescriptorProto(), b);
                        // Service options merge into the current object, and only a non-null
                        // result replaces it.
                        ServiceOptions serviceDescriptorProtoOptions = a.options;
                        var serviceDescriptorProtoOptions__token = ProtoBuf.ProtoReader.StartSubItem(b);
                        ServiceOptions newServiceDescriptorProtoOptions = Read(serviceDescriptorProtoOptions, b);
                        ProtoBuf.ProtoReader.EndSubItem(serviceDescriptorProtoOptions__token, b);
                        if(newServiceDescriptorProtoOptions != null) a.options = newServiceDescriptorProtoOptions;
                        continue;
                    }
                default:
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject(a = new ServiceDescriptorProto(), b);
                        // Unknown service fields are kept as extension data for the next Write.
                        b.AppendExtensionData(a);
                        break;
                    }
                }
            // A service with no fields still comes back as a new, empty instance.
            if(a == null)
                ProtoBuf.ProtoReader.NoteObject(a = new ServiceDescriptorProto(), b);
            return a;
        }
        /// <summary>
        /// Writes a method descriptor: name as field 1, input_type as field 2, output_type as field
        /// 3, options as field 4, then its extension data.
        /// </summary>
        private static void Write(MethodDescriptorProto a, ProtoBuf.ProtoWriter b)
        {
            if(a.GetType() != typeof(MethodDescriptorProto))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MethodDescriptorProto), a.GetType());
            string methodDescriptorProtoName = a.name;
            if(methodDescriptorProtoName == null) {}
            else if(methodDescriptorProtoName != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(methodDescriptorProtoName, b);
            }
            string methodDescriptorProtoInputType = a.input_type;
            // An empty input_type is treated like null and omitted, so it cannot be told apart
            // from an unset one after a round trip.
            if(methodDescriptorProtoInputType == null) {}
            else if(methodDescriptorProtoInputType != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(methodDescriptorProtoInputType, b);
            }
            string methodDescriptorProtoOutputType = a.output_type;
            // output_type follows the same null-or-empty rule and is written as field 3 only when
            // it has text.
            if(methodDescriptorProtoOutputType == null) {}
            else if(methodDescriptorProtoOutputType != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(methodDescriptorProtoOutputType, b);
            }
            MethodOptions methodDescriptorProtoOptions = a.options;
            // Options are written as field 4 whenever the reference is non-null, bracketed by a
            // sub-item token like the other nested messages.
            if(methodDescriptorProtoOptions == null) {}
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken methodDescriptorProtoOptions__token = ProtoBuf.ProtoWriter.StartSubItem(methodDescriptorProtoOptions, b);
                Write(methodDescriptorProtoOptions, b);
                ProtoBuf.ProtoWriter.EndSubItem(methodDescriptorProtoOptions__token, b);
            }
            // Extension data goes last, after all known fields, matching the order used by the
            // other Write overloads.
            ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
    }//MelteLio.StrategyX.Common.Serializer.UnitySerializer
}//MelteLio.StrategyX.Common.Serializer
