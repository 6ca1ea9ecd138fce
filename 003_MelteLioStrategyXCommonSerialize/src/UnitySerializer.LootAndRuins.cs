/*
 * Converts loot containers, their weighted item slots, per-level troop deltas, ruin settings,
 * lists of ruin settings, passive-ruin timestamps and ruin level bounds to and from the protobuf
 * wire format. It does this with direct calls on protobuf-net's ProtoWriter and ProtoReader. Each
 * Write overload rejects subclasses, emits each field as a header followed by its value, wraps
 * nested objects in sub-items, and finally appends any unknown fields kept from an earlier read.
 * Each Read overload loops over field headers until the reader reports 0 and creates the object
 * lazily on its first field. It sends known field numbers to typed reads and stores all other
 * fields as extension data. Nested and repeated objects recurse into the matching overload between
 * StartSubItem and EndSubItem, so the outer loop resumes right after the nested bytes.
 */
namespace MelteLio.StrategyX.Common.Serializer {
    using System;
    
    
    public sealed partial class UnitySerializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Merges fields from source into instance, or into a new LootContainerDescriptor when
        /// instance is null, and returns that object. Fields 1, 4, 5 and 6 are recognized. Any
        /// other number, including 2 and 3, is kept as extension data rather than dropped.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.LootContainerDescriptor Read(global::MelteLio.StrategyX.Common.Api.LootContainerDescriptor instance, global::ProtoBuf.ProtoReader source) {
            int num;
            // ReadFieldHeader returns 0 at the end of the stream or at the end of the current
            // sub-item, which ends the loop. Fields may arrive in any order, and a scalar field
            // that appears twice is simply assigned twice, so the last occurrence wins.
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        // Creation is deferred until the first field so that an instance passed in
                        // by the caller is merged into rather than replaced. NoteObject registers
                        // the new object with the reader before any of its fields are read.
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.LootContainerDescriptor __newinst = new global::MelteLio.StrategyX.Common.Api.LootContainerDescriptor();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        string id = source.ReadString();
                        // A null string leaves the existing Id untouched instead of clearing it.
                        if ((id != null)) instance.Id = id;
                        continue;
                    case 4:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.LootContainerDescriptor __newinst = new global::MelteLio.StrategyX.Common.Api.LootContainerDescriptor();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        // The existing list is reused, so elements of field 4 are appended to
                        // whatever Slots already holds. __value keeps the original reference,
                        // which lets a later step tell whether a new list was created here.
                        System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SlotItem> slots = instance.Slots;
                        System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SlotItem> __value = slots;
                        if ((slots == null)) {
                            slots = new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SlotItem>();
                        }
                        // The current field number is remembered so that the do-while loop can
                        // keep consuming consecutive elements of this same repeated field without
                        // going back to the switch.
                        int fieldNumber = source.FieldNumber;
                        do {
                            System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SlotItem> _ = slots;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes, so the nested Read loop stops exactly at the end of this
                            // slot's bytes.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null forces a fresh SlotItem for each element, so incoming
                            // slots are never merged into entries already in the list.
                            global::MelteLio.StrategyX.Common.Api.SlotItem __item = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.SlotItem)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            _.Add(__item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        // The setter is called only when a new list was created in this case. If
                        // the object already had a list, elements were added in place and the
                        // property is not reassigned.
                        __value = ((object)__value == (object)slots) ? null : slots;
                        if ((__value != null)) instance.Slots = __value;
                        continue;
                    case 5:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.LootContainerDescriptor __newinst = new global::MelteLio.StrategyX.Common.Api.LootContainerDescriptor();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        // The value is decoded from a varint as 32-bit unsigned. If the field is
                        // absent, the property keeps whatever the new or passed-in object already
                        // holds.
                        uint numberOfWeightedDrops = source.ReadUInt32();
                        instance.NumberOfWeightedDrops = numberOfWeightedDrops;
                        continue;
                    case 6:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.LootContainerDescriptor __newinst = new global::MelteLio.StrategyX.Common.Api.LootContainerDescriptor();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        // The value is read from a varint field, matching the Variant wire type
                        // used for booleans.
                        bool lockedChest = source.ReadBoolean();
                        instance.LockedChest = lockedChest;
                        continue;
                }
                // The object must exist even for an unknown field, because the raw field is stored
                // on it.
                if ((object)instance == null) {
                    global::MelteLio.StrategyX.Common.Api.LootContainerDescriptor __newinst = new global::MelteLio.StrategyX.Common.Api.LootContainerDescriptor();
                    global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                    instance = __newinst;
                }
                // Copies the unrecognized field's bytes into the object's extension store. The
                // matching Write overload emits them again through AppendExtensionData, so fields
                // this code does not know survive a read and write round trip.
                source.AppendExtensionData(instance);
            }
            // This is reached when the input had no fields at all, such as a zero-length sub-item.
            // Callers therefore always get a non-null object back.
            if ((object)instance == null) {
                global::MelteLio.StrategyX.Common.Api.LootContainerDescriptor __newinst = new global::MelteLio.StrategyX.Common.Api.LootContainerDescriptor();
                global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                instance = __newinst;
            }
            return instance;
        }
        /// <summary>
        /// Writes only non-default values. A null InventoryItemId, a zero Weight, a zero Chance and
        /// a zero Count write nothing, and the reader then keeps the new object's defaults for
        /// them. Field number 4 is not used by this type.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.SlotItem instance, global::ProtoBuf.ProtoWriter dest) {
            // Throws for any subclass of SlotItem; only objects whose runtime type is exactly
            // SlotItem are written.
            if ((object)instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.SlotItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.SlotItem), instance.GetType());
            string s0 = instance.InventoryItemId;
            if ((s0 != null)) {
                // A header is (field number << 3) | wire type. For field 1, length-delimited, that
                // is (1<<3)|2 = 0x0A, followed by the UTF-8 byte length and the bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(s0, dest);
            }
            uint i1 = instance.Weight;
            // Example: a Weight of 300 writes the header 0x10, which is (2<<3)|0, and then the
            // varint bytes 0xAC 0x02. A Weight of 0 writes nothing at all.
            if ((i1 != ((uint)0))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(i1, dest);
            }
            uint i2 = instance.Chance;
            if ((i2 != ((uint)0))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(i2, dest);
            }
            double d0 = instance.Count;
            // Count is sent as 8 fixed bytes under the header 0x29, which is (5<<3)|1. The != 0
            // test also skips -0.0, because -0.0 equals 0 in C#. NaN is written, because NaN != 0
            // is true.
            if ((d0 != ((double)0))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed64, dest);
                global::ProtoBuf.ProtoWriter.WriteDouble(d0, dest);
            }
            // Unknown fields stored by an earlier Read are appended after the known ones.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Follows the same lazy-creation and extension-data pattern as the LootContainerDescriptor
        /// reader, for fields 1, 2, 3 and 5. A field 4 or any other number goes to extension data.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.SlotItem Read(global::MelteLio.StrategyX.Common.Api.SlotItem instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.SlotItem __newinst = new global::MelteLio.StrategyX.Common.Api.SlotItem();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        string inventoryItemId = source.ReadString();
                        // A null result keeps any id already on the object.
                        if ((inventoryItemId != null)) instance.InventoryItemId = inventoryItemId;
                        continue;
                    case 2:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.SlotItem __newinst = new global::MelteLio.StrategyX.Common.Api.SlotItem();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        uint weight = source.ReadUInt32();
                        instance.Weight = weight;
                        continue;
                    case 3:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.SlotItem __newinst = new global::MelteLio.StrategyX.Common.Api.SlotItem();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        uint chance = source.ReadUInt32();
                        instance.Chance = chance;
                        continue;
                    case 5:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.SlotItem __newinst = new global::MelteLio.StrategyX.Common.Api.SlotItem();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        // Reads 8 fixed bytes as a double, matching the Fixed64 wire type that
                        // Write uses for Count.
                        double count = source.ReadDouble();
                        instance.Count = count;
                        continue;
                }
                if ((object)instance == null) {
                    global::MelteLio.StrategyX.Common.Api.SlotItem __newinst = new global::MelteLio.StrategyX.Common.Api.SlotItem();
                    global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                    instance = __newinst;
                }
                source.AppendExtensionData(instance);
            }
            if ((object)instance == null) {
                global::MelteLio.StrategyX.Common.Api.SlotItem __newinst = new global::MelteLio.StrategyX.Common.Api.SlotItem();
                global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                instance = __newinst;
            }
            return instance;
        }
        /// <summary>
        /// Unlike SlotItem, Delta and ForRuinLevel are written even when zero. Only a null UnitType
        /// is left out, so every written UnitDelta has at least the headers for fields 2 and 3.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.UnitDelta instance, global::ProtoBuf.ProtoWriter dest) {
            if ((object)instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.UnitDelta)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.UnitDelta), instance.GetType());
            global::MelteLio.StrategyX.Common.Api.CombatUnitType sub0 = instance.UnitType;
            // UnitType is nested as a length-delimited sub-message. StartSubItem reserves room for
            // the length, the CombatUnitType overload writes its fields, and EndSubItem fills in
            // the length.
            if ((sub0 != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(sub0, dest);
                global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(sub0, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            ulong ui0 = instance.Delta;
            // Delta is written as an unsigned varint: values up to 127 take one byte, and
            // ulong.MaxValue takes 10.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(ui0, dest);
            int i0 = instance.ForRuinLevel;
            // ForRuinLevel is written as a plain int32 varint, not zigzag. A negative value such
            // as -1 is sign-extended to 64 bits and takes 10 bytes, while small positive levels
            // take 1 byte.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(i0, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a UnitDelta using the same loop as the other readers. Fields 1, 2 and 3 map to
        /// UnitType, Delta and ForRuinLevel, and other numbers are kept as extension data.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.UnitDelta Read(global::MelteLio.StrategyX.Common.Api.UnitDelta instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.UnitDelta __newinst = new global::MelteLio.StrategyX.Common.Api.UnitDelta();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        // The existing UnitType is passed into the nested Read, so a second
                        // occurrence of field 1 merges its fields into the same object instead of
                        // replacing it.
                        global::MelteLio.StrategyX.Common.Api.CombatUnitType unitType = instance.UnitType;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::MelteLio.StrategyX.Common.Api.CombatUnitType __sub0 = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(unitType, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::MelteLio.StrategyX.Common.Api.CombatUnitType __sub1 = __sub0;
                        // The setter is called only with a non-null result. The nested Read
                        // returns the object it merged into or created.
                        if ((__sub1 != null)) instance.UnitType = __sub1;
                        continue;
                    case 2:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.UnitDelta __newinst = new global::MelteLio.StrategyX.Common.Api.UnitDelta();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        // Decodes the unsigned varint written by WriteUInt64.
                        ulong delta = source.ReadUInt64();
                        instance.Delta = delta;
                        continue;
                    case 3:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.UnitDelta __newinst = new global::MelteLio.StrategyX.Common.Api.UnitDelta();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        // Decodes the varint written by WriteInt32, including the sign-extended
                        // 10-byte form used for negative values.
                        int forRuinLevel = source.ReadInt32();
                        instance.ForRuinLevel = forRuinLevel;
                        continue;
                }
                if ((object)instance == null) {
                    global::MelteLio.StrategyX.Common.Api.UnitDelta __newinst = new global::MelteLio.StrategyX.Common.Api.UnitDelta();
                    global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                    instance = __newinst;
                }
                source.AppendExtensionData(instance);
            }
            if ((object)instance == null) {
                global::MelteLio.StrategyX.Common.Api.UnitDelta __newinst = new global::MelteLio.StrategyX.Common.Api.UnitDelta();
                global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                instance = __newinst;
            }
            return instance;
        }
        /// <summary>
        /// Writes fields 1 to 14 in ascending order. All eleven numeric fields go out even when
        /// zero, the two strings only when they are non-null, and TroopDeltas as one sub-message
        /// per element. Example: with every number zero, both strings null and no deltas, the
        /// output is 11 one-byte headers and 11 zero bytes, 22 bytes in all, plus any extension
        /// data.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.RuinsChars instance, global::ProtoBuf.ProtoWriter dest) {
            if ((object)instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.RuinsChars)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.RuinsChars), instance.GetType());
            int i0 = instance.Level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(i0, dest);
            ulong ui0 = instance.ResourcesAmount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(ui0, dest);
            ulong ui1 = instance.MinArmyWeight;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(ui1, dest);
            ulong ui2 = instance.MaxArmyWeight;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(ui2, dest);
            ulong ui3 = instance.MinSpiesWeight;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(ui3, dest);
            ulong ui4 = instance.MaxSpiesWeight;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(ui4, dest);
            // The minute counts use the same int32 varint rule as ForRuinLevel: a negative value
            // takes 10 bytes.
            int i1 = instance.DeclineInMinutes;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(i1, dest);
            int i2 = instance.RefreshInMinutes;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(i2, dest);
            string s0 = instance.DefeatLootId;
            // DefeatLootId is written only when non-null. An empty string still writes header 0x4A
            // and a zero length.
            if ((s0 != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(s0, dest);
            }
            System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UnitDelta> list0 = instance.TroopDeltas;
            // A null list and an empty list both write nothing, so after a round trip the reader
            // cannot tell them apart.
            if ((list0 != null)) {
                System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UnitDelta>.Enumerator en = list0.GetEnumerator();
                while (en.MoveNext()) {
                    global::MelteLio.StrategyX.Common.Api.UnitDelta item = en.Current;
                    // Each element gets its own header, 0x52, which is (10<<3)|2, and its own
                    // length prefix. Repeated messages are not packed, so three deltas write three
                    // headers.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // Recurses into the UnitDelta overload above, which may in turn write a nested
                    // CombatUnitType.
                    global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            // The beast weights are fields 11 and 12, numbered after TroopDeltas even though they
            // pair with the other weight fields. Their numbers must match the reader's cases.
            ulong ui5 = instance.MinBeastsWeight;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(ui5, dest);
            ulong ui6 = instance.MaxBeastsWeight;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(ui6, dest);
            string s1 = instance.ShowLootId;
            // As with DefeatLootId, a null ShowLootId is omitted and the reader then leaves the
            // property as the object holds it.
            if ((s1 != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(s1, dest);
            }
            int i3 = instance.MinRuinsPerZone;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(i3, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads all fourteen RuinsChars fields with the shared loop. Numeric fields overwrite on
        /// each occurrence, strings are assigned only when non-null, and field 10 appends UnitDelta
        /// elements.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.RuinsChars Read(global::MelteLio.StrategyX.Common.Api.RuinsChars instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.RuinsChars __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsChars();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        int level = source.ReadInt32();
                        instance.Level = level;
                        continue;
                    case 2:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.RuinsChars __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsChars();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        ulong resourcesAmount = source.ReadUInt64();
                        instance.ResourcesAmount = resourcesAmount;
                        continue;
                    case 3:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.RuinsChars __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsChars();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        ulong minArmyWeight = source.ReadUInt64();
                        instance.MinArmyWeight = minArmyWeight;
                        continue;
                    case 4:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.RuinsChars __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsChars();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        ulong maxArmyWeight = source.ReadUInt64();
                        instance.MaxArmyWeight = maxArmyWeight;
                        continue;
                    case 5:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.RuinsChars __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsChars();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        ulong minSpiesWeight = source.ReadUInt64();
                        instance.MinSpiesWeight = minSpiesWeight;
                        continue;
                    case 6:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.RuinsChars __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsChars();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        ulong maxSpiesWeight = source.ReadUInt64();
                        instance.MaxSpiesWeight = maxSpiesWeight;
                        continue;
                    case 7:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.RuinsChars __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsChars();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        int declineInMinutes = source.ReadInt32();
                        instance.DeclineInMinutes = declineInMinutes;
                        continue;
                    case 8:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.RuinsChars __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsChars();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        int refreshInMinutes = source.ReadInt32();
                        instance.RefreshInMinutes = refreshInMinutes;
                        continue;
                    case 9:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.RuinsChars __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsChars();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        string defeatLootId = source.ReadString();
                        // A null string leaves any existing DefeatLootId in place.
                        if ((defeatLootId != null)) instance.DefeatLootId = defeatLootId;
                        continue;
                    case 10:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.RuinsChars __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsChars();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        // TroopDeltas follows the same list pattern as Slots: an existing list is
                        // appended to, and a new one is assigned only if it was created here.
                        System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UnitDelta> troopDeltas = instance.TroopDeltas;
                        System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UnitDelta> __value = troopDeltas;
                        if ((troopDeltas == null)) {
                            troopDeltas = new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UnitDelta>();
                        }
                        int fieldNumber = source.FieldNumber;
                        do {
                            System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UnitDelta> _ = troopDeltas;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each delta is read into a fresh UnitDelta. Its inner loop stops at
                            // the end of the sub-item set by StartSubItem.
                            global::MelteLio.StrategyX.Common.Api.UnitDelta __item = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.UnitDelta)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            _.Add(__item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        // The property is reassigned only when the list was created in this case.
                        __value = ((object)__value == (object)troopDeltas) ? null : troopDeltas;
                        if ((__value != null)) instance.TroopDeltas = __value;
                        continue;
                    case 11:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.RuinsChars __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsChars();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        ulong minBeastsWeight = source.ReadUInt64();
                        instance.MinBeastsWeight = minBeastsWeight;
                        continue;
                    case 12:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.RuinsChars __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsChars();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        ulong maxBeastsWeight = source.ReadUInt64();
                        instance.MaxBeastsWeight = maxBeastsWeight;
                        continue;
                    case 13:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.RuinsChars __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsChars();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        string showLootId = source.ReadString();
                        // A null string leaves any existing ShowLootId in place.
                        if ((showLootId != null)) instance.ShowLootId = showLootId;
                        continue;
                    case 14:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.RuinsChars __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsChars();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        int minRuinsPerZone = source.ReadInt32();
                        instance.MinRuinsPerZone = minRuinsPerZone;
                        continue;
                }
                if ((object)instance == null) {
                    global::MelteLio.StrategyX.Common.Api.RuinsChars __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsChars();
                    global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                    instance = __newinst;
                }
                source.AppendExtensionData(instance);
            }
            if ((object)instance == null) {
                global::MelteLio.StrategyX.Common.Api.RuinsChars __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsChars();
                global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                instance = __newinst;
            }
            return instance;
        }
        /// <summary>
        /// Wraps a list of RuinsChars as repeated field 1. With a null or empty List, only
        /// extension data is written, which can be zero bytes.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.RuinsCharsList instance, global::ProtoBuf.ProtoWriter dest) {
            if ((object)instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.RuinsCharsList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.RuinsCharsList), instance.GetType());
            System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.RuinsChars> list0 = instance.List;
            if ((list0 != null)) {
                System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.RuinsChars>.Enumerator en = list0.GetEnumerator();
                while (en.MoveNext()) {
                    global::MelteLio.StrategyX.Common.Api.RuinsChars item = en.Current;
                    // Each RuinsChars is its own length-delimited sub-message with header 0x0A.
                    // The nested writer runs between StartSubItem and EndSubItem so its length can
                    // be filled in.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reading zero bytes returns a new RuinsCharsList whose List is whatever a new instance
        /// holds. Field 1 elements are appended to an existing list in order of arrival.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.RuinsCharsList Read(global::MelteLio.StrategyX.Common.Api.RuinsCharsList instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.RuinsCharsList __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsCharsList();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.RuinsChars> list = instance.List;
                        System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.RuinsChars> __value = list;
                        if ((list == null)) {
                            list = new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.RuinsChars>();
                        }
                        int fieldNumber = source.FieldNumber;
                        do {
                            System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.RuinsChars> _ = list;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each element is a fresh RuinsChars, read by the overload above up to
                            // the end of its sub-item.
                            global::MelteLio.StrategyX.Common.Api.RuinsChars __item = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.RuinsChars)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            _.Add(__item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        // The setter is called only for a list created here; an existing list was
                        // filled in place.
                        __value = ((object)__value == (object)list) ? null : list;
                        if ((__value != null)) instance.List = __value;
                        continue;
                }
                if ((object)instance == null) {
                    global::MelteLio.StrategyX.Common.Api.RuinsCharsList __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsCharsList();
                    global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                    instance = __newinst;
                }
                source.AppendExtensionData(instance);
            }
            if ((object)instance == null) {
                global::MelteLio.StrategyX.Common.Api.RuinsCharsList __newinst = new global::MelteLio.StrategyX.Common.Api.RuinsCharsList();
                global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                instance = __newinst;
            }
            return instance;
        }
        /// <summary>
        /// Three long values are written as int64 varints even when zero, so every written object
        /// has three headers. A negative value takes 10 bytes.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.PassiveRuinsCellInfo instance, global::ProtoBuf.ProtoWriter dest) {
            if ((object)instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.PassiveRuinsCellInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.PassiveRuinsCellInfo), instance.GetType());
            // These values are carried only as numbers here; this code does no conversion or range
            // check on them.
            long l0 = instance.LastReinforcement;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(l0, dest);
            long l1 = instance.DisappearsAt;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(l1, dest);
            long l2 = instance.DeclineStartedAt;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(l2, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads the three long fields. Any of them that is absent keeps the object's current
        /// value, and unknown numbers go to extension data.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.PassiveRuinsCellInfo Read(global::MelteLio.StrategyX.Common.Api.PassiveRuinsCellInfo instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.PassiveRuinsCellInfo __newinst = new global::MelteLio.StrategyX.Common.Api.PassiveRuinsCellInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        // Decodes the varint written by WriteInt64, including the 10-byte form
                        // used for negative values.
                        long lastReinforcement = source.ReadInt64();
                        instance.LastReinforcement = lastReinforcement;
                        continue;
                    case 2:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.PassiveRuinsCellInfo __newinst = new global::MelteLio.StrategyX.Common.Api.PassiveRuinsCellInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        long disappearsAt = source.ReadInt64();
                        instance.DisappearsAt = disappearsAt;
                        continue;
                    case 3:
                        if ((object)instance == null) {
                            global::MelteLio.StrategyX.Common.Api.PassiveRuinsCellInfo __newinst = new global::MelteLio.StrategyX.Common.Api.PassiveRuinsCellInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        long declineStartedAt = source.ReadInt64();
                        instance.DeclineStartedAt = declineStartedAt;
                        continue;
                }
                if ((object)instance == null) {
                    global::MelteLio.StrategyX.Common.Api.PassiveRuinsCellInfo __newinst = new global::MelteLio.StrategyX.Common.Api.PassiveRuinsCellInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                    instance = __newinst;
                }
                source.AppendExtensionData(instance);
            }
            if ((object)instance == null) {
                global::MelteLio.StrategyX.Common.Api.PassiveRuinsCellInfo __newinst = new global::MelteLio.StrategyX.Common.Api.PassiveRuinsCellInfo();
                global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                instance = __newinst;
            }
            return instance;
        }
        /// <summary>
        /// Writes RuinLevel, MinPlayerLevel and MaxPlayerLevel as fields 1 to 3, always, even when
        /// zero. No check is made that MinPlayerLevel is at most MaxPlayerLevel; the values are
        /// written as they are.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.RuinLevelChars instance, global::ProtoBuf.ProtoWriter dest) {
            if ((object)instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.RuinLevelChars)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.RuinLevelChars), instance.GetType());
            int i0 = instance.RuinLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(i0, dest);
            int i1 = instance.MinPlayerLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(i1, dest);
            int i2 = instance.MaxPlayerLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(i2, dest);
            // Unknown fields kept on the object are written after the three known ones.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
}
