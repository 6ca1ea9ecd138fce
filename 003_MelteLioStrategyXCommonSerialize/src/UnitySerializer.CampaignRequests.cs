/*
 * Converts the game's protocol message objects to and from protobuf binary form, with one static
 * Read/Write overload per message type, chosen by the static type of the argument. Writers emit
 * each populated field under its field number and wire type. They wrap nested messages in
 * length-prefixed sub-items, which StartSubItem opens and EndSubItem closes, and then append any
 * unknown fields stored on the object. Readers loop over field headers until the current message
 * or sub-item ends, create the target object only when needed, and register each new object
 * through NoteObject. Nested readers receive the parent's existing child, so a repeated occurrence
 * merges into it instead of replacing it. Every reader returns a non-null object, even for an
 * empty message.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;
using ProtoBuf;
using ProtoBuf.Meta;
namespace MelteLio.StrategyX.Common.Serializer
{
    public sealed partial class UnitySerializer : TypeModel
    {
        /// <summary>
        /// Reads an ArmyDelta, where field 1 is a repeated TroopDelta and every other number is
        /// kept as extension data. Pass null to get a fresh object, or pass an existing one to
        /// merge the incoming fields into it.
        /// </summary>
        static global::MelteLio.StrategyX.Common.Api.ArmyDelta Read(global::MelteLio.StrategyX.Common.Api.ArmyDelta instance, ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns zero at the end of the current message. When this runs
            // inside a parent's sub-item, that means the loop stops at the sub-item boundary and
            // not at the end of the whole stream.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // The object is created only once a field arrives and is registered
                            // with the reader before its fields are filled. An input with no
                            // fields reaches the fallback after the loop instead.
                            if (instance == null)
                            {
                                global::MelteLio.StrategyX.Common.Api.ArmyDelta newT = new global::MelteLio.StrategyX.Common.Api.ArmyDelta();
                                ProtoReader.NoteObject(newT, source);
                                instance = newT;
                            }
                            List<global::MelteLio.StrategyX.Common.Api.TroopDelta> troops = instance.Troops;
                            // Keeps the list reference as it was before this read, so the code can
                            // later tell whether the list was newly created and must be assigned
                            // back.
                            List<global::MelteLio.StrategyX.Common.Api.TroopDelta> replacement = troops;
                            if (troops == null)
                            {
                                troops = new List<global::MelteLio.StrategyX.Common.Api.TroopDelta>();
                            }
                            // Capturing the current field number lets TryReadFieldHeader consume
                            // only a run of consecutive field-1 entries. A header with any other
                            // number ends the run and is left for the outer while loop to
                            // dispatch.
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                List<global::MelteLio.StrategyX.Common.Api.TroopDelta> target = troops;
                                SubItemToken token = ProtoReader.StartSubItem(source);
                                // Each element is read with a null instance, so every entry on the
                                // wire becomes a new TroopDelta appended to the list, not a merge
                                // into an existing element.
                                global::MelteLio.StrategyX.Common.Api.TroopDelta item = Read((global::MelteLio.StrategyX.Common.Api.TroopDelta)null, source);
                                ProtoReader.EndSubItem(token, source);
                                target.Add(item);
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            // If the object already had a list, elements were added to it in place
                            // and the setter is skipped. Only a newly created list is assigned.
                            // Example: Troops is null and three field-1 entries arrive in a row,
                            // so one new three-element list is assigned once. A later separate run
                            // of field 1 finds that list and appends to it.
                            replacement = ReferenceEquals(replacement, troops) ? null : troops;
                            if (replacement != null)
                            {
                                instance.Troops = replacement;
                            }
                            break;
                        }
                    // Unknown field numbers are not dropped. AppendExtensionData keeps the raw
                    // field with the instance, so a later Write can emit it again through
                    // ProtoWriter.AppendExtensionData.
                    default:
                        if (instance == null)
                        {
                            global::MelteLio.StrategyX.Common.Api.ArmyDelta created = new global::MelteLio.StrategyX.Common.Api.ArmyDelta();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // An empty message still yields a new, registered instance, so callers never receive
            // null. An object read this way keeps a null Troops list.
            if (instance == null)
            {
                global::MelteLio.StrategyX.Common.Api.ArmyDelta delta = new global::MelteLio.StrategyX.Common.Api.ArmyDelta();
                ProtoReader.NoteObject(delta, source);
                instance = delta;
            }
            return instance;
        }
        /// <summary>
        /// Writes an ArmyState as one field-1 sub-message per Troop. A null list writes nothing,
        /// and an empty list writes nothing too, so both read back as an untouched Troops property.
        /// </summary>
        static void Write(global::MelteLio.StrategyX.Common.Api.ArmyState instance, ProtoWriter dest)
        {
            // Only the exact type is accepted because this layout covers just ArmyState's own
            // fields. A derived instance throws instead of silently losing its extra data.
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.ArmyState))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.ArmyState), instance.GetType());
            }
            List<global::MelteLio.StrategyX.Common.Api.Troop> troops = instance.Troops;
            if (troops != null)
            {
                List<global::MelteLio.StrategyX.Common.Api.Troop> troopList = troops;
                using (List<global::MelteLio.StrategyX.Common.Api.Troop>.Enumerator enumerator = troopList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        global::MelteLio.StrategyX.Common.Api.Troop current = enumerator.Current;
                        // WireType.String marks a length-delimited field. StartSubItem and
                        // EndSubItem bracket the nested Troop write so its byte length can be
                        // recorded as the prefix.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                        Write(current, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            // Extension data captured by an earlier read is written after all known fields, so
            // unknown fields survive a read-then-write round trip.
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads an ArmyState with the same rules as the ArmyDelta reader: field 1 is a run of
        /// Troop sub-messages, and other numbers become extension data.
        /// </summary>
        static global::MelteLio.StrategyX.Common.Api.ArmyState Read(global::MelteLio.StrategyX.Common.Api.ArmyState instance, ProtoReader source)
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
                                global::MelteLio.StrategyX.Common.Api.ArmyState newT = new global::MelteLio.StrategyX.Common.Api.ArmyState();
                                ProtoReader.NoteObject(newT, source);
                                instance = newT;
                            }
                            List<global::MelteLio.StrategyX.Common.Api.Troop> troops = instance.Troops;
                            List<global::MelteLio.StrategyX.Common.Api.Troop> replacement = troops;
                            if (troops == null)
                            {
                                troops = new List<global::MelteLio.StrategyX.Common.Api.Troop>();
                            }
                            // Captured so TryReadFieldHeader continues only while the next header
                            // is also field 1.
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                List<global::MelteLio.StrategyX.Common.Api.Troop> target = troops;
                                SubItemToken token = ProtoReader.StartSubItem(source);
                                // Every Troop is read into a new object, so duplicate entries on
                                // the wire become separate list elements.
                                global::MelteLio.StrategyX.Common.Api.Troop item = Read((global::MelteLio.StrategyX.Common.Api.Troop)null, source);
                                ProtoReader.EndSubItem(token, source);
                                target.Add(item);
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            // Assigns the list only when it was created here. An existing list has
                            // already received the new elements in place.
                            replacement = ReferenceEquals(replacement, troops) ? null : troops;
                            if (replacement != null)
                            {
                                instance.Troops = replacement;
                            }
                            break;
                        }
                    default:
                        if (instance == null)
                        {
                            global::MelteLio.StrategyX.Common.Api.ArmyState created = new global::MelteLio.StrategyX.Common.Api.ArmyState();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // Guarantees a non-null result when the message carried no fields at all.
            if (instance == null)
            {
                global::MelteLio.StrategyX.Common.Api.ArmyState state = new global::MelteLio.StrategyX.Common.Api.ArmyState();
                ProtoReader.NoteObject(state, source);
                instance = state;
            }
            return instance;
        }
        /// <summary>
        /// Writes a CampaignActId whose single known field is the Id string as field 1.
        /// </summary>
        static void Write(global::MelteLio.StrategyX.Common.Api.CampaignActId instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.CampaignActId))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.CampaignActId), instance.GetType());
            }
            string id = instance.Id;
            // Only null skips the field. An empty Id is still written as a zero-length string, so
            // it reads back as empty and not null.
            if (id != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(id, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a CampaignActId, merging into the given instance when one is passed. In that case
        /// the same object is returned, updated.
        /// </summary>
        static global::MelteLio.StrategyX.Common.Api.CampaignActId Read(global::MelteLio.StrategyX.Common.Api.CampaignActId instance, ProtoReader source)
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
                                global::MelteLio.StrategyX.Common.Api.CampaignActId newT = new global::MelteLio.StrategyX.Common.Api.CampaignActId();
                                ProtoReader.NoteObject(newT, source);
                                instance = newT;
                            }
                            string value = source.ReadString();
                            // A null result leaves the previous Id in place. If field 1 appears
                            // twice, the last value wins.
                            if (value != null)
                            {
                                instance.Id = value;
                            }
                            break;
                        }
                    default:
                        if (instance == null)
                        {
                            global::MelteLio.StrategyX.Common.Api.CampaignActId created = new global::MelteLio.StrategyX.Common.Api.CampaignActId();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null)
            {
                global::MelteLio.StrategyX.Common.Api.CampaignActId actId = new global::MelteLio.StrategyX.Common.Api.CampaignActId();
                ProtoReader.NoteObject(actId, source);
                instance = actId;
            }
            return instance;
        }
        /// <summary>
        /// Writes the request as two optional nested messages: QuestId as field 1 and ActId as
        /// field 2. Either or both may be absent, and an absent one is simply not written.
        /// </summary>
        static void Write(global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestRequest instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestRequest), instance.GetType());
            }
            global::MelteLio.StrategyX.Common.Api.CampaignQuestId questId = instance.QuestId;
            if (questId != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // The quest id is written through the CampaignQuestId overload inside its own
                // length-prefixed sub-item.
                SubItemToken token = ProtoWriter.StartSubItem(questId, dest);
                Write(questId, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            global::MelteLio.StrategyX.Common.Api.CampaignActId actId = instance.ActId;
            if (actId != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token2 = ProtoWriter.StartSubItem(actId, dest);
                Write(actId, dest);
                ProtoWriter.EndSubItem(token2, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads the request. Field 1 goes to the CampaignQuestId reader and field 2 to the
        /// CampaignActId reader, each bounded by its own sub-item so a nested reader stops at the
        /// end of its message.
        /// </summary>
        static global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestRequest Read(global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestRequest instance, ProtoReader source)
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
                                global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestRequest created = new global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestRequest();
                                ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            // The existing QuestId is handed to the nested reader, so a second
                            // field-1 occurrence merges into the same object instead of replacing
                            // it.
                            global::MelteLio.StrategyX.Common.Api.CampaignQuestId questId = instance.QuestId;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            global::MelteLio.StrategyX.Common.Api.CampaignQuestId readQuestId = Read(questId, source);
                            ProtoReader.EndSubItem(token, source);
                            global::MelteLio.StrategyX.Common.Api.CampaignQuestId result = readQuestId;
                            // The result is stored back whenever it is not null. This also covers
                            // the case where the nested reader created a new object because the
                            // property was empty.
                            if (result != null)
                            {
                                instance.QuestId = result;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestRequest created = new global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestRequest();
                                ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            // The existing ActId is passed in, so a repeated field 2 updates the
                            // same CampaignActId, with the last Id winning.
                            global::MelteLio.StrategyX.Common.Api.CampaignActId actId = instance.ActId;
                            SubItemToken token2 = ProtoReader.StartSubItem(source);
                            global::MelteLio.StrategyX.Common.Api.CampaignActId readActId = Read(actId, source);
                            ProtoReader.EndSubItem(token2, source);
                            global::MelteLio.StrategyX.Common.Api.CampaignActId result = readActId;
                            // The CampaignActId reader always returns an object, so this
                            // assignment always runs for field 2.
                            if (result != null)
                            {
                                instance.ActId = result;
                            }
                            break;
                        }
                    default:
                        if (instance == null)
                        {
                            global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestRequest request = new global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestRequest();
                            ProtoReader.NoteObject(request, source);
                            instance = request;
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // A request with no fields reads back as a new empty request with both ids null.
            if (instance == null)
            {
                global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestRequest emptyRequest = new global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestRequest();
                ProtoReader.NoteObject(emptyRequest, source);
                instance = emptyRequest;
            }
            return instance;
        }
        /// <summary>
        /// Writes the same two ids as the plain request under the same field numbers, plus the army
        /// as field 3. A reader that knows only fields 1 and 2 would keep field 3 as extension
        /// data.
        /// </summary>
        static void Write(global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestWithArmyRequest instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestWithArmyRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestWithArmyRequest), instance.GetType());
            }
            global::MelteLio.StrategyX.Common.Api.CampaignQuestId questId = instance.QuestId;
            if (questId != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(questId, dest);
                Write(questId, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            global::MelteLio.StrategyX.Common.Api.CampaignActId actId = instance.ActId;
            if (actId != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token2 = ProtoWriter.StartSubItem(actId, dest);
                Write(actId, dest);
                ProtoWriter.EndSubItem(token2, dest);
            }
            global::MelteLio.StrategyX.Common.Api.ArmyState armyState = instance.ArmyState;
            if (armyState != null)
            {
                // The army goes out through the ArmyState writer, which writes each troop as field
                // 1 inside this field-3 sub-item.
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                SubItemToken token3 = ProtoWriter.StartSubItem(armyState, dest);
                Write(armyState, dest);
                ProtoWriter.EndSubItem(token3, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads the request with army, where fields 1 and 2 match the plain request and field 3 is
        /// an ArmyState sub-message.
        /// </summary>
        static global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestWithArmyRequest Read(global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestWithArmyRequest instance, ProtoReader source)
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
                                global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestWithArmyRequest created = new global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestWithArmyRequest();
                                ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            global::MelteLio.StrategyX.Common.Api.CampaignQuestId questId = instance.QuestId;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            global::MelteLio.StrategyX.Common.Api.CampaignQuestId readQuestId = Read(questId, source);
                            ProtoReader.EndSubItem(token, source);
                            global::MelteLio.StrategyX.Common.Api.CampaignQuestId result = readQuestId;
                            if (result != null)
                            {
                                instance.QuestId = result;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestWithArmyRequest created = new global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestWithArmyRequest();
                                ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            global::MelteLio.StrategyX.Common.Api.CampaignActId actId = instance.ActId;
                            SubItemToken token2 = ProtoReader.StartSubItem(source);
                            global::MelteLio.StrategyX.Common.Api.CampaignActId readActId = Read(actId, source);
                            ProtoReader.EndSubItem(token2, source);
                            global::MelteLio.StrategyX.Common.Api.CampaignActId result = readActId;
                            if (result != null)
                            {
                                instance.ActId = result;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestWithArmyRequest created = new global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestWithArmyRequest();
                                ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            // The current ArmyState is passed in, so a second field-3 sub-message
                            // appends its troops to the existing Troops list instead of replacing
                            // the army.
                            global::MelteLio.StrategyX.Common.Api.ArmyState armyState = instance.ArmyState;
                            SubItemToken token3 = ProtoReader.StartSubItem(source);
                            global::MelteLio.StrategyX.Common.Api.ArmyState readState = Read(armyState, source);
                            ProtoReader.EndSubItem(token3, source);
                            global::MelteLio.StrategyX.Common.Api.ArmyState result = readState;
                            // The ArmyState reader never returns null, so the army is always
                            // assigned after a field-3 entry.
                            if (result != null)
                            {
                                instance.ArmyState = result;
                            }
                            break;
                        }
                    default:
                        if (instance == null)
                        {
                            global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestWithArmyRequest request = new global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestWithArmyRequest();
                            ProtoReader.NoteObject(request, source);
                            instance = request;
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // Even an empty message produces a request, with all three nested members left null.
            if (instance == null)
            {
                global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestWithArmyRequest emptyRequest = new global::MelteLio.StrategyX.Common.Api.CampaignActOrQuestWithArmyRequest();
                ProtoReader.NoteObject(emptyRequest, source);
                instance = emptyRequest;
            }
            return instance;
        }
        /// <summary>
        /// Writes a CampaignQuestDescriptor across nineteen field numbers. The plain ints and the
        /// bool are always written, even when zero or false. Value is skipped when zero, strings
        /// are skipped by their own null or empty rules, and nested messages and lists are skipped
        /// when null.
        /// </summary>
        static void Write(global::MelteLio.StrategyX.Common.Api.CampaignQuestDescriptor instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.CampaignQuestDescriptor))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.CampaignQuestDescriptor), instance.GetType());
            }
            // Integers go out as varints. A negative int32 is sign-extended on the wire and takes
            // ten bytes, while small non-negative values take one.
            int questKind = instance.QuestKind;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(questKind, dest);
            global::MelteLio.StrategyX.Common.Api.InventoryItemId inventoryItemId = instance.InventoryItemId;
            // Each nested descriptor part is written through its own type's overload inside a
            // length-prefixed sub-item, and only when it is present.
            if (inventoryItemId != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(inventoryItemId, dest);
                Write(inventoryItemId, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            global::MelteLio.StrategyX.Common.Api.BuildingWithLevel building = instance.Building;
            if (building != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                SubItemToken token2 = ProtoWriter.StartSubItem(building, dest);
                Write(building, dest);
                ProtoWriter.EndSubItem(token2, dest);
            }
            global::MelteLio.StrategyX.Common.Api.ResearchWithLevel research = instance.Research;
            if (research != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                SubItemToken token3 = ProtoWriter.StartSubItem(research, dest);
                Write(research, dest);
                ProtoWriter.EndSubItem(token3, dest);
            }
            global::MelteLio.StrategyX.Common.Api.CombatUnitType unitType = instance.UnitType;
            if (unitType != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                SubItemToken token4 = ProtoWriter.StartSubItem(unitType, dest);
                Write(unitType, dest);
                ProtoWriter.EndSubItem(token4, dest);
            }
            long value = instance.Value;
            // Zero is omitted, so a reader that finds no field 6 leaves Value at its default zero.
            if (value != 0L)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteInt64(value, dest);
            }
            int progressDelta = instance.ProgressDelta;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(progressDelta, dest);
            string lootBagId = instance.LootBagId;
            // Unlike fields 11 and 18, an empty LootBagId is still written, so empty and null stay
            // distinguishable after a round trip.
            if (lootBagId != null)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                ProtoWriter.WriteString(lootBagId, dest);
            }
            // Repeated is written even when false, as varint 0 or 1.
            bool repeated = instance.Repeated;
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(repeated, dest);
            int orderPriority = instance.OrderPriority;
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(orderPriority, dest);
            string optionalLocalization = instance.OptionalLocalization;
            // Both null and empty skip the field, so an empty OptionalLocalization reads back as
            // whatever default the reader leaves.
            if ((optionalLocalization != null) && (optionalLocalization != ""))
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
                ProtoWriter.WriteString(optionalLocalization, dest);
            }
            int questDescriptorId = instance.QuestDescriptorId;
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
            ProtoWriter.WriteInt32(questDescriptorId, dest);
            int combatUnitKind = instance.CombatUnitKind;
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
            ProtoWriter.WriteInt32(combatUnitKind, dest);
            // Each place gets its own field-14 header instead of one packed block. Example: places
            // 4 and 7 produce two separate field-14 varints in list order.
            List<int> buildingPlaces = instance.BuildingPlaces;
            if (buildingPlaces != null)
            {
                List<int> placeList = buildingPlaces;
                using (List<int>.Enumerator enumerator = placeList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        int place = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
                        ProtoWriter.WriteInt32(place, dest);
                    }
                }
            }
            // Every button string is written as its own field-15 entry. An empty list writes
            // nothing, exactly like a null list.
            List<string> unlockButtons = instance.UnlockButtons;
            if (unlockButtons != null)
            {
                List<string> buttonList = unlockButtons;
                using (List<string>.Enumerator enumerator2 = buttonList.GetEnumerator())
                {
                    while (enumerator2.MoveNext())
                    {
                        string button = enumerator2.Current;
                        ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
                        ProtoWriter.WriteString(button, dest);
                    }
                }
            }
            List<global::MelteLio.StrategyX.Common.Api.CampaignLocale> locales = instance.Locales;
            if (locales != null)
            {
                List<global::MelteLio.StrategyX.Common.Api.CampaignLocale> localeList = locales;
                using (List<global::MelteLio.StrategyX.Common.Api.CampaignLocale>.Enumerator enumerator3 = localeList.GetEnumerator())
                {
                    while (enumerator3.MoveNext())
                    {
                        global::MelteLio.StrategyX.Common.Api.CampaignLocale locale = enumerator3.Current;
                        // Field 16 is the first number whose key needs two bytes: (16 << 3) | 2
                        // equals 130, which exceeds the one-byte varint limit of 127.
                        ProtoWriter.WriteFieldHeader(0x10, WireType.String, dest);
                        SubItemToken token5 = ProtoWriter.StartSubItem(locale, dest);
                        Write(locale, dest);
                        ProtoWriter.EndSubItem(token5, dest);
                    }
                }
            }
            // RepeatLimit, field 17, is written even when zero, like the other plain int fields
            // here.
            int repeatLimit = instance.RepeatLimit;
            ProtoWriter.WriteFieldHeader(0x11, WireType.Variant, dest);
            ProtoWriter.WriteInt32(repeatLimit, dest);
            string questTarget = instance.QuestTarget;
            // Field 18 follows the same rule as field 11: null and empty targets are both omitted.
            if ((questTarget != null) && (questTarget != ""))
            {
                ProtoWriter.WriteFieldHeader(0x12, WireType.String, dest);
                ProtoWriter.WriteString(questTarget, dest);
            }
            // The army is written as field 19 through the ArmyState writer, so its troops nest one
            // level deeper as field-1 sub-items.
            global::MelteLio.StrategyX.Common.Api.ArmyState army = instance.Army;
            if (army != null)
            {
                ProtoWriter.WriteFieldHeader(0x13, WireType.String, dest);
                SubItemToken token6 = ProtoWriter.StartSubItem(army, dest);
                Write(army, dest);
                ProtoWriter.EndSubItem(token6, dest);
            }
            // Unknown fields kept from a previous read are appended after field 19, preserving
            // them when the descriptor is written again.
            ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
}
