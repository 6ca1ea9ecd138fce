/*
 * Converts a set of army and training message classes to and from the protocol-buffer binary
 * format, using protobuf-net's low-level ProtoWriter and ProtoReader. Each message has a Write
 * overload that emits its fields in field-number order, nesting child messages as length-delimited
 * sub-items through the matching overload. Each message also has a Read overload that loops over
 * field headers and merges what it finds into an existing or newly made object. Nested reads run
 * inside a StartSubItem/EndSubItem pair, which bounds how far the child reader may go.
 * Unrecognized fields are kept as extension data on read and written back at the end of each
 * message, and enum values are mapped case by case to fixed wire numbers, with any other value
 * throwing.
 */
namespace MelteLio.StrategyX.Common.Serializer {
    using pb = global::ProtoBuf;
    using System;
    using System.Collections.Generic;
    using MelteLio.StrategyX.Common.Api;

    public sealed partial class UnitySerializer : pb::Meta.TypeModel {
        /// <summary>
        /// Writes the notice as an optional field 1 delta sub-message followed by field 2, the
        /// action as a varint. The action is always written, even when it maps to 0.
        /// </summary>
        private static void Write(CityArmyChangedNotification obj, pb::ProtoWriter writer) {
            // Only the exact type is accepted. A subclass throws rather than being written with
            // just the base fields, because this writer handles none of a subclass's extra
            // members.
            if(obj.GetType() != typeof(CityArmyChangedNotification))
                pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CityArmyChangedNotification), obj.GetType());
            // A null delta writes nothing for field 1, so a reader sees the field as absent and
            // keeps whatever delta its target object already holds.
            UserArmyDelta delta = obj.Delta;
            if(delta != null) {
                // Wire type String means length-delimited. StartSubItem reserves the length and
                // EndSubItem fills it in after the nested writer runs, so these calls must stay
                // together and in this order.
                pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
                pb::SubItemToken token = pb::ProtoWriter.StartSubItem(delta, writer);
                Write(delta, writer);
                pb::ProtoWriter.EndSubItem(token, writer);
            }
            UserArmyStateChangeType action = obj.Action;
            // The header is written once before the switch, so every path must either write a
            // value or throw; a path that did neither would leave a dangling header.
            pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
            // The wire numbers do not follow the case order. UARMY_CHECKPOINT goes out as 12 and
            // UARMY_RALLIED_FORCES_ARRIVED as 16, while the rest fill 0 to 15. The Read switch
            // below must keep the same pairs, or values will change meaning across the wire.
            switch(action) {
            case UserArmyStateChangeType.UARMY_INITIAL:
                pb::ProtoWriter.WriteInt32(0, writer);
                break;
            case UserArmyStateChangeType.UARMY_CHECKPOINT:
                pb::ProtoWriter.WriteInt32(12, writer);
                break;
            case UserArmyStateChangeType.UARMY_TROOPS_TRAINED:
                pb::ProtoWriter.WriteInt32(1, writer);
                break;
            case UserArmyStateChangeType.UARMY_ENEMY_ATTACKS_RALLY:
                pb::ProtoWriter.WriteInt32(2, writer);
                break;
            case UserArmyStateChangeType.UARMY_ENEMY_ATTACKS_DEFEND:
                pb::ProtoWriter.WriteInt32(3, writer);
                break;
            case UserArmyStateChangeType.UARMY_ENEMY_ATTACKS_MULTIPLE:
                pb::ProtoWriter.WriteInt32(4, writer);
                break;
            case UserArmyStateChangeType.UARMY_OWN_TROOPS_RETURN_HOME:
                pb::ProtoWriter.WriteInt32(5, writer);
                break;
            case UserArmyStateChangeType.UARMY_INCOMINGS:
                pb::ProtoWriter.WriteInt32(6, writer);
                break;
            case UserArmyStateChangeType.UARMY_OUTGOINGS:
                pb::ProtoWriter.WriteInt32(7, writer);
                break;
            case UserArmyStateChangeType.UARMY_RALLIED_FORCES_ARRIVED:
                pb::ProtoWriter.WriteInt32(16, writer);
                break;
            case UserArmyStateChangeType.UARMY_OWN_ATTACKS:
                pb::ProtoWriter.WriteInt32(8, writer);
                break;
            case UserArmyStateChangeType.UARMY_RALLIES_SENT:
                pb::ProtoWriter.WriteInt32(9, writer);
                break;
            case UserArmyStateChangeType.UARMY_TROOPS_DISMISSED:
                pb::ProtoWriter.WriteInt32(10, writer);
                break;
            case UserArmyStateChangeType.UARMY_TROOPS_SENT:
                pb::ProtoWriter.WriteInt32(11, writer);
                break;
            case UserArmyStateChangeType.UARMY_ESPIONAGE:
                pb::ProtoWriter.WriteInt32(13, writer);
                break;
            case UserArmyStateChangeType.UARMY_OWN_ESPIONAGE:
                pb::ProtoWriter.WriteInt32(15, writer);
                break;
            case UserArmyStateChangeType.UARMY_HELPED_INFO:
                pb::ProtoWriter.WriteInt32(14, writer);
                break;
            // Any value outside the listed members, such as an integer cast to the enum, throws
            // instead of writing a number the reader would reject.
            default:
                pb::ProtoWriter.ThrowEnumException(writer, action);
                break;
            }
            // Re-emits unknown fields captured when this object was read, so data passing through
            // is not dropped. It runs last, so those fields follow the known ones.
            pb::ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Merges a message into obj, or into a fresh instance when obj is null. ReadFieldHeader
        /// returns 0 at the end of the current sub-item or stream, which ends the loop.
        /// </summary>
        private static CityArmyChangedNotification Read(CityArmyChangedNotification obj, pb::ProtoReader reader) {
            // Declared outside the loop and copied to obj.Action only when field 2 appears, so a
            // message without field 2 leaves an existing object's action untouched.
            UserArmyStateChangeType action = default(UserArmyStateChangeType);
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                if(fieldNumber == 1) {
                    // The object is created lazily on the first field of any kind and registered
                    // with NoteObject, so the reader tracks it as the instance being built.
                    if(obj == null) {
                        obj = new CityArmyChangedNotification();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    // Passing the current delta lets the nested reader merge into it instead of
                    // replacing it. A repeated field 1 therefore combines both delta messages.
                    UserArmyDelta existing = obj.Delta;
                    pb::SubItemToken token = pb::ProtoReader.StartSubItem(reader);
                    // The recursive read is bounded by the sub-item token, so it stops at the end
                    // of the delta's length prefix rather than reading into the parent's remaining
                    // fields.
                    UserArmyDelta read = Read(existing, reader);
                    pb::ProtoReader.EndSubItem(token, reader);
                    UserArmyDelta delta;
                    // The result is assigned only when non-null, which keeps the existing delta if
                    // the nested read returns nothing.
                    if((delta = read) != null) obj.Delta = delta;
                    continue;
                } else if(fieldNumber == 2) {
                    if(obj == null) {
                        obj = new CityArmyChangedNotification();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    int value = reader.ReadInt32();
                    // Mirrors the write switch: 12 reads as UARMY_CHECKPOINT and 16 as
                    // UARMY_RALLIED_FORCES_ARRIVED. A value such as 17 throws through
                    // ThrowEnumException rather than being stored as an undefined enum value.
                    switch(value) {
                    case 0:
                        action = UserArmyStateChangeType.UARMY_INITIAL;
                        break;
                    case 12:
                        action = UserArmyStateChangeType.UARMY_CHECKPOINT;
                        break;
                    case 1:
                        action = UserArmyStateChangeType.UARMY_TROOPS_TRAINED;
                        break;
                    case 2:
                        action = UserArmyStateChangeType.UARMY_ENEMY_ATTACKS_RALLY;
                        break;
                    case 3:
                        action = UserArmyStateChangeType.UARMY_ENEMY_ATTACKS_DEFEND;
                        break;
                    case 4:
                        action = UserArmyStateChangeType.UARMY_ENEMY_ATTACKS_MULTIPLE;
                        break;
                    case 5:
                        action = UserArmyStateChangeType.UARMY_OWN_TROOPS_RETURN_HOME;
                        break;
                    case 6:
                        action = UserArmyStateChangeType.UARMY_INCOMINGS;
                        break;
                    case 7:
                        action = UserArmyStateChangeType.UARMY_OUTGOINGS;
                        break;
                    case 16:
                        action = UserArmyStateChangeType.UARMY_RALLIED_FORCES_ARRIVED;
                        break;
                    case 8:
                        action = UserArmyStateChangeType.UARMY_OWN_ATTACKS;
                        break;
                    case 9:
                        action = UserArmyStateChangeType.UARMY_RALLIES_SENT;
                        break;
                    case 10:
                        action = UserArmyStateChangeType.UARMY_TROOPS_DISMISSED;
                        break;
                    case 11:
                        action = UserArmyStateChangeType.UARMY_TROOPS_SENT;
                        break;
                    case 13:
                        action = UserArmyStateChangeType.UARMY_ESPIONAGE;
                        break;
                    case 15:
                        action = UserArmyStateChangeType.UARMY_OWN_ESPIONAGE;
                        break;
                    case 14:
                        action = UserArmyStateChangeType.UARMY_HELPED_INFO;
                        break;
                    default:
                        reader.ThrowEnumException(typeof(UserArmyStateChangeType), value);
                        break;
                    }
                    // If field 2 repeats, each occurrence overwrites the last, so the final one
                    // wins.
                    obj.Action = action;
                    continue;
                } else {
                    if(obj == null) {
                        obj = new CityArmyChangedNotification();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    // Unknown field numbers are stored on the object as extension data, and the
                    // matching Write appends them back later.
                    reader.AppendExtensionData(obj);
                }
            // An empty message with no fields still yields a new, registered object rather than
            // null, so callers always get an instance.
            if(obj == null) {
                obj = new CityArmyChangedNotification();
                pb::ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes the unit type as an optional field 1 sub-message, then the amount as field 2. The
        /// amount is an unsigned varint written on every call, including when it is 0.
        /// </summary>
        private static void Write(TrainRequest obj, pb::ProtoWriter writer) {
            if(obj.GetType() != typeof(TrainRequest))
                pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TrainRequest), obj.GetType());
            CombatUnitType unitType = obj.UnitType;
            if(unitType != null) {
                pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
                pb::SubItemToken token = pb::ProtoWriter.StartSubItem(unitType, writer);
                Write(unitType, writer);
                pb::ProtoWriter.EndSubItem(token, writer);
            }
            ulong amount = obj.Amount;
            pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
            // Varint length grows with the value. An amount of 300 takes two bytes, while 0 to 127
            // take one.
            pb::ProtoWriter.WriteUInt64(amount, writer);
            pb::ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Follows the same merge pattern as the other readers. The unit type merges into the
        /// current one, the amount is overwritten by the last field 2 seen, and any other field is
        /// kept as extension data.
        /// </summary>
        private static TrainRequest Read(TrainRequest obj, pb::ProtoReader reader) {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                if(fieldNumber == 1) {
                    if(obj == null) {
                        obj = new TrainRequest();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    // The current unit type is handed to the nested reader so a second field 1
                    // merges into it rather than discarding the first.
                    CombatUnitType existing = obj.UnitType;
                    pb::SubItemToken token = pb::ProtoReader.StartSubItem(reader);
                    CombatUnitType read = Read(existing, reader);
                    pb::ProtoReader.EndSubItem(token, reader);
                    CombatUnitType unitType;
                    if((unitType = read) != null) obj.UnitType = unitType;
                    continue;
                } else if(fieldNumber == 2) {
                    if(obj == null) {
                        obj = new TrainRequest();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    ulong amount = reader.ReadUInt64();
                    obj.Amount = amount;
                    continue;
                } else {
                    if(obj == null) {
                        obj = new TrainRequest();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                }
            if(obj == null) {
                obj = new TrainRequest();
                pb::ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes each troop as its own field 1 sub-message, the usual form of a repeated message
        /// field. A null list and an empty list both produce no field 1 at all, so a reader cannot
        /// tell them apart.
        /// </summary>
        private static void Write(MultipleTroopsRequest obj, pb::ProtoWriter writer) {
            if(obj.GetType() != typeof(MultipleTroopsRequest))
                pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MultipleTroopsRequest), obj.GetType());
            List<Troop> troops = obj.Troops;
            if(troops != null) {
                List<Troop> list = troops;
                // Entries go out in list order, and the reader below appends them in that same
                // order.
                foreach(Troop troop in list) {
                    pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
                    pb::SubItemToken token = pb::ProtoWriter.StartSubItem(troop, writer);
                    Write(troop, writer);
                    pb::ProtoWriter.EndSubItem(token, writer);
                }
            }
            pb::ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads repeated field 1 by appending to the object's current troop list. Merging into an
        /// object that already has troops adds to them rather than replacing them.
        /// </summary>
        private static MultipleTroopsRequest Read(MultipleTroopsRequest obj, pb::ProtoReader reader) {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                if(fieldNumber == 1) {
                    if(obj == null) {
                        obj = new MultipleTroopsRequest();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    // original records whether a list already existed. A new list is made only
                    // when it did not, and the property is assigned only in that case.
                    List<Troop> list = obj.Troops;
                    List<Troop> original = list;
                    if(list == null) list = new List<Troop>();
                    // The do block first consumes the entry whose header the outer loop already
                    // read. TryReadFieldHeader then takes each following header only if it carries
                    // the same field number. For three troops in a row, the block runs three times
                    // and the outer loop sees only the next different field.
                    int field = reader.FieldNumber;
                    do {
                        List<Troop> target = list;
                        pb::SubItemToken token = pb::ProtoReader.StartSubItem(reader);
                        // Each item starts from default, so every entry is a separate new Troop
                        // rather than a merge into an earlier one.
                        Troop item = Read(default(Troop), reader);
                        pb::ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while(reader.TryReadFieldHeader(field));
                    List<Troop> created;
                    // If Troops was null and two entries arrive, a new two-item list is assigned.
                    // If Troops already held two entries, that same list now holds four and no
                    // assignment happens.
                    if((created = (original == list ? null : list)) != null) obj.Troops = created;
                    continue;
                } else {
                    if(obj == null) {
                        obj = new MultipleTroopsRequest();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                }
            if(obj == null) {
                obj = new MultipleTroopsRequest();
                pb::ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes three optional sub-messages: the army state as field 1 and two timers as fields 2
        /// and 3, both encoded by the same TimerId writer. Any that is null is left out.
        /// </summary>
        private static void Write(ArmySnap obj, pb::ProtoWriter writer) {
            if(obj.GetType() != typeof(ArmySnap))
                pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ArmySnap), obj.GetType());
            UserArmyState userArmy = obj.UserArmy;
            if(userArmy != null) {
                pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
                pb::SubItemToken userArmyToken = pb::ProtoWriter.StartSubItem(userArmy, writer);
                Write(userArmy, writer);
                pb::ProtoWriter.EndSubItem(userArmyToken, writer);
            }
            TimerId trainTimer = obj.TrainTimer;
            if(trainTimer != null) {
                pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.String, writer);
                pb::SubItemToken trainTimerToken = pb::ProtoWriter.StartSubItem(trainTimer, writer);
                Write(trainTimer, writer);
                pb::ProtoWriter.EndSubItem(trainTimerToken, writer);
            }
            TimerId beastsTrainTimer = obj.BeastsTrainTimer;
            if(beastsTrainTimer != null) {
                pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.String, writer);
                pb::SubItemToken beastsTrainTimerToken = pb::ProtoWriter.StartSubItem(beastsTrainTimer, writer);
                Write(beastsTrainTimer, writer);
                pb::ProtoWriter.EndSubItem(beastsTrainTimerToken, writer);
            }
            pb::ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Each of the three fields merges into the object's current value. Two field 2 entries in
        /// one stream therefore combine into one TimerId rather than the second replacing the
        /// first.
        /// </summary>
        private static ArmySnap Read(ArmySnap obj, pb::ProtoReader reader) {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                if(fieldNumber == 1) {
                    if(obj == null) {
                        obj = new ArmySnap();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    UserArmyState existingArmy = obj.UserArmy;
                    pb::SubItemToken armyToken = pb::ProtoReader.StartSubItem(reader);
                    UserArmyState readArmy = Read(existingArmy, reader);
                    pb::ProtoReader.EndSubItem(armyToken, reader);
                    UserArmyState userArmy;
                    if((userArmy = readArmy) != null) obj.UserArmy = userArmy;
                    continue;
                } else if(fieldNumber == 2) {
                    if(obj == null) {
                        obj = new ArmySnap();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    TimerId existingTrainTimer = obj.TrainTimer;
                    pb::SubItemToken trainTimerToken = pb::ProtoReader.StartSubItem(reader);
                    TimerId readTrainTimer = Read(existingTrainTimer, reader);
                    pb::ProtoReader.EndSubItem(trainTimerToken, reader);
                    TimerId trainTimer;
                    if((trainTimer = readTrainTimer) != null) obj.TrainTimer = trainTimer;
                    continue;
                } else if(fieldNumber == 3) {
                    if(obj == null) {
                        obj = new ArmySnap();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    // The beasts timer shares the TimerId reader with the train timer, so only the
                    // field number, 3 versus 2, tells them apart on the wire.
                    TimerId existingBeastsTimer = obj.BeastsTrainTimer;
                    pb::SubItemToken beastsTimerToken = pb::ProtoReader.StartSubItem(reader);
                    TimerId readBeastsTimer = Read(existingBeastsTimer, reader);
                    pb::ProtoReader.EndSubItem(beastsTimerToken, reader);
                    TimerId beastsTrainTimer;
                    if((beastsTrainTimer = readBeastsTimer) != null) obj.BeastsTrainTimer = beastsTrainTimer;
                    continue;
                } else {
                    if(obj == null) {
                        obj = new ArmySnap();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                }
            if(obj == null) {
                obj = new ArmySnap();
                pb::ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes the weight per unit as field 1 before the optional unit type as field 2, keeping
        /// ascending field order. The weight is always written, so a weight of 0 still appears on
        /// the wire as an explicit field.
        /// </summary>
        private static void Write(CombatUnitKindWeight obj, pb::ProtoWriter writer) {
            if(obj.GetType() != typeof(CombatUnitKindWeight))
                pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CombatUnitKindWeight), obj.GetType());
            ulong weightPerUnit = obj.WeightPerUnit;
            pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteUInt64(weightPerUnit, writer);
            CombatUnitType unitType = obj.UnitType;
            if(unitType != null) {
                pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.String, writer);
                pb::SubItemToken token = pb::ProtoWriter.StartSubItem(unitType, writer);
                Write(unitType, writer);
                pb::ProtoWriter.EndSubItem(token, writer);
            }
            pb::ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// A weight read from field 1 always overwrites the current value, even when it is 0,
        /// because the read assigns whatever varint arrives.
        /// </summary>
        private static CombatUnitKindWeight Read(CombatUnitKindWeight obj, pb::ProtoReader reader) {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                if(fieldNumber == 1) {
                    if(obj == null) {
                        obj = new CombatUnitKindWeight();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    ulong weightPerUnit = reader.ReadUInt64();
                    obj.WeightPerUnit = weightPerUnit;
                    continue;
                } else if(fieldNumber == 2) {
                    if(obj == null) {
                        obj = new CombatUnitKindWeight();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    CombatUnitType existing = obj.UnitType;
                    pb::SubItemToken token = pb::ProtoReader.StartSubItem(reader);
                    CombatUnitType read = Read(existing, reader);
                    pb::ProtoReader.EndSubItem(token, reader);
                    CombatUnitType unitType;
                    if((unitType = read) != null) obj.UnitType = unitType;
                    continue;
                } else {
                    if(obj == null) {
                        obj = new CombatUnitKindWeight();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                }
            if(obj == null) {
                obj = new CombatUnitKindWeight();
                pb::ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Uses the same repeated-field layout as the troop request: one field 1 sub-message per
        /// entry in the List property, and none for a null or empty list.
        /// </summary>
        private static void Write(CombatUnitWeightsList obj, pb::ProtoWriter writer) {
            if(obj.GetType() != typeof(CombatUnitWeightsList))
                pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CombatUnitWeightsList), obj.GetType());
            List<CombatUnitKindWeight> weights = obj.List;
            if(weights != null) {
                List<CombatUnitKindWeight> list = weights;
                foreach(CombatUnitKindWeight weight in list) {
                    pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
                    pb::SubItemToken token = pb::ProtoWriter.StartSubItem(weight, writer);
                    Write(weight, writer);
                    pb::ProtoWriter.EndSubItem(token, writer);
                }
            }
            pb::ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Appends each weight entry to the existing List, or to a new list if there is none.
        /// Consecutive field 1 headers are consumed inside the do loop, just as in the troop
        /// reader.
        /// </summary>
        private static CombatUnitWeightsList Read(CombatUnitWeightsList obj, pb::ProtoReader reader) {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                if(fieldNumber == 1) {
                    if(obj == null) {
                        obj = new CombatUnitWeightsList();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    List<CombatUnitKindWeight> list = obj.List;
                    List<CombatUnitKindWeight> original = list;
                    if(list == null) list = new List<CombatUnitKindWeight>();
                    int field = reader.FieldNumber;
                    do {
                        List<CombatUnitKindWeight> target = list;
                        pb::SubItemToken token = pb::ProtoReader.StartSubItem(reader);
                        // Starting each entry from default keeps two weights for the same unit
                        // type as separate list items instead of merging them.
                        CombatUnitKindWeight item = Read(default(CombatUnitKindWeight), reader);
                        pb::ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while(reader.TryReadFieldHeader(field));
                    List<CombatUnitKindWeight> created;
                    if((created = (original == list ? null : list)) != null) obj.List = created;
                    continue;
                } else {
                    if(obj == null) {
                        obj = new CombatUnitWeightsList();
                        pb::ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                }
            if(obj == null) {
                obj = new CombatUnitWeightsList();
                pb::ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes a unit kind as a field 1 varint with values 1 to 7 in case order; for example,
        /// CUNIT_ARCHERY becomes 4. Any value not listed throws. Unlike the message writers, it has
        /// no subtype check or extension data, because it writes a single enum value.
        /// </summary>
        private static void Write(CombatUnitKind kind, pb::ProtoWriter writer) {
            pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
            switch(kind) {
            case CombatUnitKind.CUNIT_INFANTRY:
                pb::ProtoWriter.WriteInt32(1, writer);
                break;
            case CombatUnitKind.CUNIT_CAVALRY:
                pb::ProtoWriter.WriteInt32(2, writer);
                break;
            case CombatUnitKind.CUNIT_SIEGE:
                pb::ProtoWriter.WriteInt32(3, writer);
                break;
            case CombatUnitKind.CUNIT_ARCHERY:
                pb::ProtoWriter.WriteInt32(4, writer);
                break;
            case CombatUnitKind.CUNIT_WAR_MACHINE:
                pb::ProtoWriter.WriteInt32(5, writer);
                break;
            case CombatUnitKind.CUNIT_SPY:
                pb::ProtoWriter.WriteInt32(6, writer);
                break;
            case CombatUnitKind.CUNIT_PARTS:
                pb::ProtoWriter.WriteInt32(7, writer);
                break;
            default:
                pb::ProtoWriter.ThrowEnumException(writer, kind);
                break;
            }
        }
    }
}
