/*
 * Converts joint-attack, incoming-attack and moving-march messages to and from the protobuf wire
 * format, with one Write and one Read overload per type. Each Write first rejects any runtime type
 * other than the exact declared class. It then emits each present field under its field number,
 * recursing into the matching overload for nested types inside a length-prefixed sub-item, and
 * finally replays unknown fields kept from an earlier read. Each Read loops over field headers
 * until the current message ends, creates its target on the first field, merges nested messages
 * into objects it already holds, and stores unrecognised fields as extension data. Enum fields
 * accept only their listed numbers in both directions, and every StartSubItem must be closed by
 * EndSubItem with its token, in nesting order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using MelteLio.StrategyX.Common.Api;
namespace MelteLio.StrategyX.Common.Serializer {
    public sealed partial class UnitySerializer : TypeModel {
        /// <summary>
        /// Writes fields 1, 3 and 4 in that order. Number 2 is never written, so if an incoming
        /// message carries field 2 for this type, Read keeps it as extension data and this method
        /// writes it back out.
        /// </summary>
        private static void Write(JointAttackParticipantCharacteristics value, ProtoBuf.ProtoWriter writer) {
            // Only this exact class's fields are known here, so a subclass makes
            // ThrowUnexpectedSubtype throw before any bytes are written for this value.
            if (value.GetType() != typeof(JointAttackParticipantCharacteristics)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(JointAttackParticipantCharacteristics), value.GetType());
            MarchId jointAttackId = value.JointAttackId;
            // A null JointAttackId is skipped together with its header, so a later Read leaves
            // that property as the target instance already has it.
            if (jointAttackId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem reserves the length prefix that the length-delimited wire type
                // String needs. EndSubItem with the same token fills it in once the nested
                // overload has written its bytes, so the two calls must surround that Write
                // exactly.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(jointAttackId, writer);
                Write(jointAttackId, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Army follows the same rule as field 1: it is omitted when null and otherwise written
            // as a nested length-prefixed message.
            ArmyState army = value.Army;
            if (army != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(army, writer);
                Write(army, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // WithHero is written on every call, even when false, so field 4 is always present in
            // the output.
            bool withHero = value.WithHero;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(withHero, writer);
            // Unknown fields captured by an earlier Read go out after the known ones, so fields
            // this model does not define survive a read, modify and write cycle.
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// The value argument is either an instance to merge into or null. The loop ends when
        /// ReadFieldHeader returns 0 at the end of the current sub-item or stream. Fields may come
        /// in any order or repeat: for a repeated scalar the last occurrence wins, and a repeated
        /// nested field merges into the earlier one.
        /// </summary>
        private static JointAttackParticipantCharacteristics Read(JointAttackParticipantCharacteristics value, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1: {
                // The instance is created only once a field arrives, and NoteObject registers it
                // with the reader before its contents are read. The same guard opens every case.
                if (value == null) {
                    JointAttackParticipantCharacteristics created = new JointAttackParticipantCharacteristics();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                MarchId oldJointAttackId = value.JointAttackId;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The current MarchId is passed in, so the nested Read merges into it instead of
                // replacing it. A second field 1 therefore adds to the id read the first time.
                MarchId readJointAttackId = Read(oldJointAttackId, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                MarchId jointAttackId = readJointAttackId;
                // The property is assigned only when the nested result is non-null; otherwise it
                // is left untouched.
                if (jointAttackId != null) value.JointAttackId = jointAttackId;
                break;
            }
            case 3: {
                if (value == null) {
                    JointAttackParticipantCharacteristics created = new JointAttackParticipantCharacteristics();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ArmyState oldArmy = value.Army;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                ArmyState readArmy = Read(oldArmy, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                ArmyState army = readArmy;
                if (army != null) value.Army = army;
                break;
            }
            case 4: {
                if (value == null) {
                    JointAttackParticipantCharacteristics created = new JointAttackParticipantCharacteristics();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // A boolean arrives as a varint. Each field 4 seen overwrites WithHero, so the
                // last one in the stream decides its value.
                bool withHero = reader.ReadBoolean();
                value.WithHero = withHero;
                break;
            }
            default: {
                if (value == null) {
                    JointAttackParticipantCharacteristics created = new JointAttackParticipantCharacteristics();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Any field number other than 1, 3 or 4, including 2, is kept as extension data
                // rather than dropped, and Write sends it out again.
                reader.AppendExtensionData(value);
                break;
            }
            }
            // A message with no fields still produces a new, registered instance, so this method
            // never returns null.
            if (value == null) {
                JointAttackParticipantCharacteristics instance = new JointAttackParticipantCharacteristics();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                value = instance;
            }
            return value;
        }
        /// <summary>
        /// ChangeAction is written first and on every call as field 1, followed by two optional
        /// nested messages as fields 2 and 3.
        /// </summary>
        private static void Write(IncomingAttackNotification value, ProtoBuf.ProtoWriter writer) {
            if (value.GetType() != typeof(IncomingAttackNotification)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(IncomingAttackNotification), value.GetType());
            IncomingAttackChangeAction action = value.ChangeAction;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            IncomingAttackChangeAction changeAction = action;
            // Only 1, 2 and 3 pass. Any other number, for example 0 or 4, reaches
            // ThrowEnumException after the field header has already been written.
            switch ((int)changeAction) {
            case 1:
                ProtoBuf.ProtoWriter.WriteInt32(((int)changeAction), writer);
                break;
            case 2:
                ProtoBuf.ProtoWriter.WriteInt32(((int)changeAction), writer);
                break;
            case 3:
                ProtoBuf.ProtoWriter.WriteInt32(((int)changeAction), writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, changeAction);
                break;
            }
            // A null ChangedAttack is left out, header included. The nested MarchId goes through
            // its own overload inside a sub-item.
            MarchId changedAttack = value.ChangedAttack;
            if (changedAttack != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(changedAttack, writer);
                Write(changedAttack, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Data is written the same way as ChangedAttack, as field 3, and only when it is
            // non-null.
            IncomingAttackData data = value.Data;
            if (data != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(data, writer);
                Write(data, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// action starts at the enum's default and is reassigned by every field 1 read. The
        /// property is set only inside that case, so a message without field 1 leaves ChangeAction
        /// as the instance already had it.
        /// </summary>
        private static IncomingAttackNotification Read(IncomingAttackNotification value, ProtoBuf.ProtoReader reader) {
            IncomingAttackChangeAction action = default(IncomingAttackChangeAction);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1: {
                if (value == null) {
                    IncomingAttackNotification created = new IncomingAttackNotification();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                int rawAction = reader.ReadInt32();
                // The wire value is checked against the same set, 1 to 3, that the writer accepts.
                // A value such as 5 throws instead of being stored, and unlike an unknown field it
                // is not kept as extension data.
                switch (rawAction) {
                case 1:
                    action = (IncomingAttackChangeAction)rawAction;
                    break;
                case 2:
                    action = (IncomingAttackChangeAction)rawAction;
                    break;
                case 3:
                    action = (IncomingAttackChangeAction)rawAction;
                    break;
                default:
                    reader.ThrowEnumException(typeof(IncomingAttackChangeAction), rawAction);
                    break;
                }
                IncomingAttackChangeAction changeAction = action;
                value.ChangeAction = changeAction;
                break;
            }
            case 2: {
                if (value == null) {
                    IncomingAttackNotification created = new IncomingAttackNotification();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                MarchId oldChangedAttack = value.ChangedAttack;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // Merges into the existing ChangedAttack so that a repeated field 2 adds to it
                // instead of replacing it.
                MarchId readChangedAttack = Read(oldChangedAttack, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                MarchId changedAttack = readChangedAttack;
                if (changedAttack != null) value.ChangedAttack = changedAttack;
                break;
            }
            case 3: {
                if (value == null) {
                    IncomingAttackNotification created = new IncomingAttackNotification();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                IncomingAttackData oldData = value.Data;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // Field 3 is handled like field 2: the existing Data is handed to the
                // IncomingAttackData overload to be merged.
                IncomingAttackData readData = Read(oldData, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                IncomingAttackData data = readData;
                if (data != null) value.Data = data;
                break;
            }
            default: {
                if (value == null) {
                    IncomingAttackNotification created = new IncomingAttackNotification();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Field numbers other than 1 to 3 are kept as extension data for Write to send out
                // again.
                reader.AppendExtensionData(value);
                break;
            }
            }
            // As with the other types, an empty message still yields an instance, so the result is
            // never null.
            if (value == null) {
                IncomingAttackNotification instance = new IncomingAttackNotification();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                value = instance;
            }
            return value;
        }
        /// <summary>
        /// Writes three optional nested messages as fields 1 to 3, then MarchKind as field 4.
        /// </summary>
        private static void Write(IncomingAttackData value, ProtoBuf.ProtoWriter writer) {
            if (value.GetType() != typeof(IncomingAttackData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(IncomingAttackData), value.GetType());
            MarchId incomingMarchId = value.IncomingMarchId;
            if (incomingMarchId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(incomingMarchId, writer);
                Write(incomingMarchId, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // IncomingMarchTiming and AttackerInfo, like IncomingMarchId, are written only when
            // non-null, each through its own overload inside a length-prefixed sub-item.
            SharedTimerInfo incomingMarchTiming = value.IncomingMarchTiming;
            if (incomingMarchTiming != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(incomingMarchTiming, writer);
                Write(incomingMarchTiming, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            UserInfoCropped attackerInfo = value.AttackerInfo;
            if (attackerInfo != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(attackerInfo, writer);
                Write(attackerInfo, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // MarchKind here is a plain int. It is written on every call, even when 0, and has no
            // range check, unlike the MarchKind enum overload below, which throws outside 1 to 7.
            int marchKind = value.MarchKind;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(marchKind, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Follows the same merge-and-lazy-create pattern as the other readers. Fields 1 to 3 are
        /// nested messages and field 4 is a raw int.
        /// </summary>
        private static IncomingAttackData Read(IncomingAttackData value, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1: {
                if (value == null) {
                    IncomingAttackData created = new IncomingAttackData();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                MarchId oldIncomingMarchId = value.IncomingMarchId;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The existing IncomingMarchId is handed in so that the nested fields merge into
                // it.
                MarchId readIncomingMarchId = Read(oldIncomingMarchId, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                MarchId incomingMarchId = readIncomingMarchId;
                if (incomingMarchId != null) value.IncomingMarchId = incomingMarchId;
                break;
            }
            case 2: {
                if (value == null) {
                    IncomingAttackData created = new IncomingAttackData();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                SharedTimerInfo oldTiming = value.IncomingMarchTiming;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The existing timing object is merged into, so a repeated field 2 adds to the
                // earlier timing instead of replacing it.
                SharedTimerInfo readTiming = Read(oldTiming, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                SharedTimerInfo timing = readTiming;
                if (timing != null) value.IncomingMarchTiming = timing;
                break;
            }
            case 3: {
                if (value == null) {
                    IncomingAttackData created = new IncomingAttackData();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                UserInfoCropped oldAttackerInfo = value.AttackerInfo;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // AttackerInfo follows the same merge rule as fields 1 and 2.
                UserInfoCropped readAttackerInfo = Read(oldAttackerInfo, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                UserInfoCropped attackerInfo = readAttackerInfo;
                if (attackerInfo != null) value.AttackerInfo = attackerInfo;
                break;
            }
            case 4: {
                if (value == null) {
                    IncomingAttackData created = new IncomingAttackData();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Any int32 is accepted and stored as it is, including numbers outside the
                // MarchKind enum's range.
                int marchKind = reader.ReadInt32();
                value.MarchKind = marchKind;
                break;
            }
            default: {
                if (value == null) {
                    IncomingAttackData created = new IncomingAttackData();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Unrecognised fields are kept as extension data so that Write can send them out
                // again.
                reader.AppendExtensionData(value);
                break;
            }
            }
            if (value == null) {
                IncomingAttackData instance = new IncomingAttackData();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                value = instance;
            }
            return value;
        }
        /// <summary>
        /// Each element gets its own field 1 header and length prefix rather than a packed block. A
        /// null list and an empty list both write no field 1 at all, so on read both leave the list
        /// property untouched.
        /// </summary>
        private static void Write(IncomingAttacksList value, ProtoBuf.ProtoWriter writer) {
            if (value.GetType() != typeof(IncomingAttacksList)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(IncomingAttacksList), value.GetType());
            List<IncomingAttackData> incomingAttacks = value.IncomingAttacks;
            if (incomingAttacks != null) {
                List<IncomingAttackData> items = incomingAttacks;
                // Elements are written in list order, and Read appends them in the same order.
                for (int index = 0; index < items.Count; ++index) {
                    IncomingAttackData item = items[index];
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Preserved unknown fields follow after all the list entries.
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Field 1 holds repeated IncomingAttackData entries. Every other field is kept as
        /// extension data.
        /// </summary>
        private static IncomingAttacksList Read(IncomingAttacksList value, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1: {
                if (value == null) {
                    IncomingAttacksList created = new IncomingAttacksList();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // An existing list is appended to, not cleared, so reading into a filled instance
                // adds up: 2 items already present plus 3 on the wire gives 5.
                List<IncomingAttackData> list = value.IncomingAttacks;
                List<IncomingAttackData> originalList = list;
                if (list == null) {
                    list = new List<IncomingAttackData>();
                }
                // The current field number is saved so that TryReadFieldHeader can take further
                // headers for the same field in this inner loop. A header with a different number
                // is left for the outer switch.
                int fieldNumber = reader.FieldNumber;
                do {
                    List<IncomingAttackData> items = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each element is read starting from null, so it is always a new
                    // IncomingAttackData and never merged into an existing element.
                    IncomingAttackData item = Read((IncomingAttackData)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                // The reference comparison sets the property only when a new list was created
                // above, because a reused list is already attached. If field 1 turns up again
                // later, not next to the first run, this case runs again and appends to the list
                // that is now attached.
                originalList = (object)originalList == (object)list ? null : list;
                if (originalList != null) value.IncomingAttacks = originalList;
                break;
            }
            default: {
                if (value == null) {
                    IncomingAttacksList created = new IncomingAttacksList();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData(value);
                break;
            }
            }
            // A message with no fields still yields an instance; its list property stays as the
            // new instance set it.
            if (value == null) {
                IncomingAttacksList instance = new IncomingAttacksList();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                value = instance;
            }
            return value;
        }
        /// <summary>
        /// Writes an optional MarchId as field 1 and optional MarchVisualData as field 2, each
        /// nested in its own sub-item, then any kept unknown fields.
        /// </summary>
        private static void Write(MovingMarchTuple value, ProtoBuf.ProtoWriter writer) {
            if (value.GetType() != typeof(MovingMarchTuple)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MovingMarchTuple), value.GetType());
            MarchId id = value.Id;
            if (id != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(id, writer);
                Write(id, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            MarchVisualData data = value.Data;
            if (data != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(data, writer);
                Write(data, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Each nested field is merged into the object the target already holds, and unknown field
        /// numbers are kept as extension data.
        /// </summary>
        private static MovingMarchTuple Read(MovingMarchTuple value, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1: {
                if (value == null) {
                    MovingMarchTuple created = new MovingMarchTuple();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                MarchId oldId = value.Id;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The existing Id is passed in so that a repeated field 1 merges into it.
                MarchId readId = Read(oldId, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                MarchId id = readId;
                if (id != null) value.Id = id;
                break;
            }
            case 2: {
                if (value == null) {
                    MovingMarchTuple created = new MovingMarchTuple();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                MarchVisualData oldData = value.Data;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The existing visual data is merged into, in the same way as Id.
                MarchVisualData readData = Read(oldData, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                MarchVisualData data = readData;
                if (data != null) value.Data = data;
                break;
            }
            default: {
                if (value == null) {
                    MovingMarchTuple created = new MovingMarchTuple();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Field numbers other than 1 and 2 are kept as extension data for later writing.
                reader.AppendExtensionData(value);
                break;
            }
            }
            // Guarantees a non-null result when the sub-item had no fields.
            if (value == null) {
                MovingMarchTuple instance = new MovingMarchTuple();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                value = instance;
            }
            return value;
        }
        /// <summary>
        /// Writes the List entries as repeated field 1, one length-prefixed MovingMarchTuple each,
        /// with no packing.
        /// </summary>
        private static void Write(CurrentMovingMarchesSnap value, ProtoBuf.ProtoWriter writer) {
            if (value.GetType() != typeof(CurrentMovingMarchesSnap)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CurrentMovingMarchesSnap), value.GetType());
            List<MovingMarchTuple> marches = value.List;
            // A null or empty List emits nothing for field 1, so a reader cannot tell the two
            // cases apart.
            if (marches != null) {
                List<MovingMarchTuple> items = marches;
                for (int index = 0; index < items.Count; ++index) {
                    MovingMarchTuple item = items[index];
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Same list-reading pattern as IncomingAttacksList: entries are appended to an existing
        /// List or to a new one that is attached only once.
        /// </summary>
        private static CurrentMovingMarchesSnap Read(CurrentMovingMarchesSnap value, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1: {
                if (value == null) {
                    CurrentMovingMarchesSnap created = new CurrentMovingMarchesSnap();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Existing entries are kept, and entries from the wire are added after them.
                List<MovingMarchTuple> list = value.List;
                List<MovingMarchTuple> originalList = list;
                if (list == null) {
                    list = new List<MovingMarchTuple>();
                }
                // Runs of adjacent field 1 headers are consumed here without going back to the
                // outer switch.
                int fieldNumber = reader.FieldNumber;
                do {
                    List<MovingMarchTuple> items = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each tuple is read from null, so it is a new object and not merged into an
                    // earlier one.
                    MovingMarchTuple item = Read((MovingMarchTuple)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                // Reassigns only a list created here. A reused list is already referenced by the
                // instance.
                originalList = (object)originalList == (object)list ? null : list;
                if (originalList != null) value.List = originalList;
                break;
            }
            default: {
                if (value == null) {
                    CurrentMovingMarchesSnap created = new CurrentMovingMarchesSnap();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Anything other than field 1 is kept as extension data.
                reader.AppendExtensionData(value);
                break;
            }
            }
            if (value == null) {
                CurrentMovingMarchesSnap instance = new CurrentMovingMarchesSnap();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                value = instance;
            }
            return value;
        }
        /// <summary>
        /// Unlike the message overloads, this writes a field 1 header and the varint directly, with
        /// no sub-item and no extension data. Only 1 to 7 are accepted, so 0 or 8 throw after the
        /// header has been written.
        /// </summary>
        private static void Write(MarchKind value, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch ((int)value) {
            case 1:
                ProtoBuf.ProtoWriter.WriteInt32(((int)value), writer);
                break;
            case 2:
                ProtoBuf.ProtoWriter.WriteInt32(((int)value), writer);
                break;
            case 3:
                ProtoBuf.ProtoWriter.WriteInt32(((int)value), writer);
                break;
            case 4:
                ProtoBuf.ProtoWriter.WriteInt32(((int)value), writer);
                break;
            case 5:
                ProtoBuf.ProtoWriter.WriteInt32(((int)value), writer);
                break;
            case 6:
                ProtoBuf.ProtoWriter.WriteInt32(((int)value), writer);
                break;
            case 7:
                ProtoBuf.ProtoWriter.WriteInt32(((int)value), writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
            }
        }
        /// <summary>
        /// Reads the varint directly without calling ReadFieldHeader, so the caller must already
        /// have consumed the field header.
        /// </summary>
        private static MarchKind Read(MarchKind value, ProtoBuf.ProtoReader reader) {
            MarchKind kind = default(MarchKind);
            int rawKind = reader.ReadInt32();
            // Each accepted number becomes the enum value with the same number: 4 on the wire
            // gives (MarchKind)4. Anything outside 1 to 7 goes to ThrowEnumException.
            switch (rawKind) {
            case 1:
                kind = (MarchKind)rawKind;
                break;
            case 2:
                kind = (MarchKind)rawKind;
                break;
            case 3:
                kind = (MarchKind)rawKind;
                break;
            case 4:
                kind = (MarchKind)rawKind;
                break;
            case 5:
                kind = (MarchKind)rawKind;
                break;
            case 6:
                kind = (MarchKind)rawKind;
                break;
            case 7:
                kind = (MarchKind)rawKind;
                break;
            default:
                reader.ThrowEnumException(typeof(MarchKind), rawKind);
                break;
            }
            return kind;
        }
    }
}
