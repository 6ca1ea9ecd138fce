/*
 * Encodes and decodes protocol description records for a protobuf-net TypeModel through private
 * static Read and Write overloads, which callers pick by parameter type. Enum overloads map each
 * member to a fixed wire number and back, and the writers always put it under field 1 as a varint.
 * Message overloads walk field headers until the reader reports none left, and they create their
 * target only when the first field arrives. The message writers end by appending the unknown
 * fields that Read kept, so a record that is read and then written keeps its data. GetKeyImpl maps
 * a CLR type to its key in knownTypes.
 */
namespace MelteLio.StrategyX.Common.Serializer
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using ProtoBuf.Meta;
    using System.IO;

    public sealed partial class UnitySerializer : ProtoBuf.Meta.TypeModel
    {
        #pragma warning disable 169, 1998
        /// <summary>
        /// The result depends only on the int32 taken from the stream, and the incoming value plays
        /// no part. Wire numbers 1 through 18 map one to one onto the members, so 9 becomes
        /// TYPE_STRING and 11 becomes TYPE_MESSAGE.
        /// </summary>
        private static google.protobuf.FieldDescriptorProto.Type Read(google.protobuf.FieldDescriptorProto.Type value, ProtoReader source)
        {
            // Holds the enum's default until a case matches. The default arm throws, so this
            // initial value is never returned for an unmatched number.
            google.protobuf.FieldDescriptorProto.Type result = default(google.protobuf.FieldDescriptorProto.Type);
            // The reader must already be positioned on a varint field, because this consumes
            // exactly one integer and no header.
            int i32 = source.ReadInt32();

            switch (i32)
            {
                case 1:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_DOUBLE;
                    break;
                case 2:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_FLOAT;
                    break;
                case 3:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_INT64;
                    break;
                case 4:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_UINT64;
                    break;
                case 5:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_INT32;
                    break;
                case 6:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_FIXED64;
                    break;
                case 7:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_FIXED32;
                    break;
                case 8:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_BOOL;
                    break;
                case 9:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_STRING;
                    break;
                case 10:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_GROUP;
                    break;
                case 11:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_MESSAGE;
                    break;
                case 12:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_BYTES;
                    break;
                case 13:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_UINT32;
                    break;
                case 14:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_ENUM;
                    break;
                case 15:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_SFIXED32;
                    break;
                case 16:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_SFIXED64;
                    break;
                case 17:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_SINT32;
                    break;
                case 18:
                    result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_SINT64;
                    break;
                default:
                    // protobuf-net raises an exception here that names the enum type and the
                    // rejected number. A stream carrying 0 or 19 therefore fails rather than
                    // producing an undefined enum value.
                    source.ThrowEnumException(typeof(google.protobuf.FieldDescriptorProto.Type), i32);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Writes the header and then the number, so a caller must not write its own header first.
        /// LABEL_REPEATED comes out as header byte 0x08 (field 1 shifted left by three, wire type
        /// 0) followed by 3.
        /// </summary>
        private static void Write(google.protobuf.FieldDescriptorProto.Label value, ProtoWriter sink)
        {
            // The header goes out before the switch, so an unmapped value throws after the header
            // has already reached the sink.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);

            switch (value)
            {
                case global::google.protobuf.FieldDescriptorProto.Label.LABEL_OPTIONAL:
                    ProtoWriter.WriteInt32(1, sink);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Label.LABEL_REQUIRED:
                    ProtoWriter.WriteInt32(2, sink);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Label.LABEL_REPEATED:
                    ProtoWriter.WriteInt32(3, sink);
                    break;
                default:
                    // Any value outside the three named members, such as one produced by casting
                    // an arbitrary int to the enum, stops serialization here.
                    ProtoWriter.ThrowEnumException(sink, value);
                    break;
            }
        }

        /// <summary>
        /// The inverse of the Label writer: 1 becomes LABEL_OPTIONAL, 2 becomes LABEL_REQUIRED, 3
        /// becomes LABEL_REPEATED, and every other number throws.
        /// </summary>
        private static global::google.protobuf.FieldDescriptorProto.Label Read(global::google.protobuf.FieldDescriptorProto.Label value, ProtoReader source)
        {
            global::google.protobuf.FieldDescriptorProto.Label result = default(global::google.protobuf.FieldDescriptorProto.Label);
            int i32 = source.ReadInt32();

            switch (i32)
            {
                case 1:
                    result = global::google.protobuf.FieldDescriptorProto.Label.LABEL_OPTIONAL;
                    break;
                case 2:
                    result = global::google.protobuf.FieldDescriptorProto.Label.LABEL_REQUIRED;
                    break;
                case 3:
                    result = global::google.protobuf.FieldDescriptorProto.Label.LABEL_REPEATED;
                    break;
                default:
                    source.ThrowEnumException(typeof(global::google.protobuf.FieldDescriptorProto.Label), i32);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Uses the same layout as the Label writer, field 1 as a varint, with SPEED written as 1,
        /// CODE_SIZE as 2 and LITE_RUNTIME as 3.
        /// </summary>
        private static void Write(google.protobuf.FileOptions.OptimizeMode value, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);

            switch (value)
            {
                case global::google.protobuf.FileOptions.OptimizeMode.SPEED:
                    ProtoWriter.WriteInt32(1, sink);
                    break;
                case global::google.protobuf.FileOptions.OptimizeMode.CODE_SIZE:
                    ProtoWriter.WriteInt32(2, sink);
                    break;
                case global::google.protobuf.FileOptions.OptimizeMode.LITE_RUNTIME:
                    ProtoWriter.WriteInt32(3, sink);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(sink, value);
                    break;
            }
        }

        /// <summary>
        /// Mirrors the OptimizeMode writer. Wire number 0 is not mapped and throws, even though the
        /// local starts at the enum default.
        /// </summary>
        private static global::google.protobuf.FileOptions.OptimizeMode Read(global::google.protobuf.FileOptions.OptimizeMode value, ProtoReader source)
        {
            global::google.protobuf.FileOptions.OptimizeMode result = default(global::google.protobuf.FileOptions.OptimizeMode);
            int i32 = source.ReadInt32();

            switch (i32)
            {
                case 1:
                    result = global::google.protobuf.FileOptions.OptimizeMode.SPEED;
                    break;
                case 2:
                    result = global::google.protobuf.FileOptions.OptimizeMode.CODE_SIZE;
                    break;
                case 3:
                    result = global::google.protobuf.FileOptions.OptimizeMode.LITE_RUNTIME;
                    break;
                default:
                    source.ThrowEnumException(typeof(global::google.protobuf.FileOptions.OptimizeMode), i32);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Unlike the other enums this one numbers from zero: STRING writes 0, CORD writes 1 and
        /// STRING_PIECE writes 2. A STRING value still gets an explicit header and a 0 byte.
        /// </summary>
        private static void Write(google.protobuf.FieldOptions.CType value, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);

            switch (value)
            {
                case global::google.protobuf.FieldOptions.CType.STRING:
                    ProtoWriter.WriteInt32(0, sink);
                    break;
                case global::google.protobuf.FieldOptions.CType.CORD:
                    ProtoWriter.WriteInt32(1, sink);
                    break;
                case global::google.protobuf.FieldOptions.CType.STRING_PIECE:
                    ProtoWriter.WriteInt32(2, sink);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(sink, value);
                    break;
            }
        }

        /// <summary>
        /// Zero is a valid wire value here and maps to STRING, so only numbers outside 0 to 2
        /// throw.
        /// </summary>
        private static global::google.protobuf.FieldOptions.CType Read(global::google.protobuf.FieldOptions.CType value, ProtoReader source)
        {
            global::google.protobuf.FieldOptions.CType result = default(global::google.protobuf.FieldOptions.CType);
            int i32 = source.ReadInt32();

            switch (i32)
            {
                case 0:
                    result = global::google.protobuf.FieldOptions.CType.STRING;
                    break;
                case 1:
                    result = global::google.protobuf.FieldOptions.CType.CORD;
                    break;
                case 2:
                    result = global::google.protobuf.FieldOptions.CType.STRING_PIECE;
                    break;
                default:
                    source.ThrowEnumException(typeof(global::google.protobuf.FieldOptions.CType), i32);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Writes name_part as field 1 only when it is non-null, then always writes is_extension as
        /// field 2, even when it is false.
        /// </summary>
        private static void Write(google.protobuf.UninterpretedOption.NamePart value, ProtoWriter sink)
        {
            // The match must be exact, so a subclass instance is refused before any bytes are
            // written.
            if (value.GetType() != typeof(global::google.protobuf.UninterpretedOption.NamePart)) TypeModel.ThrowUnexpectedSubtype(typeof(global::google.protobuf.UninterpretedOption.NamePart), value.GetType());
            string tmp = value.name_part;
            if (tmp != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, sink);
                ProtoWriter.WriteString(tmp, sink);
            }

            bool tmp2 = value.is_extension;
            // This field carries no null or default check, so every NamePart emits at least two
            // bytes: header 0x10 and then 0 or 1.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, sink);
            ProtoWriter.WriteBoolean(tmp2, sink);

            // Copies the unknown fields that the reader kept in its default arm back into the
            // output after the known fields.
            ProtoWriter.AppendExtensionData(value, sink);
        }

        /// <summary>
        /// Fills the passed instance, or a new one when it is null, field by field until
        /// ReadFieldHeader returns 0 at the end of the message.
        /// </summary>
        private static global::google.protobuf.UninterpretedOption.NamePart Read(global::google.protobuf.UninterpretedOption.NamePart value, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        // Creates the instance on demand in every arm, so the first field creates
                        // it whichever number that field carries. NoteObject hands the new object
                        // to the reader for reference tracking.
                        if (value == null) ProtoReader.NoteObject(value = new global::google.protobuf.UninterpretedOption.NamePart(), source);
                        string tmp = source.ReadString();
                        // A null result leaves any existing name_part unchanged rather than
                        // clearing it.
                        if (tmp != null) value.name_part = tmp;
                        break;
                    case 2:
                        if (value == null) ProtoReader.NoteObject(value = new global::google.protobuf.UninterpretedOption.NamePart(), source);
                        bool tmp2 = source.ReadBoolean();
                        value.is_extension = tmp2;
                        break;
                    default:
                        if (value == null) ProtoReader.NoteObject(value = new global::google.protobuf.UninterpretedOption.NamePart(), source);
                        // Unrecognized field numbers are kept on the instance, not dropped, so the
                        // writer can emit them again.
                        source.AppendExtensionData(value);
                        break;
                }
            // An empty message still yields an instance, so the method never returns null.
            if (value == null) ProtoReader.NoteObject(value = new global::google.protobuf.UninterpretedOption.NamePart(), source);
            return value;
        }

        /// <summary>
        /// Writes path as field 1 and span as field 2, each packed: one length-delimited block of
        /// varints. A null list writes nothing, while an empty list writes a header and a zero
        /// length.
        /// </summary>
        private static void Write(google.protobuf.SourceCodeInfo.Location value, ProtoWriter sink)
        {
            if (value.GetType() != typeof(global::google.protobuf.SourceCodeInfo.Location)) TypeModel.ThrowUnexpectedSubtype(typeof(global::google.protobuf.SourceCodeInfo.Location), value.GetType());
            List<int> tmp = value.path;
            if (tmp != null)
            {
                List<int> list = tmp;
                ProtoWriter.WriteFieldHeader(1, WireType.String, sink);
                // The token ties EndSubItem to this block. protobuf-net buffers the contents so
                // the length prefix can be filled in once the block is closed.
                SubItemToken token = ProtoWriter.StartSubItem(list, sink);
                // Marks field 1 as packed, so the per-element WriteFieldHeader calls below emit
                // only values inside the block. A path of [4, 0] becomes 0x0A, 0x02, 0x04, 0x00.
                ProtoWriter.SetPackedField(1, sink);
                foreach (int i in list)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
                    // Values are encoded as int32 varints, so a negative entry takes ten bytes
                    // inside the block.
                    ProtoWriter.WriteInt32(i, sink);
                }
                ProtoWriter.EndSubItem(token, sink);
            }

            List<int> tmp2 = value.span;
            if (tmp2 != null)
            {
                List<int> list = tmp2;
                ProtoWriter.WriteFieldHeader(2, WireType.String, sink);
                SubItemToken token = ProtoWriter.StartSubItem(list, sink);
                // Must name field 2 to match the header just written, or the element headers would
                // not be suppressed.
                ProtoWriter.SetPackedField(2, sink);
                foreach (int i in list)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, sink);
                    ProtoWriter.WriteInt32(i, sink);
                }
                ProtoWriter.EndSubItem(token, sink);
            }

            ProtoWriter.AppendExtensionData(value, sink);
        }

        /// <summary>
        /// Accepts both encodings of each repeated field, the packed block and the repeated
        /// varints. It appends to lists already on the instance, so repeated occurrences of a field
        /// accumulate.
        /// </summary>
        private static global::google.protobuf.SourceCodeInfo.Location Read(global::google.protobuf.SourceCodeInfo.Location value, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (value == null) ProtoReader.NoteObject(value = new global::google.protobuf.SourceCodeInfo.Location(), source);
                        // tmpPacked remembers the original list reference, so the code can tell
                        // afterwards whether a new list was created.
                        List<int> list = value.path, tmpPacked = list;
                        if (list == null) list = new List<int>();
                        // Any wire type other than length-delimited is treated as unpacked: one
                        // value per header.
                        if (source.WireType != WireType.String)
                        {
                            int fieldNum = source.FieldNumber;
                            // The first value's header has already been consumed.
                            // TryReadFieldHeader then keeps reading only while the next header is
                            // this same field, and otherwise leaves it for the outer loop.
                            do
                            {
                                list.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNum));
                        }
                        else
                        {
                            // Packed form: read varints until the sub-item's length runs out. A
                            // zero-length block adds nothing.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                                list.Add(source.ReadInt32());
                            ProtoReader.EndSubItem(token, source);
                        }
                        // The property is assigned only when a new list was created, for example
                        // when path was null and reading [1, 2] created a list. An existing list
                        // was already filled in place.
                        tmpPacked = ReferenceEquals(tmpPacked, list) ? null : list;
                        if (tmpPacked != null) value.path = tmpPacked;
                        break;
                    case 2:
                        if (value == null) ProtoReader.NoteObject(value = new global::google.protobuf.SourceCodeInfo.Location(), source);
                        // Works the same way as path above, but for field 2 and the span property.
                        List<int> list2 = value.span, tmpPacked2 = list2;
                        if (list2 == null) list2 = new List<int>();
                        if (source.WireType != WireType.String)
                        {
                            int fieldNum = source.FieldNumber;
                            do
                            {
                                list2.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNum));
                        }
                        else
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                                list2.Add(source.ReadInt32());
                            ProtoReader.EndSubItem(token, source);
                        }
                        // Assigns span only if it was null on entry. Otherwise the values are
                        // already in the existing list.
                        tmpPacked2 = ReferenceEquals(tmpPacked2, list2) ? null : list2;
                        if (tmpPacked2 != null) value.span = tmpPacked2;
                        break;
                    default:
                        if (value == null) ProtoReader.NoteObject(value = new global::google.protobuf.SourceCodeInfo.Location(), source);
                        // Unknown fields are kept as extension data so that Write can append them
                        // again.
                        source.AppendExtensionData(value);
                        break;
                }
            // Guarantees a non-null result for an empty message, which has no fields and so never
            // creates the instance inside the loop.
            if (value == null) ProtoReader.NoteObject(value = new global::google.protobuf.SourceCodeInfo.Location(), source);
            return value;
        }
        #pragma warning restore 169, 1998

        /// <summary>
        /// Looks the type up directly in knownTypes, so only the exact registered type finds a key
        /// and base or derived types are not matched.
        /// </summary>
        protected override int GetKeyImpl(Type type)
        {
            int key;
            if (knownTypes.TryGetValue(type, out key))
            {
                return key;
            }
            // -1 is the result for any type not in knownTypes, telling the TypeModel that this
            // model has no key for it.
            return -1;
        }
    }
}
