/*
 * Converts satellite-related game messages to and from the protobuf wire format, with one private
 * static Read or Write overload per message type, chosen by the static type of its first argument.
 * Writers emit each field as a numbered tag followed by its value. Nested messages and list items
 * go out as length-delimited sub-messages bracketed by StartSubItem and EndSubItem, and each
 * writer ends by re-emitting any unknown fields the object kept. Readers loop over tags until the
 * current message ends, create the target object on the first tag, merge nested messages into
 * existing values, and store unrecognized tags as extension data for a later write. Writers throw
 * for any runtime subclass of the expected type, and both directions throw on enum codes outside
 * the listed values; LostSatelliteLogData's writer reuses the SatelliteLostData writer for its
 * cause.
 */
using global::System;
using global::ProtoBuf;
using global::ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Serializer
{
    public sealed partial class UnitySerializer : TypeModel
    {
        /// <summary>
        /// Builds or fills a SatelliteEventDescriptor from the current message. Passing null asks
        /// for a new instance; passing an existing one merges the incoming fields into it, so a
        /// scalar field that appears twice keeps the later value. The result is never null, because
        /// an empty message still reaches the creation step after the loop.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor Read(global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor obj, ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns the field number of the next tag, and 0 once the enclosing
            // message or stream ends, which is what stops the loop. Each case must consume its
            // value completely so that the next header is read at the right position.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // Every case repeats the same lazy creation, so the object exists before any
                    // property is set whichever field arrives first; field order on the wire does
                    // not matter to this reader.
                    case 1:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor();
                            // The new instance is registered with the reader right after
                            // construction, before any field value is stored on it.
                            ProtoReader.NoteObject(obj, source);
                        } 
                        obj.SatelliteEventType = source.ReadInt32();
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        obj.ForSatelliteLevel = source.ReadInt32();
                        continue;
                    case 3:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        obj.EventId = source.ReadInt32();
                        continue;
                    case 4:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        // The string is assigned only when ReadString yields a non-null value, so
                        // in any other case EventLootId keeps whatever it held before.
                        global::System.String prop_6;
                        prop_6 = source.ReadString();
                        if (prop_6 != null)
                        {
                            obj.EventLootId = prop_6;
                        } 
                        continue;
                    case 5:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        obj.InternalTypeWeight = source.ReadInt32();
                        continue;
                    case 6:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        obj.EventPriceType = source.ReadInt32();
                        continue;
                    case 7:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        // The current EventPriceResources is handed to the LootBag reader, so a
                        // repeated field 7 merges into the same bag instead of replacing it.
                        // StartSubItem limits that reader to the length-prefixed bytes of the
                        // nested message, and EndSubItem returns to the outer message.
                        global::MelteLio.StrategyX.Common.Api.LootBag prop_26;
                        prop_26 = obj.EventPriceResources;
                        SubItemToken token_7 = ProtoReader.StartSubItem(source);
                        prop_26 = Read(prop_26, source);
                        ProtoReader.EndSubItem(token_7, source);
                        global::MelteLio.StrategyX.Common.Api.LootBag prop_28;
                        prop_28 = prop_26;
                        // The property is overwritten only with a non-null result, so a null from
                        // the nested reader never clears an existing bag.
                        if (((global::System.Object)(prop_28) != null))
                        {
                            obj.EventPriceResources = prop_28;
                        } 
                        continue;
                    case 8:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        // Field 8 follows the same merge-then-assign steps, this time for the
                        // nested ArmyState.
                        global::MelteLio.StrategyX.Common.Api.ArmyState prop_46;
                        prop_46 = obj.EventPriceArmy;
                        SubItemToken token_8 = ProtoReader.StartSubItem(source);
                        prop_46 = Read(prop_46, source);
                        ProtoReader.EndSubItem(token_8, source);
                        global::MelteLio.StrategyX.Common.Api.ArmyState prop_48;
                        prop_48 = prop_46;
                        if (((global::System.Object)(prop_48) != null))
                        {
                            obj.EventPriceArmy = prop_48;
                        } 
                        continue;
                    // Any field number not listed above, for example a field 9, is kept on the
                    // object as extension data rather than dropped, and the writers in this class
                    // re-emit such data through ProtoWriter.AppendExtensionData.
                    default:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        source.AppendExtensionData(obj);
                        continue;
                } 
            } 
            // Reached when the message had no fields at all, such as a zero-length sub-message, so
            // callers get an object with default values instead of null.
            if (obj == null)
            {
                obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor();
                ProtoReader.NoteObject(obj, source);
            } 
            return obj;
        }

        /// <summary>
        /// Writes each descriptor in List as a repeated field 1, each one a length-delimited nested
        /// message. No count is written, so a reader learns the size only by counting entries.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptorList obj, ProtoWriter dest)
        {
            // Only the exact declared type is accepted. A subclass instance throws here, since
            // this layout has tags only for the fields of the declared type.
            if (((global::System.Object)(obj)).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptorList))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptorList), ((global::System.Object)(obj)).GetType());
            } 
            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor> prop_1 = obj.List;
            // A null List writes no field 1 at all, and so does an empty list; a reader cannot
            // tell the two apart.
            if (prop_1 != null)
            {
                global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor> prop_2 = prop_1;
                using (global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor>.Enumerator prop_3 = prop_2.GetEnumerator())
                {
                    while (prop_3.MoveNext())
                    {
                        var item = prop_3.Current;
                        // The tag combines field number and wire type as (1 << 3) | 2 = 10, the
                        // byte that precedes each element. StartSubItem reserves room for the
                        // element's length, which EndSubItem fills in once Write(item) has emitted
                        // the element's fields.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        SubItemToken prop_4 = ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoWriter.EndSubItem(prop_4, dest);
                    } 
                }
            } 
            // Unknown fields read earlier into this object are written after the known ones, so a
            // read followed by a write keeps them.
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads a descriptor list. The list grows by one element per field-1 entry, and any
        /// elements already present in an existing List are kept, with new ones appended after
        /// them.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptorList Read(global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptorList obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptorList();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        // prop_20 remembers the list that was on the object before reading,
                        // possibly null. A fresh list is created only when there was none, and
                        // elements are added to whichever list is in hand.
                        global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor> prop_19;
                        prop_19 = obj.List;
                        global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor> prop_20;
                        prop_20 = prop_19;
                        if (prop_19 == null)
                        {
                            prop_19 = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor>();
                        } 
                        // Consecutive field-1 tags are consumed in this inner loop.
                        // TryReadFieldHeader advances only when the next tag has the same field
                        // number, so three adjacent entries are read in one pass, and any other
                        // tag falls back to the outer switch.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor> prop_23;
                            prop_23 = prop_19;
                            SubItemToken token_21 = ProtoReader.StartSubItem(source);
                            global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor prop_25;
                            // Each element starts from null, so every entry becomes a new
                            // SatelliteEventDescriptor rather than merging into an existing
                            // element.
                            prop_25 = Read((global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor)null, source);
                            ProtoReader.EndSubItem(token_21, source);
                            prop_23.Add(prop_25);
                        }
                        while (source.TryReadFieldHeader(fieldNumber)); 
                        global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor> prop_27;
                        // The property is assigned only when a new list was created. If the object
                        // already had a list, the elements went into that same instance in place
                        // and no assignment is needed. If field 1 appears again after some other
                        // field, the outer switch re-enters this case and appends to the list set
                        // the first time.
                        prop_27 = ((((object)(prop_19) == (object)(prop_20)) ? (null) : (prop_19)));
                        if (((global::System.Object)(prop_27) != null))
                        {
                            obj.List = prop_27;
                        } 
                        continue;
                    default:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptorList();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        source.AppendExtensionData(obj);
                        continue;
                } 
            } 
            if (obj == null)
            {
                obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptorList();
                ProtoReader.NoteObject(obj, source);
            } 
            return obj;
        }

        /// <summary>
        /// Writes all three fields on every call; zero values are not skipped. The integers go out
        /// as varints, so a negative int32 is sign-extended and takes ten bytes.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight obj, ProtoWriter dest)
        {
            if (((global::System.Object)(obj)).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight), ((global::System.Object)(obj)).GetType());
            } 
            // prop_1 is reused for both integer fields; each value is taken from the object just
            // before its own tag is written.
            int prop_1;
            double prop_2;
            prop_1 = obj.SatelliteEventType;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(prop_1, dest);
            prop_1 = obj.TypeWeight;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(prop_1, dest);
            prop_2 = obj.TypeCoef;
            // TypeCoef uses the fixed 64-bit wire type, so its tag is (3 << 3) | 1 = 25 and the
            // value always takes eight bytes.
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, dest);
            ProtoWriter.WriteDouble(prop_2, dest);
            // Extension data comes last, after field 3, so the known fields stay in ascending
            // order ahead of any unknown ones.
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Follows the same merge-or-create pattern as the descriptor reader, and the result is
        /// never null.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight Read(global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        obj.SatelliteEventType = source.ReadInt32();
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        obj.TypeWeight = source.ReadInt32();
                        continue;
                    case 3:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        // TypeCoef is read back as an eight-byte double, matching the Fixed64
                        // field the writer emits.
                        obj.TypeCoef = source.ReadDouble();
                        continue;
                    default:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        source.AppendExtensionData(obj);
                        continue;
                } 
            } 
            if (obj == null)
            {
                obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight();
                ProtoReader.NoteObject(obj, source);
            } 
            return obj;
        }

        /// <summary>
        /// Writes the weights the same way as the descriptor list: one length-delimited field-1
        /// entry per element, in list order, then any unknown fields the object kept.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeightList obj, ProtoWriter dest)
        {
            if (((global::System.Object)(obj)).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeightList))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeightList), ((global::System.Object)(obj)).GetType());
            } 
            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight> prop_1 = obj.List;
            if (prop_1 != null)
            {
                global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight> prop_2 = prop_1;
                using (global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight>.Enumerator prop_3 = prop_2.GetEnumerator())
                {
                    while (prop_3.MoveNext())
                    {
                        var item = prop_3.Current;
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        SubItemToken prop_4 = ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoWriter.EndSubItem(prop_4, dest);
                    } 
                }
            } 
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads a weight list the same way as the descriptor list reader. An existing list is
        /// appended to in place, and a new list is assigned only when the object had none.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeightList Read(global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeightList obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeightList();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight> prop_9;
                        prop_9 = obj.List;
                        global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight> prop_10;
                        prop_10 = prop_9;
                        if (prop_9 == null)
                        {
                            prop_9 = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight>();
                        } 
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight> prop_13;
                            prop_13 = prop_9;
                            SubItemToken token_11 = ProtoReader.StartSubItem(source);
                            global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight prop_15;
                            prop_15 = Read((global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight)null, source);
                            ProtoReader.EndSubItem(token_11, source);
                            prop_13.Add(prop_15);
                        }
                        while (source.TryReadFieldHeader(fieldNumber)); 
                        global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeight> prop_17;
                        // The same reference comparison applies: null here means the elements were
                        // already added to obj.List directly.
                        prop_17 = ((((object)(prop_9) == (object)(prop_10)) ? (null) : (prop_9)));
                        if (((global::System.Object)(prop_17) != null))
                        {
                            obj.List = prop_17;
                        } 
                        continue;
                    default:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeightList();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        source.AppendExtensionData(obj);
                        continue;
                } 
            } 
            if (obj == null)
            {
                obj = new global::MelteLio.StrategyX.Common.Api.SatelliteEventTypeWeightList();
                ProtoReader.NoteObject(obj, source);
            } 
            return obj;
        }

        /// <summary>
        /// Writes a satellite id and a response code. The code is written as its integer value, and
        /// only codes 0 and 1 are accepted.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponse obj, ProtoWriter dest)
        {
            if (((global::System.Object)(obj)).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponse))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponse), ((global::System.Object)(obj)).GetType());
            } 
            int prop_1;
            global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponseCode prop_2;
            prop_1 = obj.SatelliteId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(prop_1, dest);
            prop_2 = obj.Code;
            // The tag for field 2 is emitted before the code is checked. An unlisted code such as
            // 2 ends in ThrowEnumException instead of being written.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            switch (prop_2)
            {
                case ((global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponseCode)(0)):
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case ((global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponseCode)(1)):
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, prop_2);
                    break;
            } 
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads the id and maps the raw code back to the enum. Only the same two values are
        /// accepted, so a received 5 throws instead of becoming an undefined enum value.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponse Read(global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponse obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponse();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        obj.SatelliteId = source.ReadInt32();
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponse();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        int prop_11;
                        prop_11 = source.ReadInt32();
                        // prop_9 starts at the enum default only so that it is definitely
                        // assigned. In the default branch, ThrowEnumException throws, so Code is
                        // set only from a listed value.
                        global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponseCode prop_9 = default(global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponseCode);
                        switch (prop_11)
                        {
                            case ((int)(0)):
                                prop_9 = ((global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponseCode)(0));
                                break;
                            case ((int)(1)):
                                prop_9 = ((global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponseCode)(1));
                                break;
                            default:
                                source.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponseCode), prop_11);
                                break;
                        } 
                        obj.Code = prop_9;
                        continue;
                    default:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponse();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        source.AppendExtensionData(obj);
                        continue;
                } 
            } 
            if (obj == null)
            {
                obj = new global::MelteLio.StrategyX.Common.Api.SatelliteCheckResponse();
                ProtoReader.NoteObject(obj, source);
            } 
            return obj;
        }

        /// <summary>
        /// Writes the single SatelliteId as field 1, followed by any unknown fields the object
        /// kept; the value is written even when it is 0.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.RemoveSatelliteRequest obj, ProtoWriter dest)
        {
            if (((global::System.Object)(obj)).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.RemoveSatelliteRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.RemoveSatelliteRequest), ((global::System.Object)(obj)).GetType());
            } 
            int prop_1;
            prop_1 = obj.SatelliteId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(prop_1, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads SatelliteId. An empty message still yields a request object, with SatelliteId left
        /// at its default.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.RemoveSatelliteRequest Read(global::MelteLio.StrategyX.Common.Api.RemoveSatelliteRequest obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.RemoveSatelliteRequest();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        obj.SatelliteId = source.ReadInt32();
                        continue;
                    default:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.RemoveSatelliteRequest();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        source.AppendExtensionData(obj);
                        continue;
                } 
            } 
            if (obj == null)
            {
                obj = new global::MelteLio.StrategyX.Common.Api.RemoveSatelliteRequest();
                ProtoReader.NoteObject(obj, source);
            } 
            return obj;
        }

        /// <summary>
        /// Writes the loss cause and, when it is present, the user recorded in CapturedBy.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.SatelliteLostData obj, ProtoWriter dest)
        {
            if (((global::System.Object)(obj)).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.SatelliteLostData))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.SatelliteLostData), ((global::System.Object)(obj)).GetType());
            } 
            global::MelteLio.StrategyX.Common.Api.SatelliteLostCause prop_1;
            global::MelteLio.StrategyX.Common.Api.UserInfoCropped prop_2;
            prop_1 = obj.Cause;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // Only causes 1, 2 and 3 are written. The value 0, which is
            // default(SatelliteLostCause), is not among them, so Cause must hold a listed value
            // before the object is serialized, either directly or through LostSatelliteLogData.
            switch (prop_1)
            {
                case ((global::MelteLio.StrategyX.Common.Api.SatelliteLostCause)(1)):
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case ((global::MelteLio.StrategyX.Common.Api.SatelliteLostCause)(2)):
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                case ((global::MelteLio.StrategyX.Common.Api.SatelliteLostCause)(3)):
                    ProtoWriter.WriteInt32(3, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, prop_1);
                    break;
            } 
            prop_2 = obj.CapturedBy;
            // CapturedBy is optional. When it is null, field 2 is left out entirely, and a reader
            // then leaves CapturedBy as it was.
            if (((global::System.Object)(prop_2) != null))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken prop_3 = ProtoWriter.StartSubItem(prop_2, dest);
                Write(prop_2, dest);
                ProtoWriter.EndSubItem(prop_3, dest);
            } 
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads the cause with the same three accepted codes as the writer, so 0 or any other
        /// value throws, and merges field 2 into any CapturedBy already on the object.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.SatelliteLostData Read(global::MelteLio.StrategyX.Common.Api.SatelliteLostData obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteLostData();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        int prop_9;
                        prop_9 = source.ReadInt32();
                        global::MelteLio.StrategyX.Common.Api.SatelliteLostCause prop_7 = default(global::MelteLio.StrategyX.Common.Api.SatelliteLostCause);
                        switch (prop_9)
                        {
                            case ((int)(1)):
                                prop_7 = ((global::MelteLio.StrategyX.Common.Api.SatelliteLostCause)(1));
                                break;
                            case ((int)(2)):
                                prop_7 = ((global::MelteLio.StrategyX.Common.Api.SatelliteLostCause)(2));
                                break;
                            case ((int)(3)):
                                prop_7 = ((global::MelteLio.StrategyX.Common.Api.SatelliteLostCause)(3));
                                break;
                            default:
                                source.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.SatelliteLostCause), prop_9);
                                break;
                        } 
                        obj.Cause = prop_7;
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteLostData();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        global::MelteLio.StrategyX.Common.Api.UserInfoCropped prop_14;
                        // Passing the current CapturedBy lets repeated field 2 entries merge into
                        // one UserInfoCropped instance; the property is replaced only by a
                        // non-null result.
                        prop_14 = obj.CapturedBy;
                        SubItemToken token_12 = ProtoReader.StartSubItem(source);
                        prop_14 = Read(prop_14, source);
                        ProtoReader.EndSubItem(token_12, source);
                        global::MelteLio.StrategyX.Common.Api.UserInfoCropped prop_16;
                        prop_16 = prop_14;
                        if (((global::System.Object)(prop_16) != null))
                        {
                            obj.CapturedBy = prop_16;
                        } 
                        continue;
                    default:
                        if (obj == null)
                        {
                            obj = new global::MelteLio.StrategyX.Common.Api.SatelliteLostData();
                            ProtoReader.NoteObject(obj, source);
                        } 
                        source.AppendExtensionData(obj);
                        continue;
                } 
            } 
            if (obj == null)
            {
                obj = new global::MelteLio.StrategyX.Common.Api.SatelliteLostData();
                ProtoReader.NoteObject(obj, source);
            } 
            return obj;
        }

        /// <summary>
        /// Writes one loss log entry as fields 1 to 5. The nested Location and LostCause are
        /// length-delimited and omitted when null, while Level, LostAtUTC and SatelliteId are
        /// always written.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.LostSatelliteLogData obj, ProtoWriter dest)
        {
            if (((global::System.Object)(obj)).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.LostSatelliteLogData))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.LostSatelliteLogData), ((global::System.Object)(obj)).GetType());
            } 
            global::MelteLio.StrategyX.Common.Api.KingdomLocation prop_1;
            int prop_2;
            System.Int64 prop_3;
            global::MelteLio.StrategyX.Common.Api.SatelliteLostData prop_4;
            prop_1 = obj.Location;
            // Location is written through its own Write overload as a nested message under field
            // 1; a null location writes nothing for that field.
            if (((global::System.Object)(prop_1) != null))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken prop_5 = ProtoWriter.StartSubItem(prop_1, dest);
                Write(prop_1, dest);
                ProtoWriter.EndSubItem(prop_5, dest);
            } 
            prop_2 = obj.Level;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(prop_2, dest);
            // LostAtUTC is a 64-bit value written as a varint under field 3. Larger values take
            // more bytes, and any negative value takes ten.
            prop_3 = obj.LostAtUTC;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt64(prop_3, dest);
            // LostCause goes through the SatelliteLostData writer, so its Cause rules apply here
            // too, and an unlisted cause throws partway through writing this entry.
            prop_4 = obj.LostCause;
            if (((global::System.Object)(prop_4) != null))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                SubItemToken prop_6 = ProtoWriter.StartSubItem(prop_4, dest);
                Write(prop_4, dest);
                ProtoWriter.EndSubItem(prop_6, dest);
            } 
            // prop_2 is reused for SatelliteId, which is written last as field 5, after the nested
            // cause.
            prop_2 = obj.SatelliteId;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(prop_2, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }
    }
}
