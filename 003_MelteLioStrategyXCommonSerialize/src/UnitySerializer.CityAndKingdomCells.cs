/*
 * Converts four game data types to and from the protobuf wire format, one static Write and one
 * static Read method per type, all working on a shared ProtoWriter or ProtoReader. Write emits the
 * known fields in ascending field-number order. A nested object is framed between StartSubItem and
 * EndSubItem and handed to the Write overload for its type. Read loops over field headers in
 * whatever order they arrive. It creates the target object the first time it needs one and routes
 * any field number it does not handle into the object's extension data. Write then appends that
 * data again, so unknown fields survive a round trip.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.Serializer
{
public sealed partial class UnitySerializer : global::ProtoBuf.Meta.TypeModel
{

    /// <summary>
    /// Handles a notification that has no known fields, so every field in the stream goes to
    /// extension data. An existing instance is filled in place; when null is passed, a new one is
    /// created, so the result is never null.
    /// </summary>
    private static MelteLio.StrategyX.Common.Api.CalendarStateUpdatedNotification Read(MelteLio.StrategyX.Common.Api.CalendarStateUpdatedNotification instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 once the current message or length-limited sub-item is
        // exhausted, which is the only way this loop ends normally.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // The object is created lazily on the first field and then registered with the reader
            // through NoteObject, which the library uses for object-reference tracking. Doing this
            // before storing anything lets later references resolve to this same instance.
            if (instance == null)
            {
                MelteLio.StrategyX.Common.Api.CalendarStateUpdatedNotification calendarStateUpdatedNotification = new MelteLio.StrategyX.Common.Api.CalendarStateUpdatedNotification();
                global::ProtoBuf.ProtoReader.NoteObject(calendarStateUpdatedNotification, source);
                instance = calendarStateUpdatedNotification;
            }
            // Stores the field just read, header and payload, on the instance so that a later
            // Write can emit it again unchanged; without this call the reader would be left
            // mid-field.
            source.AppendExtensionData(instance);
        }
        // An empty message never enters the loop body, so this creates the instance here; callers
        // therefore always get a usable object, even from zero bytes.
        if (instance == null)
        {
            MelteLio.StrategyX.Common.Api.CalendarStateUpdatedNotification calendarStateUpdatedNotification2 = new MelteLio.StrategyX.Common.Api.CalendarStateUpdatedNotification();
            global::ProtoBuf.ProtoReader.NoteObject(calendarStateUpdatedNotification2, source);
            instance = calendarStateUpdatedNotification2;
        }
        return instance;
    }

    /// <summary>
    /// Serializes a city cell as up to three fields: 1 is the building sub-message, 2 is the state
    /// enum, and 3 is the timer sub-message. Any unknown fields captured on read follow them.
    /// </summary>
    private static void Write(MelteLio.StrategyX.Common.Api.CityCell instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact CityCell type is accepted. A subclass would carry members this method
        // cannot write, so it fails with an exception instead of silently losing them.
        if ((object)instance.GetType() != (object)typeof(MelteLio.StrategyX.Common.Api.CityCell))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.CityCell), instance.GetType());
        }
        MelteLio.StrategyX.Common.Api.BuildingWithLevel building = instance.Building;
        // A null building writes nothing at all for field 1, and reading such a message leaves the
        // target's Building untouched.
        if (building != null)
        {
            // WireType.String marks a length-prefixed payload. StartSubItem reserves the length,
            // the nested Write fills the body, and EndSubItem patches in the final length, so the
            // token must be ended on this same writer and in nesting order.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(building, dest);
            Write(building, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        MelteLio.StrategyX.Common.Api.BuildingCellState state = instance.State;
        // State has no null or default check and is always written, even when it maps to 0. A
        // reader therefore always sees field 2 for a CityCell written here.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        // Each named state maps to a fixed wire number: eBlockLocationU is 0, eBlockLocationD is
        // 1, eBlockLocationM is 2, eForbidden is 3 and eBuilding is 4. Read uses the reverse
        // table, so both tables must change together. Wire numbers do not depend on the enum's own
        // underlying values.
        switch (state)
        {
        case MelteLio.StrategyX.Common.Api.BuildingCellState.eBlockLocationU:
            global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
            break;
        case MelteLio.StrategyX.Common.Api.BuildingCellState.eBlockLocationD:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            break;
        case MelteLio.StrategyX.Common.Api.BuildingCellState.eBlockLocationM:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            break;
        case MelteLio.StrategyX.Common.Api.BuildingCellState.eForbidden:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
            break;
        case MelteLio.StrategyX.Common.Api.BuildingCellState.eBuilding:
            global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
            break;
        // Any state value outside the five named members, such as a cast integer, stops
        // serialization here and is never written as a raw number.
        default:
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, state);
            break;
        }
        // The timer follows the same null-means-absent rule as the building: no field 3 is written
        // when TimerId is null.
        MelteLio.StrategyX.Common.Api.TimerId timerId = instance.TimerId;
        if (timerId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(timerId, dest);
            Write(timerId, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
        }
        // Appends unknown fields that an earlier Read stored on this instance, so data from a
        // newer schema passes through even though it is not understood.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merges a serialized city cell into the given instance, or into a new one if it is null. Only
    /// fields present in the stream are assigned, so absent fields keep whatever value the instance
    /// already held.
    /// </summary>
    private static MelteLio.StrategyX.Common.Api.CityCell Read(MelteLio.StrategyX.Common.Api.CityCell instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Field numbers 1 to 3 are consumed by the cases below and each ends in continue. Any
            // other number falls out of the switch into the extension-data path.
            switch (num)
            {
                case 1:
                {
                    // Each case repeats the same lazy creation because any field may be the first
                    // one in the stream; the creation has to happen before the instance's property
                    // is read or set.
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CityCell cityCell = new MelteLio.StrategyX.Common.Api.CityCell();
                        global::ProtoBuf.ProtoReader.NoteObject(cityCell, source);
                        instance = cityCell;
                    }
                    // The current Building is handed to the nested Read so that a repeated field 1
                    // merges into the existing object instead of replacing it.
                    MelteLio.StrategyX.Common.Api.BuildingWithLevel building = instance.Building;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes. The nested Read's loop stops at the limit, and EndSubItem checks that
                    // the sub-message was fully consumed and restores the outer limit.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    MelteLio.StrategyX.Common.Api.BuildingWithLevel buildingWithLevel = Read(building, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    MelteLio.StrategyX.Common.Api.BuildingWithLevel buildingWithLevel2 = buildingWithLevel;
                    // The result is assigned only when non-null, so a null from the nested Read
                    // never overwrites an existing Building.
                    if (buildingWithLevel2 != null)
                    {
                        instance.Building = buildingWithLevel2;
                        continue;
                    }
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CityCell cityCell2 = new MelteLio.StrategyX.Common.Api.CityCell();
                        global::ProtoBuf.ProtoReader.NoteObject(cityCell2, source);
                        instance = cityCell2;
                    }
                    // The raw integer is translated through the table that mirrors Write. For
                    // example, wire value 3 becomes eForbidden and 4 becomes eBuilding.
                    int num2 = source.ReadInt32();
                    MelteLio.StrategyX.Common.Api.BuildingCellState state;
                    switch (num2)
                    {
                        case 0:
                            state = MelteLio.StrategyX.Common.Api.BuildingCellState.eBlockLocationU;
                            break;
                        case 1:
                            state = MelteLio.StrategyX.Common.Api.BuildingCellState.eBlockLocationD;
                            break;
                        case 2:
                            state = MelteLio.StrategyX.Common.Api.BuildingCellState.eBlockLocationM;
                            break;
                        case 3:
                            state = MelteLio.StrategyX.Common.Api.BuildingCellState.eForbidden;
                            break;
                        case 4:
                            state = MelteLio.StrategyX.Common.Api.BuildingCellState.eBuilding;
                            break;
                        // A wire value outside 0 to 4, such as 7, raises an enum exception. The
                        // assignment after that call only satisfies definite assignment and has no
                        // effect at runtime.
                        default:
                            source.ThrowEnumException(typeof(MelteLio.StrategyX.Common.Api.BuildingCellState), num2);
                            state = default(MelteLio.StrategyX.Common.Api.BuildingCellState);
                            break;
                    }
                    instance.State = state;
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CityCell cityCell3 = new MelteLio.StrategyX.Common.Api.CityCell();
                        global::ProtoBuf.ProtoReader.NoteObject(cityCell3, source);
                        instance = cityCell3;
                    }
                    // Mirrors the building case for field 3: the existing TimerId is merged into
                    // and is replaced only by a non-null result.
                    MelteLio.StrategyX.Common.Api.TimerId timerId = instance.TimerId;
                    global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    MelteLio.StrategyX.Common.Api.TimerId timerId2 = Read(timerId, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                    MelteLio.StrategyX.Common.Api.TimerId timerId3 = timerId2;
                    if (timerId3 != null)
                    {
                        instance.TimerId = timerId3;
                        continue;
                    }
                    continue;
                }
            }
            // Reached for every field number not handled above. The instance still has to exist so
            // the extension data has somewhere to live.
            if (instance == null)
            {
                MelteLio.StrategyX.Common.Api.CityCell cityCell4 = new MelteLio.StrategyX.Common.Api.CityCell();
                global::ProtoBuf.ProtoReader.NoteObject(cityCell4, source);
                instance = cityCell4;
            }
            source.AppendExtensionData(instance);
        }
        // Covers a message with no fields at all, giving a fresh instance instead of null.
        if (instance == null)
        {
            MelteLio.StrategyX.Common.Api.CityCell cityCell5 = new MelteLio.StrategyX.Common.Api.CityCell();
            global::ProtoBuf.ProtoReader.NoteObject(cityCell5, source);
            instance = cityCell5;
        }
        return instance;
    }

    /// <summary>
    /// Writes a unit type as two fields that are both always present: 1 is the kind enum and 2 is
    /// the tier integer, followed by any stored unknown fields.
    /// </summary>
    private static void Write(MelteLio.StrategyX.Common.Api.CombatUnitTypeWithTier instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Exact-type check as in the other writers: subclasses are rejected instead of being
        // truncated to this type's fields.
        if ((object)instance.GetType() != (object)typeof(MelteLio.StrategyX.Common.Api.CombatUnitTypeWithTier))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.CombatUnitTypeWithTier), instance.GetType());
        }
        MelteLio.StrategyX.Common.Api.CombatUnitKind kind = instance.Kind;
        // Kind is always written and is numbered from 1 on the wire: eMaceman is 1 up through
        // eBow, which is 7. No member maps to 0, so a reader never accepts 0 for this field.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (kind)
        {
        case MelteLio.StrategyX.Common.Api.CombatUnitKind.eMaceman:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            break;
        case MelteLio.StrategyX.Common.Api.CombatUnitKind.eSwordsman:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            break;
        case MelteLio.StrategyX.Common.Api.CombatUnitKind.eArcherman:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
            break;
        case MelteLio.StrategyX.Common.Api.CombatUnitKind.eLightCav:
            global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
            break;
        case MelteLio.StrategyX.Common.Api.CombatUnitKind.eHeavyCav:
            global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
            break;
        case MelteLio.StrategyX.Common.Api.CombatUnitKind.eSiege:
            global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
            break;
        case MelteLio.StrategyX.Common.Api.CombatUnitKind.eBow:
            global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
            break;
        // A kind outside the seven named members aborts serialization instead of writing an
        // unmapped number.
        default:
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, kind);
            break;
        }
        // Tier is written without a zero check, so 0 still costs two bytes. As a varint, a tier of
        // 3 takes a single payload byte, while a negative tier such as -1 is sign-extended to ten
        // bytes.
        int tier = instance.Tier;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tier, dest);
        // Extension data comes last, after the known fields, just as in the other writers.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merges a unit type into the given or a newly created instance. Kind and Tier are set only if
    /// their fields appear, so missing fields leave prior values unchanged.
    /// </summary>
    private static MelteLio.StrategyX.Common.Api.CombatUnitTypeWithTier Read(MelteLio.StrategyX.Common.Api.CombatUnitTypeWithTier instance, global::ProtoBuf.ProtoReader source)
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
                        MelteLio.StrategyX.Common.Api.CombatUnitTypeWithTier combatUnitTypeWithTier = new MelteLio.StrategyX.Common.Api.CombatUnitTypeWithTier();
                        global::ProtoBuf.ProtoReader.NoteObject(combatUnitTypeWithTier, source);
                        instance = combatUnitTypeWithTier;
                    }
                    // Reverse of the write table. For example, wire 5 becomes eHeavyCav and wire 7
                    // becomes eBow. Wire 0 or 8 reaches the default branch.
                    int num2 = source.ReadInt32();
                    MelteLio.StrategyX.Common.Api.CombatUnitKind kind;
                    switch (num2)
                    {
                        case 1:
                            kind = MelteLio.StrategyX.Common.Api.CombatUnitKind.eMaceman;
                            break;
                        case 2:
                            kind = MelteLio.StrategyX.Common.Api.CombatUnitKind.eSwordsman;
                            break;
                        case 3:
                            kind = MelteLio.StrategyX.Common.Api.CombatUnitKind.eArcherman;
                            break;
                        case 4:
                            kind = MelteLio.StrategyX.Common.Api.CombatUnitKind.eLightCav;
                            break;
                        case 5:
                            kind = MelteLio.StrategyX.Common.Api.CombatUnitKind.eHeavyCav;
                            break;
                        case 6:
                            kind = MelteLio.StrategyX.Common.Api.CombatUnitKind.eSiege;
                            break;
                        case 7:
                            kind = MelteLio.StrategyX.Common.Api.CombatUnitKind.eBow;
                            break;
                        default:
                            // Throws for any unmapped number. The default assignment below it
                            // exists only so the compiler sees kind as assigned.
                            source.ThrowEnumException(typeof(MelteLio.StrategyX.Common.Api.CombatUnitKind), num2);
                            kind = default(MelteLio.StrategyX.Common.Api.CombatUnitKind);
                            break;
                    }
                    instance.Kind = kind;
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CombatUnitTypeWithTier combatUnitTypeWithTier2 = new MelteLio.StrategyX.Common.Api.CombatUnitTypeWithTier();
                        global::ProtoBuf.ProtoReader.NoteObject(combatUnitTypeWithTier2, source);
                        instance = combatUnitTypeWithTier2;
                    }
                    // Tier is taken as-is with no range check, so any int32 on the wire, including
                    // a negative one, ends up in the property.
                    int num3 = source.ReadInt32();
                    instance.Tier = num3;
                    continue;
                }
            }
            // Field numbers other than 1 and 2 are kept as extension data on the instance.
            if (instance == null)
            {
                MelteLio.StrategyX.Common.Api.CombatUnitTypeWithTier combatUnitTypeWithTier3 = new MelteLio.StrategyX.Common.Api.CombatUnitTypeWithTier();
                global::ProtoBuf.ProtoReader.NoteObject(combatUnitTypeWithTier3, source);
                instance = combatUnitTypeWithTier3;
            }
            source.AppendExtensionData(instance);
        }
        // Zero-length input still produces a new instance.
        if (instance == null)
        {
            MelteLio.StrategyX.Common.Api.CombatUnitTypeWithTier combatUnitTypeWithTier4 = new MelteLio.StrategyX.Common.Api.CombatUnitTypeWithTier();
            global::ProtoBuf.ProtoReader.NoteObject(combatUnitTypeWithTier4, source);
            instance = combatUnitTypeWithTier4;
        }
        return instance;
    }

    /// <summary>
    /// Serializes a compressed map-cell object. ObjectType is always emitted, while every other
    /// field is emitted only when it differs from its default: 0, false, null, or an empty string.
    /// Field numbers 5 and 10 to 12 are never written here.
    /// </summary>
    private static void Write(MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is serialized; a subclass instance throws before any bytes are
        // written.
        if ((object)instance.GetType() != (object)typeof(MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject), instance.GetType());
        }
        // Field 1 is unconditional, so even an object with ObjectType 0 and every other field at
        // its default still produces a non-empty message.
        int objectType = instance.ObjectType;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(objectType, dest);
        // Zero is treated as absent. An ObjectLevel of 0 writes nothing, and reading that message
        // into an existing instance keeps its old ObjectLevel instead of resetting it to 0.
        int objectLevel = instance.ObjectLevel;
        if (objectLevel != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(objectLevel, dest);
        }
        int monsterKindId = instance.MonsterKindId;
        if (monsterKindId != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(monsterKindId, dest);
        }
        int generatorKind = instance.GeneratorKind;
        if (generatorKind != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(generatorKind, dest);
        }
        // Health is an unsigned 64-bit varint under field 6, and 0 is skipped. Field 5 sits unused
        // between GeneratorKind and this field.
        ulong monsterHealth = instance.MonsterHealth;
        if (monsterHealth != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(monsterHealth, dest);
        }
        // Both null and the empty string are omitted, so the two cannot be told apart after a
        // round trip. Either way, the reader leaves CityName as it was.
        string cityName = instance.CityName;
        if (cityName != null && !(cityName == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(cityName, dest);
        }
        int cityAllianceId = instance.CityAllianceId;
        if (cityAllianceId != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(cityAllianceId, dest);
        }
        // A non-null march id goes out as a length-prefixed sub-message under field 9 and is
        // written by the MarchId overload.
        MelteLio.StrategyX.Common.Api.MarchId marchId = instance.MarchId;
        if (marchId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(marchId, dest);
            Write(marchId, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // The numbering jumps from 9 to 13. Incoming fields 10 to 12 are not handled by Read and
        // end up as extension data.
        int marchAllianceId = instance.MarchAllianceId;
        if (marchAllianceId != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(marchAllianceId, dest);
        }
        // Booleans are written only when true. A false value produces no field 14 and cannot clear
        // a true value already held by a target instance during a merge read.
        bool shouldShowCityShield = instance.ShouldShowCityShield;
        if (shouldShowCityShield)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(shouldShowCityShield, dest);
        }
        // Field 15 holds the last-attack record as a sub-message and is skipped when null.
        MelteLio.StrategyX.Common.Api.LastAttackData lastAttackData = instance.LastAttackData;
        if (lastAttackData != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(lastAttackData, dest);
            Write(lastAttackData, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
        }
        // Field 16 is the alliance hall id sub-message. Fields 17 and 18 after it are plain
        // integers that are also skipped when 0.
        MelteLio.StrategyX.Common.Api.AllianceHallId allianceHallId = instance.AllianceHallId;
        if (allianceHallId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(allianceHallId, dest);
            Write(allianceHallId, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
        }
        int allianceHallConqueror = instance.AllianceHallConqueror;
        if (allianceHallConqueror != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(allianceHallConqueror, dest);
        }
        int allianceHallBonusKind = instance.AllianceHallBonusKind;
        if (allianceHallBonusKind != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(allianceHallBonusKind, dest);
        }
        // Field 19 follows the same true-only rule as field 14.
        bool isMyNpc = instance.IsMyNpc;
        if (isMyNpc)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(isMyNpc, dest);
        }
        // Ruins and satellite data, fields 20 and 21, are each framed as their own length-prefixed
        // sub-message and are omitted when null.
        MelteLio.StrategyX.Common.Api.CompressedRuinsData ruinsData = instance.RuinsData;
        if (ruinsData != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(ruinsData, dest);
            Write(ruinsData, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
        }
        MelteLio.StrategyX.Common.Api.CompressedSatelliteData satelliteData = instance.SatelliteData;
        if (satelliteData != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem(satelliteData, dest);
            Write(satelliteData, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token5, dest);
        }
        // The owner id is the last known field, 22, and is written through the UserId overload.
        MelteLio.StrategyX.Common.Api.UserId cityOwnerId = instance.CityOwnerId;
        if (cityOwnerId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoWriter.StartSubItem(cityOwnerId, dest);
            Write(cityOwnerId, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token6, dest);
        }
        // Unknown fields captured by an earlier Read are appended after field 22, regardless of
        // their own numbers.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merges a compressed cell object into the given or a new instance. Each handled field number
    /// sets one property, nested messages merge into the existing value, and unhandled numbers
    /// become extension data.
    /// </summary>
    private static MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject Read(MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // Because dispatch is by field number, field order in the stream does not matter. A field
        // that appears twice overwrites the earlier value for scalars and merges again for
        // sub-messages.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject, source);
                        instance = compressedKingdomCellObject;
                    }
                    // ObjectType is assigned directly from the varint, with no validation of its
                    // range.
                    int num2 = source.ReadInt32();
                    instance.ObjectType = num2;
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject2 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject2, source);
                        instance = compressedKingdomCellObject2;
                    }
                    int num3 = source.ReadInt32();
                    instance.ObjectLevel = num3;
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject3 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject3, source);
                        instance = compressedKingdomCellObject3;
                    }
                    int num4 = source.ReadInt32();
                    instance.MonsterKindId = num4;
                    continue;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject4 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject4, source);
                        instance = compressedKingdomCellObject4;
                    }
                    int num5 = source.ReadInt32();
                    instance.GeneratorKind = num5;
                    continue;
                }
                case 6:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject5 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject5, source);
                        instance = compressedKingdomCellObject5;
                    }
                    // Read as an unsigned 64-bit varint to match WriteUInt64 in the writer;
                    // reading it as a signed type would misinterpret values above long.MaxValue.
                    ulong monsterHealth = source.ReadUInt64();
                    instance.MonsterHealth = monsterHealth;
                    continue;
                }
                case 7:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject6 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject6, source);
                        instance = compressedKingdomCellObject6;
                    }
                    // The name is assigned only when the reader returns a non-null string, so a
                    // null string never replaces the current CityName.
                    string text = source.ReadString();
                    if (text != null)
                    {
                        instance.CityName = text;
                        continue;
                    }
                    continue;
                }
                case 8:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject7 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject7, source);
                        instance = compressedKingdomCellObject7;
                    }
                    int num6 = source.ReadInt32();
                    instance.CityAllianceId = num6;
                    continue;
                }
                case 9:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject8 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject8, source);
                        instance = compressedKingdomCellObject8;
                    }
                    // The existing MarchId is passed in so that the nested Read can merge into it,
                    // and it is replaced only by a non-null result.
                    MelteLio.StrategyX.Common.Api.MarchId marchId = instance.MarchId;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    MelteLio.StrategyX.Common.Api.MarchId marchId2 = Read(marchId, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    MelteLio.StrategyX.Common.Api.MarchId marchId3 = marchId2;
                    if (marchId3 != null)
                    {
                        instance.MarchId = marchId3;
                        continue;
                    }
                    continue;
                }
                case 13:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject9 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject9, source);
                        instance = compressedKingdomCellObject9;
                    }
                    // Field 13 has no neighbours 10 to 12 in this switch, so those numbers go
                    // through the fall-through path below.
                    int num7 = source.ReadInt32();
                    instance.MarchAllianceId = num7;
                    continue;
                }
                case 14:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject10 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject10, source);
                        instance = compressedKingdomCellObject10;
                    }
                    // The boolean is assigned as read, so an explicit false on the wire does clear
                    // the flag, unlike the writer, which never emits false.
                    bool shouldShowCityShield = source.ReadBoolean();
                    instance.ShouldShowCityShield = shouldShowCityShield;
                    continue;
                }
                case 15:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject11 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject11, source);
                        instance = compressedKingdomCellObject11;
                    }
                    // Fields 15, 16, 20, 21 and 22 all share the sub-message pattern: pass the
                    // current value, bound the reader with StartSubItem, read, close with
                    // EndSubItem, and assign only a non-null result.
                    MelteLio.StrategyX.Common.Api.LastAttackData lastAttackData = instance.LastAttackData;
                    global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    MelteLio.StrategyX.Common.Api.LastAttackData lastAttackData2 = Read(lastAttackData, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                    MelteLio.StrategyX.Common.Api.LastAttackData lastAttackData3 = lastAttackData2;
                    if (lastAttackData3 != null)
                    {
                        instance.LastAttackData = lastAttackData3;
                        continue;
                    }
                    continue;
                }
                case 16:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject12 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject12, source);
                        instance = compressedKingdomCellObject12;
                    }
                    MelteLio.StrategyX.Common.Api.AllianceHallId allianceHallId = instance.AllianceHallId;
                    global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    MelteLio.StrategyX.Common.Api.AllianceHallId allianceHallId2 = Read(allianceHallId, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
                    MelteLio.StrategyX.Common.Api.AllianceHallId allianceHallId3 = allianceHallId2;
                    if (allianceHallId3 != null)
                    {
                        instance.AllianceHallId = allianceHallId3;
                        continue;
                    }
                    continue;
                }
                case 17:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject13 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject13, source);
                        instance = compressedKingdomCellObject13;
                    }
                    // Fields 17 and 18 are plain int32 varints stored without checks.
                    int num8 = source.ReadInt32();
                    instance.AllianceHallConqueror = num8;
                    continue;
                }
                case 18:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject14 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject14, source);
                        instance = compressedKingdomCellObject14;
                    }
                    int num9 = source.ReadInt32();
                    instance.AllianceHallBonusKind = num9;
                    continue;
                }
                case 19:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject15 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject15, source);
                        instance = compressedKingdomCellObject15;
                    }
                    // Field 19 follows the same assign-as-read rule as field 14.
                    bool isMyNpc = source.ReadBoolean();
                    instance.IsMyNpc = isMyNpc;
                    continue;
                }
                case 20:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject16 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject16, source);
                        instance = compressedKingdomCellObject16;
                    }
                    MelteLio.StrategyX.Common.Api.CompressedRuinsData compressedRuinsData = instance.RuinsData;
                    global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    MelteLio.StrategyX.Common.Api.CompressedRuinsData compressedRuinsData2 = Read(compressedRuinsData, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token4, source);
                    MelteLio.StrategyX.Common.Api.CompressedRuinsData compressedRuinsData3 = compressedRuinsData2;
                    if (compressedRuinsData3 != null)
                    {
                        instance.RuinsData = compressedRuinsData3;
                        continue;
                    }
                    continue;
                }
                case 21:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject17 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject17, source);
                        instance = compressedKingdomCellObject17;
                    }
                    MelteLio.StrategyX.Common.Api.CompressedSatelliteData compressedSatelliteData = instance.SatelliteData;
                    global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    MelteLio.StrategyX.Common.Api.CompressedSatelliteData compressedSatelliteData2 = Read(compressedSatelliteData, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token5, source);
                    MelteLio.StrategyX.Common.Api.CompressedSatelliteData compressedSatelliteData3 = compressedSatelliteData2;
                    if (compressedSatelliteData3 != null)
                    {
                        instance.SatelliteData = compressedSatelliteData3;
                        continue;
                    }
                    continue;
                }
                case 22:
                {
                    if (instance == null)
                    {
                        MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject18 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                        global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject18, source);
                        instance = compressedKingdomCellObject18;
                    }
                    // The last nested field, the owner id, merges into any existing UserId on the
                    // instance.
                    MelteLio.StrategyX.Common.Api.UserId cityOwnerId = instance.CityOwnerId;
                    global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    MelteLio.StrategyX.Common.Api.UserId userId = Read(cityOwnerId, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token6, source);
                    MelteLio.StrategyX.Common.Api.UserId userId2 = userId;
                    if (userId2 != null)
                    {
                        instance.CityOwnerId = userId2;
                        continue;
                    }
                    continue;
                }
            }
            // Catches numbers 5, 10, 11 and 12, anything above 22, and zero-less gaps such as
            // those. The raw field is saved on the instance so that Write reproduces it.
            if (instance == null)
            {
                MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject19 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
                global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject19, source);
                instance = compressedKingdomCellObject19;
            }
            source.AppendExtensionData(instance);
        }
        // An empty payload yields a freshly created object whose properties all have their
        // constructor defaults.
        if (instance == null)
        {
            MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject compressedKingdomCellObject20 = new MelteLio.StrategyX.Common.Api.CompressedKingdomCellObject();
            global::ProtoBuf.ProtoReader.NoteObject(compressedKingdomCellObject20, source);
            instance = compressedKingdomCellObject20;
        }
        return instance;
    }

}
}
