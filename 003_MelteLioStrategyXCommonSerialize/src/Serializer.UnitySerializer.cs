/*
 * Converts alliance-hall requests, notifications and lists to and from the protobuf wire format by
 * hand, as paired static Write and Read overloads on the serializer's type model. Each Write
 * checks the exact runtime type and writes each non-null member under its fixed field number.
 * Nested messages go out as length-delimited sub-items through the matching Write overload, and
 * any stored extension data is written last. Each Read loops over field headers until the reader
 * reports the end of the current message, sends known fields to the matching Read overload and
 * moves every other field into the instance's extension data. Instances are created lazily and
 * registered with the reader, so a read always returns an object even for an empty message, and a
 * non-null instance passed in is filled in place rather than replaced.
 */
namespace MelteLio.StrategyX.Common.Serializer
{   
    public sealed partial class UnitySerializer : global::ProtoBuf.Meta.TypeModel
    {
#pragma warning disable CS0169 // The private field '...' is never used
#pragma warning disable RCS1213 // Remove unused member declaration
        /// <summary>
        /// Field 1 fills LootToTransfer, field 2 TransferTo and field 3 From. The nested ifs test
        /// them in reverse, so the outermost else handles field 1 and the innermost else handles
        /// field 3. Any other field number falls through to extension data.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.StartAHTradeConvoyRequest Read(global::MelteLio.StrategyX.Common.Api.StartAHTradeConvoyRequest instance, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns the next field number, and zero or below ends the loop at
            // the end of the stream or of the enclosing sub-item, so one call consumes exactly one
            // message and no more.
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field != 1)
                    if (field != 2)
                        if (field != 3)
                        {
                            // The instance must exist before an unknown field is stored, because
                            // extension data is kept on the object itself. NoteObject registers
                            // the new object with the reader before any of its content is read.
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.StartAHTradeConvoyRequest(), reader);
                            // AppendExtensionData consumes this field's payload and keeps it on
                            // the instance. It is not dropped, and the Write overloads write it
                            // back out.
                            reader.AppendExtensionData(instance);
                        }
                        else
                        {
                            if (instance == null) {
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.StartAHTradeConvoyRequest(), reader);
                            }
                            // The existing From value is passed to the nested Read, so a second
                            // field-3 record is read into that same AllianceHallId instead of
                            // starting a new one.
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId current = instance.From;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // span. EndSubItem must follow the nested Read with the same token, or
                            // the reader position and the field loop above fall out of step.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId read = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(current, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId value = read;
                            // Only a non-null result replaces the stored value, so reading never
                            // clears an existing From.
                            if (value != null)
                                instance.From = value;
                        }
                    else
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.StartAHTradeConvoyRequest(), reader);
                        }
                            // Field 2 maps to TransferTo and uses the same pattern: pass in the
                            // current value, bracket the nested read with the sub-item token,
                            // store only a non-null result.
                            global::MelteLio.StrategyX.Common.Api.UserId current = instance.TransferTo;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::MelteLio.StrategyX.Common.Api.UserId read = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(current, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::MelteLio.StrategyX.Common.Api.UserId value = read;
                            if (value != null)
                                instance.TransferTo = value;
                    }
                else
                {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.StartAHTradeConvoyRequest(), reader);
                    }
                            // Field 1 maps to LootToTransfer. The LootBag already on the instance
                            // is passed in, so a repeated field-1 record is read into the same
                            // bag.
                            global::MelteLio.StrategyX.Common.Api.LootBag current = instance.LootToTransfer;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::MelteLio.StrategyX.Common.Api.LootBag read = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(current, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::MelteLio.StrategyX.Common.Api.LootBag value = read;
                            if (value != null)
                                instance.LootToTransfer = value;
                }
            // Reached with a null instance only when the stream held no fields at all. The caller
            // still gets a default-constructed, registered request rather than null.
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.StartAHTradeConvoyRequest(), reader);
            return instance;
        }

        /// <summary>
        /// Writes HallId as field 1 when present, NewTaxPercent as field 2, and then any retained
        /// unknown fields.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.ChangeAHTaxRequest instance, global::ProtoBuf.ProtoWriter writer)
        {
            // The GetType comparison rejects derived types as well as unrelated ones. A subclass
            // throws instead of being written with only this type's two fields.
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.ChangeAHTaxRequest))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.ChangeAHTaxRequest), instance.GetType());
            global::MelteLio.StrategyX.Common.Api.AllianceHallId hallId = instance.HallId;
            if (hallId != null)
            {
                // WireType.String marks a length-delimited payload. StartSubItem reserves room for
                // the length and EndSubItem fills it in after the nested Write, so these three
                // calls must stay together in this order.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(hallId, writer);
                Write(hallId, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // NewTaxPercent is written every time, even when it is 0, so field 2 is always on the
            // wire. As a varint, 15 becomes the single byte 0x0F, while a negative value is
            // sign-extended to the ten-byte maximum.
            int newTaxPercent = instance.NewTaxPercent;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(newTaxPercent, writer);
            // Extension data goes after the known fields, so unknown fields kept by an earlier
            // Read are written back out at the end of the message.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Field 1 is read as a nested AllianceHallId, field 2 as a varint Int32 into
        /// NewTaxPercent, and every other field is kept as extension data.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.ChangeAHTaxRequest Read(global::MelteLio.StrategyX.Common.Api.ChangeAHTaxRequest instance, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field != 1)
                    if (field != 2)
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.ChangeAHTaxRequest(), reader);
                        reader.AppendExtensionData(instance);
                    }
                    else
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.ChangeAHTaxRequest(), reader);
                        }
                            // Unlike the reference fields, the scalar is stored directly with no
                            // null test, so if field 2 appears more than once the last value wins.
                            int newTaxPercent = reader.ReadInt32();
                            instance.NewTaxPercent = newTaxPercent;
                    }
                else
                {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.ChangeAHTaxRequest(), reader);
                    }
                            // HallId is read the same way as in the other readers: the existing
                            // value is passed in and only a non-null result is stored.
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId current = instance.HallId;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId read = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(current, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId value = read;
                            if (value != null)
                                instance.HallId = value;
                }
            // Empty input yields a request with the constructor's NewTaxPercent and no HallId read
            // from the stream.
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.ChangeAHTaxRequest(), reader);
            return instance;
        }

        /// <summary>
        /// The message carries only HallId as field 1. With a null HallId only extension data is
        /// written, possibly nothing at all, and Read turns that back into an empty request.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.GetAHResourceStorageRequest instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.GetAHResourceStorageRequest))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.GetAHResourceStorageRequest), instance.GetType());
            global::MelteLio.StrategyX.Common.Api.AllianceHallId hallId = instance.HallId;
            if (hallId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(hallId, writer);
                Write(hallId, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// With one known field, a single test is enough: field 1 is the nested HallId and anything
        /// else becomes extension data.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.GetAHResourceStorageRequest Read(global::MelteLio.StrategyX.Common.Api.GetAHResourceStorageRequest instance, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field != 1)
                {
                    if (instance == null)
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.GetAHResourceStorageRequest(), reader);
                    reader.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.GetAHResourceStorageRequest(), reader);
                    }
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId current = instance.HallId;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId read = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(current, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId value = read;
                            if (value != null)
                                instance.HallId = value;
                }
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.GetAHResourceStorageRequest(), reader);
            return instance;
        }

        /// <summary>
        /// Same layout as the resource-storage request: an optional HallId under field 1 followed
        /// by extension data. The two encodings cannot be told apart from the bytes alone.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.GetAHReinforcementsRequest instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.GetAHReinforcementsRequest))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.GetAHReinforcementsRequest), instance.GetType());
            global::MelteLio.StrategyX.Common.Api.AllianceHallId hallId = instance.HallId;
            if (hallId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(hallId, writer);
                Write(hallId, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Works like the resource-storage reader: field 1 is read into HallId, unknown fields are
        /// kept, and an empty payload still returns a new request.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.GetAHReinforcementsRequest Read(global::MelteLio.StrategyX.Common.Api.GetAHReinforcementsRequest instance, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field != 1)
                {
                    if (instance == null)
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.GetAHReinforcementsRequest(), reader);
                    reader.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.GetAHReinforcementsRequest(), reader);
                    }
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId current = instance.HallId;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId read = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(current, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId value = read;
                            if (value != null)
                                instance.HallId = value;
                }
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.GetAHReinforcementsRequest(), reader);
            return instance;
        }

        /// <summary>
        /// Writes ReinforcementId, ReinforcementArmy and HeroInReinforcement as fields 1, 2 and 3,
        /// each as its own length-delimited sub-message and each skipped when null. An entry with
        /// all three null encodes to nothing but its extension data.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry), instance.GetType());
            global::MelteLio.StrategyX.Common.Api.MarchId reinforcementId = instance.ReinforcementId;
            if (reinforcementId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(reinforcementId, writer);
                Write(reinforcementId, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // The army state is written only when present, so a reader of an entry without it
            // leaves ReinforcementArmy as the constructor set it.
            global::MelteLio.StrategyX.Common.Api.ArmyState reinforcementArmy = instance.ReinforcementArmy;
            if (reinforcementArmy != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(reinforcementArmy, writer);
                Write(reinforcementArmy, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // The hero goes out as field 3, which the entry reader maps back to
            // HeroInReinforcement.
            global::MelteLio.StrategyX.Common.Api.HeroInfo hero = instance.HeroInReinforcement;
            if (hero != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(hero, writer);
                Write(hero, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Fields are tested in reverse again: the innermost else is field 3 (HeroInReinforcement),
        /// the middle else is field 2 (ReinforcementArmy) and the outer else is field 1
        /// (ReinforcementId). The list reader calls this once per element with a null instance, so
        /// each element is built here.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry Read(global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry instance, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field != 1)
                    if (field != 2)
                        if (field != 3)
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry(), reader);
                            reader.AppendExtensionData(instance);
                        }
                        else
                        {
                            if (instance == null) {
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry(), reader);
                            }
                            // The existing hero, if any, is passed to the nested Read, so a
                            // repeated field 3 is read into the same HeroInReinforcement object.
                            global::MelteLio.StrategyX.Common.Api.HeroInfo current = instance.HeroInReinforcement;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::MelteLio.StrategyX.Common.Api.HeroInfo read = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(current, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::MelteLio.StrategyX.Common.Api.HeroInfo value = read;
                            if (value != null)
                                instance.HeroInReinforcement = value;
                }
                    else
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry(), reader);
                        }
                            // Field 2 is read into the current ReinforcementArmy the same way, and
                            // a null result leaves it untouched.
                            global::MelteLio.StrategyX.Common.Api.ArmyState current = instance.ReinforcementArmy;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::MelteLio.StrategyX.Common.Api.ArmyState read = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(current, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::MelteLio.StrategyX.Common.Api.ArmyState value = read;
                            if (value != null)
                                instance.ReinforcementArmy = value;
                }
                else
                {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry(), reader);
                    }
                            // Field 1, the MarchId, uses the same bracketed sub-item read as the
                            // other two members.
                            global::MelteLio.StrategyX.Common.Api.MarchId current = instance.ReinforcementId;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::MelteLio.StrategyX.Common.Api.MarchId read = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(current, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::MelteLio.StrategyX.Common.Api.MarchId value = read;
                            if (value != null)
                                instance.ReinforcementId = value;
                }
            // An element sub-item of length zero still produces an entry here, so the list reader
            // never adds a null element.
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry(), reader);
            return instance;
        }

        /// <summary>
        /// Writes each entry as a separate field-1 sub-message in list order, the unpacked repeated
        /// layout that the reader's do-while loop expects. A null list and an empty list both write
        /// no entries, so the reader cannot tell them apart.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AllAHReinforcementsList instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.AllAHReinforcementsList))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllAHReinforcementsList), instance.GetType());
            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry> reinforcements = instance.Reinforcements;
            if (reinforcements != null)
            {
                global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry> list = reinforcements;
                // Each element gets its own header and length prefix, so three entries come out as
                // three field-1 records back to back.
                foreach (global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry entry in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                    Write(entry, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Reads a run of consecutive field-1 records in one go and appends each as a new
        /// AHReinforcementEntry. Other fields are kept as extension data.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllAHReinforcementsList Read(global::MelteLio.StrategyX.Common.Api.AllAHReinforcementsList instance, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field != 1)
                {
                    if (instance == null)
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.AllAHReinforcementsList(), reader);
                    reader.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.AllAHReinforcementsList(), reader);
                    }
                            // The list already on the instance is reused, so a repeated field
                            // split by other fields appends to it rather than replacing it. result
                            // keeps the original reference so the code can tell later whether a
                            // new list was created.
                            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry> list = instance.Reinforcements;
                            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry> result = list;
                            if (list == null)
                                list = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry>();
                            // FieldNumber is captured so that TryReadFieldHeader below continues
                            // only while the very next header is field 1 again. Any other header
                            // is left for the outer while loop.
                            int fieldNumber = reader.FieldNumber;
                            // The outer loop has already consumed the first header, which is why
                            // this is a do-while: one element is read before checking for more.
                            do {
                                global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry> target = list;
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each element is read with a null instance, so it is always a new
                                // AHReinforcementEntry and never read into an existing one.
                                global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry entry = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.AHReinforcementEntry)null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                target.Add(entry);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            // If the list came from the instance, result becomes null and nothing
                            // is reassigned, because the entries were appended in place. Only a
                            // newly created list is stored. Example: fields 1, 1, 9, 1 arrive. The
                            // first run creates a list with two entries and assigns it, field 9
                            // goes to extension data, and the second run reuses that list, appends
                            // a third entry and leaves the property as it is.
                            result = ((object)result == (object)list ? null : list);
                            if (result != null)
                                instance.Reinforcements = result;
                }
            // A message with no field 1 leaves Reinforcements as the constructor set it.
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.AllAHReinforcementsList(), reader);
            return instance;
        }

        /// <summary>
        /// Same single-field layout as the hall requests: an optional HallId under field 1 followed
        /// by retained extension data.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceHallTaxChangeAvailableNotification instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.AllianceHallTaxChangeAvailableNotification))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceHallTaxChangeAvailableNotification), instance.GetType());
            global::MelteLio.StrategyX.Common.Api.AllianceHallId hallId = instance.HallId;
            if (hallId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(hallId, writer);
                Write(hallId, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Field 1 is read into HallId, everything else is kept as extension data, and an empty
        /// payload still yields a notification object.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceHallTaxChangeAvailableNotification Read(global::MelteLio.StrategyX.Common.Api.AllianceHallTaxChangeAvailableNotification instance, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field != 1)
                {
                    if (instance == null)
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.AllianceHallTaxChangeAvailableNotification(), reader);
                    reader.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.AllianceHallTaxChangeAvailableNotification(), reader);
                    }
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId current = instance.HallId;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId read = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(current, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId value = read;
                            if (value != null)
                                instance.HallId = value;
                }
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.AllianceHallTaxChangeAvailableNotification(), reader);
            return instance;
        }

        /// <summary>
        /// Encodes exactly as the tax notification does. Given the same HallId the bytes match, so
        /// only the type chosen by the caller tells the two apart.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceHallReinforcementsChangedNotification instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.AllianceHallReinforcementsChangedNotification))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceHallReinforcementsChangedNotification), instance.GetType());
            global::MelteLio.StrategyX.Common.Api.AllianceHallId hallId = instance.HallId;
            if (hallId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(hallId, writer);
                Write(hallId, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Mirrors the tax-notification reader: the existing HallId is passed to the nested Read,
        /// and only a non-null result is stored.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AllianceHallReinforcementsChangedNotification Read(global::MelteLio.StrategyX.Common.Api.AllianceHallReinforcementsChangedNotification instance, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field != 1)
                {
                    if (instance == null)
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.AllianceHallReinforcementsChangedNotification(), reader);
                    reader.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.AllianceHallReinforcementsChangedNotification(), reader);
                    }
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId current = instance.HallId;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId read = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(current, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::MelteLio.StrategyX.Common.Api.AllianceHallId value = read;
                            if (value != null)
                                instance.HallId = value;
                }
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::MelteLio.StrategyX.Common.Api.AllianceHallReinforcementsChangedNotification(), reader);
            return instance;
        }

        /// <summary>
        /// Writes every MarchInfo in Marches as a repeated field-1 sub-message, then Result as
        /// field 2 when set, then extension data. On the wire, all marches come before the
        /// acknowledgement.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceHallConvoys instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.AllianceHallConvoys))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceHallConvoys), instance.GetType());
            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.MarchInfo> marches = instance.Marches;
            if (marches != null)
            {
                global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.MarchInfo> list = marches;
                // As with the reinforcement list, each march gets its own header and length prefix
                // rather than a packed block. A null or empty Marches writes no field-1 records.
                foreach (global::MelteLio.StrategyX.Common.Api.MarchInfo march in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(march, writer);
                    Write(march, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // The BoolAck is optional. When it is null, field 2 is omitted and only the marches
            // and extension data are written.
            global::MelteLio.StrategyX.Common.Api.BoolAck result = instance.Result;
            if (result != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(result, writer);
                Write(result, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Extension data follows field 2, so unknown fields kept from an earlier read come out
            // at the end of the message.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
    }
}
