/*
 * Converts shop bundle descriptors and tiered price lists to and from the protobuf wire format,
 * with one private static Write and one Read for each message type in the UnitySerializer type
 * model. Each writer emits its known fields in field-number order and then replays any preserved
 * unknown fields. Each reader loops over field headers, creates the target object on the first
 * field, and stores unrecognised fields as extension data so that a read followed by a write keeps
 * them. Containers nest their children as length-delimited sub-items: PriceDataList holds
 * TierPriceData entries, which hold PriceEntry items, and BankItemsData holds BankItemDescriptor
 * items. Both enum types are mapped through explicit switches, so these cases fix the wire
 * numbers, and a value without a case throws on both sides.
 */
namespace MelteLio.StrategyX.Common.Serializer
{
    using global::System;
    using global::ProtoBuf.Meta;

    public sealed partial class UnitySerializer : TypeModel
    {
        /// <summary>
        /// Serializes one bank descriptor as fields 1 and 3 to 9 in ascending order. Field 2 is
        /// never written here, so a field 2 seen on read survives only as extension data and comes
        /// back out through the final AppendExtensionData call. Every numeric and enum field is
        /// written even when it is zero, so a reader always sees them; only the loot container id
        /// is optional.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.BankItemDescriptor instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A subclass instance throws before anything reaches
            // dest, because any fields a derived type adds have no place in this field layout.
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.BankItemDescriptor)) { ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.BankItemDescriptor), instance.GetType()); }
            int val = instance.Id;
            // Id is a signed varint, so a negative Id takes ten bytes on the wire: protobuf
            // sign-extends negative int32 values to 64 bits.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            global::MelteLio.StrategyX.Common.Api.BankBundleType2 bundleType = instance.BundleType;
            // The header goes out before the switch checks the value, so when the default case
            // throws, dest already holds this header.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Varint, dest);
            // Bundle types map to wire values 0 to 6 in the order listed, so ResourcesEpic is
            // written as 3. The switch in Read must remain the exact mirror of this one, or stored
            // data will decode to the wrong bundle type.
            switch (bundleType)
            {
                case global::MelteLio.StrategyX.Common.Api.BankBundleType2.ResourcesSmall:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.BankBundleType2.ResourcesCommon:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.BankBundleType2.ResourcesRare:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.BankBundleType2.ResourcesEpic:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.BankBundleType2.ResourcesLegendary:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.BankBundleType2.ResourcesMythic:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.BankBundleType2.Vip:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                }
                default:
                {
                    // Reached by any BankBundleType2 value without a case, such as an integer cast
                    // to the enum, and it makes the whole write fail.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, bundleType);
                    break;
                }
            }

            global::MelteLio.StrategyX.Common.Api.PriceTier priceTier = instance.PriceTier;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Varint, dest);
            // Price tiers use wire values 1 to 5 for Tier1 to Tier5 and 7 to 12 for the named
            // currencies, and 0 and 6 are never written. For example, Crystal becomes 8 and
            // Transactionents becomes 12. TierPriceData uses the same mapping, so all four
            // switches over PriceTier must change together.
            switch (priceTier)
            {
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Tier1:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Tier2:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Tier3:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Tier4:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Tier5:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Gold:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Crystal:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Rax:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Theflows:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Vtoks:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Transactionents:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(12, dest);
                    break;
                }
                default:
                {
                    // Any PriceTier value without a case above throws here, for example one
                    // produced by casting an unlisted integer to the enum.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, priceTier);
                    break;
                }

            }

            // The time limit, gold amounts and profit percent are unsigned varints, so small
            // values stay short: 3600 seconds takes two bytes after the header, and zero still
            // takes one byte because the field is always written.
            uint timeLimitInSecs = instance.TimeLimitInSecs;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(timeLimitInSecs, dest);
            ulong estimatedPriceInGold = instance.EstimatedPriceInGold;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Varint, dest);
            // UInt64 covers the full unsigned range, so a gold amount above long.MaxValue is
            // written without any sign handling.
            global::ProtoBuf.ProtoWriter.WriteUInt64(estimatedPriceInGold, dest);
            ulong freeGold = instance.FreeGold;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(freeGold, dest);
            uint profitPercent = instance.ProfitPercent;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(profitPercent, dest);
            global::System.String lootContainerId = instance.LootContainerId;
            // A null loot container id writes no field 9 at all. After a read, the property then
            // keeps whatever value the target object already had.
            if (lootContainerId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(lootContainerId, dest);
            }

            // Unknown fields captured by an earlier Read are appended after all known fields, so
            // data from a newer schema survives a round trip through this code.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads fields until the reader reports the end of the current message, filling the given
        /// instance or, when that is null, a new BankItemDescriptor created on the first field.
        /// Fields may arrive in any order and may repeat. For scalar fields the last occurrence
        /// wins, because each case overwrites the property.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.BankItemDescriptor Read(global::MelteLio.StrategyX.Common.Api.BankItemDescriptor instance, global::ProtoBuf.ProtoReader source)
        {
            // These locals persist across loop iterations and only receive values the switches
            // below accept, so the property is assigned once per field occurrence, after the wire
            // value has been checked.
            global::MelteLio.StrategyX.Common.Api.BankBundleType2 bundleType = default(global::MelteLio.StrategyX.Common.Api.BankBundleType2);
            global::MelteLio.StrategyX.Common.Api.PriceTier priceTier = default(global::MelteLio.StrategyX.Common.Api.PriceTier);
            int num;
            // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
            // which ends the loop; a positive result is the field number.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        // The object is created lazily so that a caller-supplied instance is
                        // filled in place. NoteObject registers the new object with the reader
                        // right after it is built, and every case repeats this pair of lines.
                        if (instance == null)
                        {
                            instance = new global::MelteLio.StrategyX.Common.Api.BankItemDescriptor();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        int val = source.ReadInt32();
                        instance.Id = val;
                        break;
                    }
                    case 3:
                    {
                        if (instance == null)
                        {
                            instance = new global::MelteLio.StrategyX.Common.Api.BankItemDescriptor();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        // The wire value is checked against every known bundle type before the
                        // property is touched. Reading 5 sets ResourcesMythic, while 7 or any
                        // negative value reaches the default case.
                        int obj = source.ReadInt32();
                        switch (obj)
                        {
                            case 0:
                            {
                                bundleType = global::MelteLio.StrategyX.Common.Api.BankBundleType2.ResourcesSmall;
                                break;
                            }
                            case 1:
                            {
                                bundleType = global::MelteLio.StrategyX.Common.Api.BankBundleType2.ResourcesCommon;
                                break;
                            }
                            case 2:
                            {
                                bundleType = global::MelteLio.StrategyX.Common.Api.BankBundleType2.ResourcesRare;
                                break;
                            }
                            case 3:
                            {
                                bundleType = global::MelteLio.StrategyX.Common.Api.BankBundleType2.ResourcesEpic;
                                break;
                            }
                            case 4:
                            {
                                bundleType = global::MelteLio.StrategyX.Common.Api.BankBundleType2.ResourcesLegendary;
                                break;
                            }
                            case 5:
                            {
                                bundleType = global::MelteLio.StrategyX.Common.Api.BankBundleType2.ResourcesMythic;
                                break;
                            }
                            case 6:
                            {
                                bundleType = global::MelteLio.StrategyX.Common.Api.BankBundleType2.Vip;
                                break;
                            }
                            default:
                            {
                                // Throws for an unmapped wire value. Unlike an unknown field
                                // number, an unknown enum value is not kept as extension data; the
                                // whole read fails.
                                source.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.BankBundleType2), obj);
                                break;
                            }
                        }

                        instance.BundleType = bundleType;
                        break;
                    }
                    case 4:
                    {
                        if (instance == null)
                        {
                            instance = new global::MelteLio.StrategyX.Common.Api.BankItemDescriptor();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        // Wire values 1 to 5 and 7 to 12 are accepted, mirroring Write. Values 0
                        // and 6 have no case and throw, so a message whose field 4 carries 6
                        // cannot be read even though 6 lies inside the used range.
                        int obj = source.ReadInt32();
                        switch (obj)
                        {
                            case 1:
                            {
                                priceTier = global::MelteLio.StrategyX.Common.Api.PriceTier.Tier1;
                                break;
                            }
                            case 2:
                            {
                                priceTier = global::MelteLio.StrategyX.Common.Api.PriceTier.Tier2;
                                break;
                            }
                            case 3:
                            {
                                priceTier = global::MelteLio.StrategyX.Common.Api.PriceTier.Tier3;
                                break;
                            }
                            case 4:
                            {
                                priceTier = global::MelteLio.StrategyX.Common.Api.PriceTier.Tier4;
                                break;
                            }
                            case 5:
                            {
                                priceTier = global::MelteLio.StrategyX.Common.Api.PriceTier.Tier5;
                                break;
                            }
                            case 7:
                            {
                                priceTier = global::MelteLio.StrategyX.Common.Api.PriceTier.Gold;
                                break;
                            }
                            case 8:
                            {
                                priceTier = global::MelteLio.StrategyX.Common.Api.PriceTier.Crystal;
                                break;
                            }
                            case 9:
                            {
                                priceTier = global::MelteLio.StrategyX.Common.Api.PriceTier.Rax;
                                break;
                            }
                            case 10:
                            {
                                priceTier = global::MelteLio.StrategyX.Common.Api.PriceTier.Theflows;
                                break;
                            }
                            case 11:
                            {
                                priceTier = global::MelteLio.StrategyX.Common.Api.PriceTier.Vtoks;
                                break;
                            }
                            case 12:
                            {
                                priceTier = global::MelteLio.StrategyX.Common.Api.PriceTier.Transactionents;
                                break;
                            }
                            default:
                            {
                                source.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.PriceTier), obj);
                                break;
                            }
                        }

                        instance.PriceTier = priceTier;
                        break;
                    }
                    case 5:
                    {
                        if (instance == null)
                        {
                            instance = new global::MelteLio.StrategyX.Common.Api.BankItemDescriptor();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        uint timeLimitInSecs = source.ReadUInt32();
                        instance.TimeLimitInSecs = timeLimitInSecs;
                        break;
                    }
                    case 6:
                    {
                        if (instance == null)
                        {
                            instance = new global::MelteLio.StrategyX.Common.Api.BankItemDescriptor();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        // Each unsigned field is read with the reader that matches its writer, so
                        // values come back bit for bit. For example, an EstimatedPriceInGold above
                        // long.MaxValue round-trips because both sides use UInt64.
                        ulong estimatedPriceInGold = source.ReadUInt64();
                        instance.EstimatedPriceInGold = estimatedPriceInGold;
                        break;
                    }
                    case 7:
                    {
                        if (instance == null)
                        {
                            instance = new global::MelteLio.StrategyX.Common.Api.BankItemDescriptor();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        ulong freeGold = source.ReadUInt64();
                        instance.FreeGold = freeGold;
                        break;
                    }
                    case 8:
                    {
                        if (instance == null)
                        {
                            instance = new global::MelteLio.StrategyX.Common.Api.BankItemDescriptor();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        uint profitPercent = source.ReadUInt32();
                        instance.ProfitPercent = profitPercent;
                        break;
                    }
                    case 9:
                    {
                        if (instance == null)
                        {
                            instance = new global::MelteLio.StrategyX.Common.Api.BankItemDescriptor();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        global::System.String lootContainerId = source.ReadString();
                        // When field 9 is absent or null, the property is never assigned. Reading
                        // into an existing instance keeps its old LootContainerId, and a fresh
                        // instance keeps its constructed value.
                        if (lootContainerId != null)
                        {
                            instance.LootContainerId = lootContainerId;
                        }

                        break;
                    }
                    // Any field number without a case, including the unused number 2, is stored
                    // raw on the instance rather than skipped, which is what lets Write reproduce
                    // it later.
                    default:
                    {
                        if (instance == null)
                        {
                            instance = new global::MelteLio.StrategyX.Common.Api.BankItemDescriptor();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        source.AppendExtensionData(instance);
                        break;
                    }

                }
            }

            // An empty message has no fields to trigger lazy creation, so the object is built
            // here. The method therefore never returns null, and a zero-length sub-item still
            // yields a descriptor with its constructed defaults.
            if (instance == null)
            {
                instance = new global::MelteLio.StrategyX.Common.Api.BankItemDescriptor();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }

            return instance;
        }

        /// <summary>
        /// Writes every descriptor in list order as repeated field 1. Neither a null list nor an
        /// empty list writes anything, so when read into a new object both leave Descriptors at
        /// whatever value a new BankItemsData starts with.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.BankItemsData instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.BankItemsData)) { ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.BankItemsData), instance.GetType()); }
            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BankItemDescriptor> val = instance.Descriptors;
            if (val != null)
            {
                global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BankItemDescriptor> list = val;
                // The list's own enumerator is used here, so the list must not change while the
                // write runs; List<T> throws when it is modified during enumeration.
                using (global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BankItemDescriptor>.Enumerator en = list.GetEnumerator())
                {
                    while (en.MoveNext())
                    {
                        global::MelteLio.StrategyX.Common.Api.BankItemDescriptor item = en.Current;
                        // Each element is length-delimited. StartSubItem reserves room for the
                        // length, and EndSubItem fills it in once the nested Write has emitted the
                        // descriptor's fields, so each token must go back for the same item.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }

            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads a BankItemsData by collecting repeated field 1 into Descriptors and keeping other
        /// fields as extension data. When an existing instance is passed in, items are appended to
        /// any list it already holds rather than replacing it.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.BankItemsData Read(global::MelteLio.StrategyX.Common.Api.BankItemsData instance, global::ProtoBuf.ProtoReader source)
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
                            instance = new global::MelteLio.StrategyX.Common.Api.BankItemsData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BankItemDescriptor> val = instance.Descriptors;
                        // oldVal remembers the list found on the instance, so after reading the
                        // code can tell whether a new list was created and needs assigning.
                        global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BankItemDescriptor> oldVal = val;
                        if (val == null)
                        {
                            val = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BankItemDescriptor>();
                        }

                        // The current field number is kept so the loop below can consume a run of
                        // consecutive entries with that number without going back through the
                        // outer switch.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BankItemDescriptor> list = val;
                            // Each entry is its own sub-message. StartSubItem limits the reader to
                            // that entry's length, so the nested Read stops at its end, and
                            // EndSubItem moves the reader past it.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes the nested Read create a fresh descriptor for
                            // every element, so two entries never share one object.
                            global::MelteLio.StrategyX.Common.Api.BankItemDescriptor item = Read(null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        // A list found on the instance was filled in place and needs no
                        // assignment; only a newly created list is stored. For example, with
                        // Descriptors null and three entries on the wire, a new three-item list is
                        // assigned; with an existing two-item list, that same list ends with five
                        // items.
                        oldVal = (oldVal == val ? null : val);
                        if (oldVal != null)
                        {
                            instance.Descriptors = oldVal;
                        }

                        break;
                    }
                    default:
                    {
                        if (instance == null)
                        {
                            instance = new global::MelteLio.StrategyX.Common.Api.BankItemsData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        // The container's unknown fields are kept as well, so a wrapper written by
                        // a newer schema round-trips through Write.
                        source.AppendExtensionData(instance);
                        break;
                    }

                }
            }

            // Built here when the message was empty, so callers always get an object back.
            if (instance == null)
            {
                instance = new global::MelteLio.StrategyX.Common.Api.BankItemsData();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }

            return instance;
        }

        /// <summary>
        /// Writes a price entry as field 1, the currency as a signed varint, then field 2, the
        /// amount as an 8-byte little-endian IEEE double, followed by any preserved unknown fields.
        /// Both fields are always written, even when they are zero.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.PriceEntry instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.PriceEntry)) { ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.PriceEntry), instance.GetType()); }
            // Currency is a plain int rather than an enum, so no range check applies. Any value,
            // including a negative one, is written and read back unchanged.
            int val = instance.Currency;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            double amount = instance.Amount;
            // The wire type must stay Fixed64 to match ReadDouble in Read. A double always takes
            // exactly 8 bytes after the header; 4.99, for example, is stored as its binary64 bit
            // pattern, not as text.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
            global::ProtoBuf.ProtoWriter.WriteDouble(amount, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads the currency and amount in any order, and the last occurrence of each wins. An
        /// entry with neither field still produces a PriceEntry holding the values its constructor
        /// gives.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.PriceEntry Read(global::MelteLio.StrategyX.Common.Api.PriceEntry instance, global::ProtoBuf.ProtoReader source)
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
                            instance = new global::MelteLio.StrategyX.Common.Api.PriceEntry();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        int currency = source.ReadInt32();
                        instance.Currency = currency;
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            instance = new global::MelteLio.StrategyX.Common.Api.PriceEntry();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        // ReadDouble expects the Fixed64 wire type written above. NaN and
                        // infinities pass through unchanged, since no check is made on the value.
                        double amount = source.ReadDouble();
                        instance.Amount = amount;
                        break;
                    }
                    default:
                    {
                        if (instance == null)
                        {
                            instance = new global::MelteLio.StrategyX.Common.Api.PriceEntry();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        // Unrecognised fields inside a price entry are kept, so Write can emit
                        // them again after currency and amount.
                        source.AppendExtensionData(instance);
                        break;
                    }

                }
            }

            // Built here when the sub-item was empty, so the caller's list never receives a null
            // entry.
            if (instance == null)
            {
                instance = new global::MelteLio.StrategyX.Common.Api.PriceEntry();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }

            return instance;
        }

        /// <summary>
        /// Writes the tier as field 1, using the same wire numbers as the descriptor's price tier,
        /// then each price as a length-delimited field 2 in list order, and finally any preserved
        /// unknown fields.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.TierPriceData instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.TierPriceData)) { ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.TierPriceData), instance.GetType()); }
            global::MelteLio.StrategyX.Common.Api.PriceTier tier = instance.Tier;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Varint, dest);
            // Same mapping as in the descriptor writer: Tier1 to Tier5 give 1 to 5, and Gold to
            // Transactionents give 7 to 12, so Vtoks becomes 11. A value without a case throws
            // after the field 1 header is already in dest.
            switch (tier)
            {
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Tier1:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Tier2:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Tier3:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Tier4:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Tier5:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Gold:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Crystal:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Rax:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Theflows:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Vtoks:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                    break;
                }
                case global::MelteLio.StrategyX.Common.Api.PriceTier.Transactionents:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(12, dest);
                    break;
                }
                default:
                {
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, tier);
                    break;
                }

            }

            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.PriceEntry> val = instance.Prices;
            // A null Prices list and an empty one both emit no field 2, so a reader cannot tell
            // them apart.
            if (val != null)
            {
                global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.PriceEntry> list = val;
                using (global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.PriceEntry>.Enumerator en = list.GetEnumerator())
                {
                    while (en.MoveNext())
                    {
                        global::MelteLio.StrategyX.Common.Api.PriceEntry item = en.Current;
                        // Each PriceEntry is written by the overload above inside its own length
                        // prefix, which lets Read bound the nested message without knowing its
                        // size in advance.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }

            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads one tier and its prices. The tier must be one of the mapped wire values, and
        /// prices are gathered the same way as the descriptor list, appending to an existing Prices
        /// list when the instance already has one.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.TierPriceData Read(global::MelteLio.StrategyX.Common.Api.TierPriceData instance, global::ProtoBuf.ProtoReader source)
        {
            // Holds the last accepted tier, which is assigned to the property only after the
            // switch accepts the wire value.
            global::MelteLio.StrategyX.Common.Api.PriceTier tier = default(global::MelteLio.StrategyX.Common.Api.PriceTier);
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (instance == null)
                        {
                            instance = new global::MelteLio.StrategyX.Common.Api.TierPriceData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        // Accepts the same set as the descriptor's field 4, 1 to 5 and 7 to 12, so
                        // a stored 9 yields Rax while 0 or 6 throws.
                        int obj = source.ReadInt32();
                        switch (obj)
                        {
                            case 1:
                            {
                                tier = global::MelteLio.StrategyX.Common.Api.PriceTier.Tier1;
                                break;
                            }
                            case 2:
                            {
                                tier = global::MelteLio.StrategyX.Common.Api.PriceTier.Tier2;
                                break;
                            }
                            case 3:
                            {
                                tier = global::MelteLio.StrategyX.Common.Api.PriceTier.Tier3;
                                break;
                            }
                            case 4:
                            {
                                tier = global::MelteLio.StrategyX.Common.Api.PriceTier.Tier4;
                                break;
                            }
                            case 5:
                            {
                                tier = global::MelteLio.StrategyX.Common.Api.PriceTier.Tier5;
                                break;
                            }
                            case 7:
                            {
                                tier = global::MelteLio.StrategyX.Common.Api.PriceTier.Gold;
                                break;
                            }
                            case 8:
                            {
                                tier = global::MelteLio.StrategyX.Common.Api.PriceTier.Crystal;
                                break;
                            }
                            case 9:
                            {
                                tier = global::MelteLio.StrategyX.Common.Api.PriceTier.Rax;
                                break;
                            }
                            case 10:
                            {
                                tier = global::MelteLio.StrategyX.Common.Api.PriceTier.Theflows;
                                break;
                            }
                            case 11:
                            {
                                tier = global::MelteLio.StrategyX.Common.Api.PriceTier.Vtoks;
                                break;
                            }
                            case 12:
                            {
                                tier = global::MelteLio.StrategyX.Common.Api.PriceTier.Transactionents;
                                break;
                            }
                            default:
                            {
                                source.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.PriceTier), obj);
                                break;
                            }
                        }

                        instance.Tier = tier;
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            instance = new global::MelteLio.StrategyX.Common.Api.TierPriceData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.PriceEntry> val = instance.Prices;
                        global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.PriceEntry> oldVal = val;
                        if (val == null)
                        {
                            val = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.PriceEntry>();
                        }

                        // A run of consecutive field 2 entries is read in one pass. If other
                        // fields come in between, the outer loop returns to this case and, because
                        // Prices was assigned the first time, keeps appending to the same list.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.PriceEntry> list = val;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // A new PriceEntry is created for each element because null is passed
                            // as the target.
                            global::MelteLio.StrategyX.Common.Api.PriceEntry item = Read(null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        // Prices is assigned only when the list was created here; an existing list
                        // has already received the new entries in place.
                        oldVal = (oldVal == val ? null : val);
                        if (oldVal != null)
                        {
                            instance.Prices = oldVal;
                        }

                        break;
                    }
                    default:
                    {
                        if (instance == null)
                        {
                            instance = new global::MelteLio.StrategyX.Common.Api.TierPriceData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        // Unknown tier-level fields are kept for the next Write; this differs from
                        // unknown tier values, which throw above.
                        source.AppendExtensionData(instance);
                        break;
                    }

                }
            }

            if (instance == null)
            {
                instance = new global::MelteLio.StrategyX.Common.Api.TierPriceData();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }

            return instance;
        }

        /// <summary>
        /// Writes the top-level price table as repeated field 1, one length-delimited TierPriceData
        /// per element, each of which nests its own price entries. Several elements with the same
        /// tier are all written as they are, since no check is made.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.PriceDataList instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.PriceDataList)) { ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.PriceDataList), instance.GetType()); }
            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.TierPriceData> val = instance.List;
            if (val != null)
            {
                global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.TierPriceData> list = val;
                using (global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.TierPriceData>.Enumerator en = list.GetEnumerator())
                {
                    while (en.MoveNext())
                    {
                        global::MelteLio.StrategyX.Common.Api.TierPriceData item = en.Current;
                        // For every element, the header, sub-item start, nested write and sub-item
                        // end must run in this order, and the token from StartSubItem must go back
                        // to EndSubItem so the reserved length is filled in.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }

            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads the price table, appending every TierPriceData element to List. Elements stay in
        /// wire order, and entries that share a tier are kept side by side rather than merged.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.PriceDataList Read(global::MelteLio.StrategyX.Common.Api.PriceDataList instance, global::ProtoBuf.ProtoReader source)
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
                            instance = new global::MelteLio.StrategyX.Common.Api.PriceDataList();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.TierPriceData> val = instance.List;
                        global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.TierPriceData> oldVal = val;
                        if (val == null)
                        {
                            val = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.TierPriceData>();
                        }

                        // Consecutive field 1 entries are consumed in the inner loop.
                        // TryReadFieldHeader advances only when the next header carries the same
                        // number; otherwise the outer loop reads it.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.TierPriceData> list = val;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // This is the TierPriceData overload, which in turn reads its
                            // PriceEntry items, so one call here reads a whole tier with all its
                            // prices.
                            global::MelteLio.StrategyX.Common.Api.TierPriceData item = Read(null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        // Only a list created by this call is assigned; a list found on the
                        // instance was filled in place.
                        oldVal = (oldVal == val ? null : val);
                        if (oldVal != null)
                        {
                            instance.List = oldVal;
                        }

                        break;
                    }
                    default:
                    {
                        if (instance == null)
                        {
                            instance = new global::MelteLio.StrategyX.Common.Api.PriceDataList();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        // Unknown top-level fields are kept on the table object so that a later
                        // Write appends them after the tier list.
                        source.AppendExtensionData(instance);
                        break;
                    }

                }
            }

            // An empty message yields an empty PriceDataList rather than null, which matches the
            // other readers in this class.
            if (instance == null)
            {
                instance = new global::MelteLio.StrategyX.Common.Api.PriceDataList();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }

            return instance;
        }
    }
}
