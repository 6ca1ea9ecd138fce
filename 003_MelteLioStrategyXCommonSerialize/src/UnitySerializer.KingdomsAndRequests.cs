/*
 * Converts a set of game API message objects to and from the protobuf wire format using
 * protobuf-net's ProtoReader and ProtoWriter. Each Write rejects subclasses and emits the known
 * fields in ascending field-number order. Nested messages go out as length-prefixed sub-items
 * through the Write overload for the field's type, and stored unknown fields are written last.
 * Each Read loops over field headers and creates its object lazily on the first field. It merges
 * nested messages into values already present, appends repeated entries to existing lists and
 * keeps unrecognised fields as extension data. Enum fields are mapped member by member to fixed
 * wire integers, and any other value throws.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
namespace MelteLio.StrategyX.Common.Serializer {
  public sealed partial class UnitySerializer : TypeModel {
    /// <summary>
    /// Builds or fills a KingdomInfoCropped from the current message. A non-null instance is
    /// updated in place, so fields absent from the payload keep their old values, and null yields a
    /// new object. Fields are handled in whatever order they arrive, and a field that appears twice
    /// is applied twice.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.KingdomInfoCropped Read(global::MelteLio.StrategyX.Common.Api.KingdomInfoCropped instance, ProtoReader source) {
      int num;
      // ReadFieldHeader returns zero once the current sub-item or the stream is used up, which
      // ends the loop.
      while ((num = source.ReadFieldHeader()) > 0)
        switch (num) {
          case 1: {
            // The object is created only when the first field arrives and is registered with the
            // reader through NoteObject before any of its fields are read. The same guard is
            // repeated in every case so that whichever field comes first creates it.
            if (instance == null) {
              var op = new global::MelteLio.StrategyX.Common.Api.KingdomInfoCropped();
              ProtoReader.NoteObject(op, source);
              instance = op;
            }
            // Field 1 is a varint int32. num is reused as a temporary because the while condition
            // overwrites it before the next switch.
            num = source.ReadInt32();
            instance.KingdomId = num;
            continue;
          }
          case 2: {
            if (instance == null) {
              var op = new global::MelteLio.StrategyX.Common.Api.KingdomInfoCropped();
              ProtoReader.NoteObject(op, source);
              instance = op;
            }
            // Passing the current TopAlliance to the nested Read merges the incoming fields into
            // it instead of replacing it, so a second occurrence of field 2 updates the same
            // object.
            var oldRes = instance.TopAlliance;
            // StartSubItem reads the length prefix and confines the nested Read to that many
            // bytes. EndSubItem must follow so that reading resumes at this message's next field.
            var token_ = ProtoReader.StartSubItem(source);
            var newRes = Read(oldRes, source);
            ProtoReader.EndSubItem(token_, source);
            {
              var result = newRes;
              // The property is assigned only for a non-null result, so a nested reader returning
              // null leaves the existing value untouched.
              if (result != null)
                instance.TopAlliance = result;
            }
            continue;
          }
          case 3: {
            if (instance == null) {
              var op = new global::MelteLio.StrategyX.Common.Api.KingdomInfoCropped();
              ProtoReader.NoteObject(op, source);
              instance = op;
            }
            // Field 3 is repeated: entries go into the current HallInfos list if one exists,
            // otherwise into a new list.
            var oldRes = instance.HallInfos;
            var preAlloc = oldRes ?? new List<global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped>();
            var fieldNumber = source.FieldNumber;
            // Consecutive entries with the same field number are read in one pass.
            // TryReadFieldHeader consumes the next header only when it is this field again, and
            // otherwise leaves it for the outer loop. Entries split by other fields arrive in a
            // later pass and land in the same list, because by then HallInfos holds it. Example:
            // fields 3, 3, 4, 3 give a two-item list after the first pass and three items after
            // the last.
            do {
              var op = preAlloc;
              var token_ = ProtoReader.StartSubItem(source);
              // Each element is read starting from null, so elements are always new objects and
              // are never merged with existing ones.
              var newRes = Read(default(global::MelteLio.StrategyX.Common.Api.AllianceHallInfoCropped), source);
              ProtoReader.EndSubItem(token_, source);
              op.Add(newRes);
            } while (source.TryReadFieldHeader(fieldNumber));
            {
              // A list that already existed was filled in place and needs no reassignment; only a
              // freshly allocated list is stored in the property.
              var result = preAlloc == oldRes ? null : preAlloc;
              if (result != null)
                instance.HallInfos = result;
            }
            continue;
          }
          case 4: {
            if (instance == null) {
              var op = new global::MelteLio.StrategyX.Common.Api.KingdomInfoCropped();
              ProtoReader.NoteObject(op, source);
              instance = op;
            }
            // Stats merges like TopAlliance: the existing value is passed in and only a non-null
            // result is stored.
            var oldRes = instance.Stats;
            var token_ = ProtoReader.StartSubItem(source);
            var newRes = Read(oldRes, source);
            ProtoReader.EndSubItem(token_, source);
            {
              var result = newRes;
              if (result != null)
                instance.Stats = result;
            }
            continue;
          }
          default: {
            if (instance == null) {
              var op = new global::MelteLio.StrategyX.Common.Api.KingdomInfoCropped();
              ProtoReader.NoteObject(op, source);
              instance = op;
            }
            // Unknown field numbers are copied into the instance's extension data, so a later
            // Write can emit them again through AppendExtensionData instead of dropping them.
            source.AppendExtensionData(instance);
            continue;
          }
        }
      // An empty payload never enters the switch, so this still returns a new, registered object
      // instead of null.
      if (instance == null) {
        var op = new global::MelteLio.StrategyX.Common.Api.KingdomInfoCropped();
        ProtoReader.NoteObject(op, source);
        instance = op;
      }
      return instance;
    }
    /// <summary>
    /// Writes a KingdomsList. The exact-type check throws for any subclass, since only the fields
    /// of this type would be written.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.KingdomsList obj, ProtoWriter dest) {
      if (((object) obj).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.KingdomsList))
        ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.KingdomsList), ((object) obj).GetType());
      {
        var value = obj.List;
        // A null List and an empty list both write nothing, so both read back as a message without
        // field 1.
        if (value != null) {
          using (var iterator = value.GetEnumerator())
            while (iterator.MoveNext()) {
              var item = iterator.Current;
              // Each element is its own field 1 entry with wire type String, that is, a
              // length-prefixed sub-message. This matches the repeated-field loop in the matching
              // Read.
              ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
              // StartSubItem and EndSubItem frame the element's bytes with their length. The Write
              // call between them picks the KingdomInfoCropped overload from the element's type.
              var token = ProtoWriter.StartSubItem(item, dest);
              Write(item, dest);
              ProtoWriter.EndSubItem(token, dest);
            }
        }
      }
      // Unknown fields kept from an earlier Read are appended after the known fields.
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a KingdomsList with the same lazy-creation and merge rules as KingdomInfoCropped; its
    /// only known field is the repeated field 1.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.KingdomsList Read(global::MelteLio.StrategyX.Common.Api.KingdomsList instance, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
        switch (num) {
          case 1: {
            if (instance == null) {
              var op = new global::MelteLio.StrategyX.Common.Api.KingdomsList();
              ProtoReader.NoteObject(op, source);
              instance = op;
            }
            var oldRes = instance.List;
            // Entries are appended to an existing List, so reading into a populated instance adds
            // to it instead of replacing it.
            var preAlloc = oldRes ?? new List<global::MelteLio.StrategyX.Common.Api.KingdomInfoCropped>();
            var fieldNumber = source.FieldNumber;
            do {
              var op = preAlloc;
              var token_ = ProtoReader.StartSubItem(source);
              // Each entry goes through the KingdomInfoCropped Read starting from null, which
              // returns a new object even for an empty entry.
              var newRes = Read(default(global::MelteLio.StrategyX.Common.Api.KingdomInfoCropped), source);
              ProtoReader.EndSubItem(token_, source);
              op.Add(newRes);
            } while (source.TryReadFieldHeader(fieldNumber));
            {
              var result = preAlloc == oldRes ? null : preAlloc;
              if (result != null)
                instance.List = result;
            }
            continue;
          }
          default: {
            if (instance == null) {
              var op = new global::MelteLio.StrategyX.Common.Api.KingdomsList();
              ProtoReader.NoteObject(op, source);
              instance = op;
            }
            source.AppendExtensionData(instance);
            continue;
          }
        }
      if (instance == null) {
        var op = new global::MelteLio.StrategyX.Common.Api.KingdomsList();
        ProtoReader.NoteObject(op, source);
        instance = op;
      }
      return instance;
    }
    /// <summary>
    /// Writes the reason as field 1 with varint encoding, numbering the members 1 to 6 in the order
    /// listed.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.CantMigrateReason obj, ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (obj) {
        case global::MelteLio.StrategyX.Common.Api.CantMigrateReason.CantMigrateReason_BuildingDestruction:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.CantMigrateReason.CantMigrateReason_BuildingBeingDestructed:
          ProtoWriter.WriteInt32(2, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.CantMigrateReason.CantMigrateReason_BuildingBeingUpgraded:
          ProtoWriter.WriteInt32(3, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.CantMigrateReason.CantMigrateReason_UnitsOutside:
          ProtoWriter.WriteInt32(4, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.CantMigrateReason.CantMigrateReason_UpcomingDeclarationWar:
          ProtoWriter.WriteInt32(5, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.CantMigrateReason.CantMigrateReason_GemsRequired:
          ProtoWriter.WriteInt32(6, dest);
          break;
        default:
          // Any value outside the six listed members throws instead of writing an unknown number.
          ProtoWriter.ThrowEnumException(dest, obj);
          break;
      }
    }
    /// <summary>
    /// Reads one int32 from the field whose header the caller has already consumed, and maps 1 to 6
    /// back to the same members that Write uses.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.CantMigrateReason Read(global::MelteLio.StrategyX.Common.Api.CantMigrateReason value, ProtoReader source) {
      var wireValue = source.ReadInt32();
      switch (wireValue) {
        case 1: return global::MelteLio.StrategyX.Common.Api.CantMigrateReason.CantMigrateReason_BuildingDestruction;
        case 2: return global::MelteLio.StrategyX.Common.Api.CantMigrateReason.CantMigrateReason_BuildingBeingDestructed;
        case 3: return global::MelteLio.StrategyX.Common.Api.CantMigrateReason.CantMigrateReason_BuildingBeingUpgraded;
        case 4: return global::MelteLio.StrategyX.Common.Api.CantMigrateReason.CantMigrateReason_UnitsOutside;
        case 5: return global::MelteLio.StrategyX.Common.Api.CantMigrateReason.CantMigrateReason_UpcomingDeclarationWar;
        case 6: return global::MelteLio.StrategyX.Common.Api.CantMigrateReason.CantMigrateReason_GemsRequired;
        default:
          // Any other number throws, so unknown reasons are rejected instead of passing through as
          // raw integers.
          source.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.CantMigrateReason), wireValue);
          // ThrowEnumException throws, so this return is there only so that every path returns a
          // value.
          return default(global::MelteLio.StrategyX.Common.Api.CantMigrateReason);
      }
    }
    /// <summary>
    /// Writes a BuildRequest: Cell as an optional sub-message in field 1, then BuildingType as
    /// field 2.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.BuildRequest obj, ProtoWriter dest) {
      if (((object) obj).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.BuildRequest))
        ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.BuildRequest), ((object) obj).GetType());
      {
        var value = obj.Cell;
        // A null Cell omits field 1 entirely, so reading back leaves Cell at whatever value the
        // target instance already had.
        if (value != null) {
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          var token = ProtoWriter.StartSubItem(value, dest);
          Write(value, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      var xxxvalue = obj.BuildingType;
      // Field 2 is written even for the first member, which maps to 0, so the building type is
      // always present on the wire. Example: BuildingType_Wall writes header 2 followed by varint
      // 1.
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      switch (xxxvalue) {
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_CityCenter:
          ProtoWriter.WriteInt32(0, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_Wall:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_HumanHut:
          ProtoWriter.WriteInt32(2, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_Quarry:
          ProtoWriter.WriteInt32(3, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_Sawmill:
          ProtoWriter.WriteInt32(4, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_Mage:
          ProtoWriter.WriteInt32(5, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_Mint:
          ProtoWriter.WriteInt32(6, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_OrcBarrack:
          ProtoWriter.WriteInt32(7, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_HumanWatchTower:
          ProtoWriter.WriteInt32(8, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_HumanTrainingGround:
          ProtoWriter.WriteInt32(9, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_OrcMarksmanTower:
          ProtoWriter.WriteInt32(10, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_AltarOfActivity:
          ProtoWriter.WriteInt32(11, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_HumanHayMilk:
          ProtoWriter.WriteInt32(12, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_HumanHayPig:
          ProtoWriter.WriteInt32(13, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_HumanHayCow:
          ProtoWriter.WriteInt32(14, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_HumanHayHen:
          ProtoWriter.WriteInt32(15, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_TavernMule:
          ProtoWriter.WriteInt32(16, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_OrcHayWorg:
          ProtoWriter.WriteInt32(17, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_OrcHayCow:
          ProtoWriter.WriteInt32(18, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_OrcHayBoor:
          ProtoWriter.WriteInt32(19, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_OrcHayWoolSheep:
          ProtoWriter.WriteInt32(20, dest);
          break;
        default:
          // A value that is not one of the 21 listed members throws after the field header has
          // already been written.
          ProtoWriter.ThrowEnumException(dest, xxxvalue);
          break;
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a BuildRequest. Cell merges into any existing Cell, and BuildingType is decoded
    /// through a local so that the property is set only after a valid mapping.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.BuildRequest Read(global::MelteLio.StrategyX.Common.Api.BuildRequest instance, ProtoReader source) {
      // xxxvalue lives outside the loop but is overwritten on every field 2, so the last
      // occurrence wins.
      global::MelteLio.StrategyX.Common.Api.BuildingType xxxvalue = default(global::MelteLio.StrategyX.Common.Api.BuildingType);
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
        switch (num) {
          case 1: {
            if (instance == null) {
              var op = new global::MelteLio.StrategyX.Common.Api.BuildRequest();
              ProtoReader.NoteObject(op, source);
              instance = op;
            }
            var oldRes = instance.Cell;
            var token_ = ProtoReader.StartSubItem(source);
            var newRes = Read(oldRes, source);
            ProtoReader.EndSubItem(token_, source);
            {
              var result = newRes;
              if (result != null)
                instance.Cell = result;
            }
            continue;
          }
          case 2: {
            if (instance == null) {
              var op = new global::MelteLio.StrategyX.Common.Api.BuildRequest();
              ProtoReader.NoteObject(op, source);
              instance = op;
            }
            // Wire values 0 to 20 map to the same members, in the same order, as in the Write
            // above.
            var wireValue = source.ReadInt32();
            switch (wireValue) {
              case 0: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_CityCenter; break;
              case 1: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_Wall; break;
              case 2: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_HumanHut; break;
              case 3: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_Quarry; break;
              case 4: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_Sawmill; break;
              case 5: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_Mage; break;
              case 6: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_Mint; break;
              case 7: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_OrcBarrack; break;
              case 8: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_HumanWatchTower; break;
              case 9: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_HumanTrainingGround; break;
              case 10: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_OrcMarksmanTower; break;
              case 11: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_AltarOfActivity; break;
              case 12: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_HumanHayMilk; break;
              case 13: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_HumanHayPig; break;
              case 14: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_HumanHayCow; break;
              case 15: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_HumanHayHen; break;
              case 16: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_TavernMule; break;
              case 17: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_OrcHayWorg; break;
              case 18: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_OrcHayCow; break;
              case 19: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_OrcHayBoor; break;
              case 20: xxxvalue = global::MelteLio.StrategyX.Common.Api.BuildingType.BuildingType_OrcHayWoolSheep; break;
              // An unknown number throws, so the assignment below is reached only with a listed
              // member.
              default: source.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.BuildingType), wireValue); break;
            }
            // Because the property is assigned only after the switch, a throwing read never
            // changes BuildingType.
            instance.BuildingType = xxxvalue;
            continue;
          }
          default: {
            if (instance == null) {
              var op = new global::MelteLio.StrategyX.Common.Api.BuildRequest();
              ProtoReader.NoteObject(op, source);
              instance = op;
            }
            source.AppendExtensionData(instance);
            continue;
          }
        }
      if (instance == null) {
        var op = new global::MelteLio.StrategyX.Common.Api.BuildRequest();
        ProtoReader.NoteObject(op, source);
        instance = op;
      }
      return instance;
    }
    /// <summary>
    /// Writes a KingdomMapRequest. Kingdom is always written as field 1, including when it is zero.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.KingdomMapRequest obj, ProtoWriter dest) {
      if (((object) obj).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.KingdomMapRequest))
        ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.KingdomMapRequest), ((object) obj).GetType());
      {
        var value = obj.Kingdom;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // WriteInt32 uses plain varint encoding, so under the protobuf int32 rule a negative
        // Kingdom takes ten bytes on the wire.
        ProtoWriter.WriteInt32(value, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a KingdomMapRequest. If field 1 appears more than once, the last value is kept.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.KingdomMapRequest Read(global::MelteLio.StrategyX.Common.Api.KingdomMapRequest instance, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
        switch (num) {
          case 1: {
            if (instance == null) {
              var op = new global::MelteLio.StrategyX.Common.Api.KingdomMapRequest();
              ProtoReader.NoteObject(op, source);
              instance = op;
            }
            num = source.ReadInt32();
            instance.Kingdom = num;
            continue;
          }
          default: {
            if (instance == null) {
              var op = new global::MelteLio.StrategyX.Common.Api.KingdomMapRequest();
              ProtoReader.NoteObject(op, source);
              instance = op;
            }
            source.AppendExtensionData(instance);
            continue;
          }
        }
      if (instance == null) {
        var op = new global::MelteLio.StrategyX.Common.Api.KingdomMapRequest();
        ProtoReader.NoteObject(op, source);
        instance = op;
      }
      return instance;
    }
    /// <summary>
    /// Writes a MarchArmyResponse with Result as field 1 and ArmyState as field 2. Each is a
    /// length-prefixed sub-message and is skipped when null.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.MarchArmyResponse obj, ProtoWriter dest) {
      if (((object) obj).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.MarchArmyResponse))
        ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.MarchArmyResponse), ((object) obj).GetType());
      {
        var value = obj.Result;
        if (value != null) {
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          var token = ProtoWriter.StartSubItem(value, dest);
          Write(value, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      {
        var value = obj.ArmyState;
        if (value != null) {
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
          var token = ProtoWriter.StartSubItem(value, dest);
          Write(value, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a MarchArmyResponse. Both fields merge into the current Result and ArmyState, so
    /// reading into an existing response updates those objects in place.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.MarchArmyResponse Read(global::MelteLio.StrategyX.Common.Api.MarchArmyResponse instance, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
        switch (num) {
          case 1: {
            if (instance == null) {
              var op = new global::MelteLio.StrategyX.Common.Api.MarchArmyResponse();
              ProtoReader.NoteObject(op, source);
              instance = op;
            }
            var oldRes = instance.Result;
            var token_ = ProtoReader.StartSubItem(source);
            // The Read overload is chosen by the static type of Result, which decides which nested
            // message layout is parsed here.
            var newRes = Read(oldRes, source);
            ProtoReader.EndSubItem(token_, source);
            {
              var result = newRes;
              if (result != null)
                instance.Result = result;
            }
            continue;
          }
          case 2: {
            if (instance == null) {
              var op = new global::MelteLio.StrategyX.Common.Api.MarchArmyResponse();
              ProtoReader.NoteObject(op, source);
              instance = op;
            }
            // ArmyState follows the same merge and null rule as Result.
            var oldRes = instance.ArmyState;
            var token_ = ProtoReader.StartSubItem(source);
            var newRes = Read(oldRes, source);
            ProtoReader.EndSubItem(token_, source);
            {
              var result = newRes;
              if (result != null)
                instance.ArmyState = result;
            }
            continue;
          }
          default: {
            if (instance == null) {
              var op = new global::MelteLio.StrategyX.Common.Api.MarchArmyResponse();
              ProtoReader.NoteObject(op, source);
              instance = op;
            }
            source.AppendExtensionData(instance);
            continue;
          }
        }
      if (instance == null) {
        var op = new global::MelteLio.StrategyX.Common.Api.MarchArmyResponse();
        ProtoReader.NoteObject(op, source);
        instance = op;
      }
      return instance;
    }
    /// <summary>
    /// Writes a KingdomCellInfo as up to six sub-message fields in field-number order. Each null
    /// field is left out, and field 3 is repeated.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.KingdomCellInfo obj, ProtoWriter dest) {
      if (((object) obj).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.KingdomCellInfo))
        ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.KingdomCellInfo), ((object) obj).GetType());
      {
        var value = obj.CityOwnerInfo;
        if (value != null) {
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          var token = ProtoWriter.StartSubItem(value, dest);
          Write(value, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      {
        var value = obj.ResourceStorage;
        if (value != null) {
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
          var token = ProtoWriter.StartSubItem(value, dest);
          Write(value, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      {
        // Loot writes one field 3 entry per item in enumeration order; a null or empty Loot writes
        // no field 3 at all.
        var value = obj.Loot;
        if (value != null) {
          using (var iterator = value.GetEnumerator())
            while (iterator.MoveNext()) {
              var item = iterator.Current;
              ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
              var token = ProtoWriter.StartSubItem(item, dest);
              Write(item, dest);
              ProtoWriter.EndSubItem(token, dest);
            }
        }
      }
      {
        var value = obj.MarchOwnerInfo;
        if (value != null) {
          ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
          var token = ProtoWriter.StartSubItem(value, dest);
          Write(value, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      {
        var value = obj.CurrentStreak;
        if (value != null) {
          ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
          var token = ProtoWriter.StartSubItem(value, dest);
          Write(value, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      {
        var value = obj.RuinsCellInfo;
        if (value != null) {
          ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
          var token = ProtoWriter.StartSubItem(value, dest);
          Write(value, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      // Stored unknown fields are written last, after field 6.
      ProtoWriter.AppendExtensionData(obj, dest);
    }
  }
}
