/*
 * Converts several game API types to and from protobuf-net's binary format through paired static
 * Write and Read overloads on one partial TypeModel class. Each Write emits its numbered fields in
 * ascending order. It wraps every nested message in StartSubItem and EndSubItem around the
 * matching Write overload, and it ends by appending any unknown fields the object kept. Each Read
 * loops over field headers until none remain, creating its target object on the first field and
 * registering it with the reader, so even an empty message yields a new instance. Nested reads
 * pass the current property value so existing sub-objects are filled in place, repeated fields
 * gather into one list, and enums go through explicit switch tables that reject unlisted values.
 */
namespace MelteLio.StrategyX.Common.Serializer
{
  public sealed partial class UnitySerializer : ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Fills a TroopByKindStatistics from the reader, or builds one when head is null, using field
    /// 1 for the unit kind and fields 2 to 6 for unsigned counters. Fields may arrive in any order
    /// and may repeat; a repeated field simply overwrites the earlier value.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics Read(global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics head, ProtoBuf.ProtoReader source)
    {
      // Declared outside the loop, so it holds the last kind mapped; it is assigned to head right
      // after each field 1 is decoded.
      global::MelteLio.StrategyX.Common.Api.CombatUnitKind oneOfUnitKind = default(global::MelteLio.StrategyX.Common.Api.CombatUnitKind);
      int field;
      // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
      // ends the loop.
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          case 1:
            // Every case repeats this lazy creation, so the object exists and is registered with
            // the reader before its first property is set, whichever field number comes first.
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics tail = new global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            // The unit kind travels as a plain varint and is mapped through the table below rather
            // than by casting, so only codes 1 through 7 are accepted; for example a wire value of
            // 3 becomes UnitKindArchery.
            int unitKindValue = source.ReadInt32();
            switch (unitKindValue)
            {
              case 1:
                oneOfUnitKind = global::MelteLio.StrategyX.Common.Api.CombatUnitKind.UnitKindInfantry;
                break;
              case 2:
                oneOfUnitKind = global::MelteLio.StrategyX.Common.Api.CombatUnitKind.UnitKindCavalry;
                break;
              case 3:
                oneOfUnitKind = global::MelteLio.StrategyX.Common.Api.CombatUnitKind.UnitKindArchery;
                break;
              case 4:
                oneOfUnitKind = global::MelteLio.StrategyX.Common.Api.CombatUnitKind.UnitKindSpecial;
                break;
              case 5:
                oneOfUnitKind = global::MelteLio.StrategyX.Common.Api.CombatUnitKind.UnitKindSentinel;
                break;
              case 6:
                oneOfUnitKind = global::MelteLio.StrategyX.Common.Api.CombatUnitKind.UnitKindEngineering;
                break;
              case 7:
                oneOfUnitKind = global::MelteLio.StrategyX.Common.Api.CombatUnitKind.UnitKindVampire;
                break;
              default:
                // Any code outside 1 to 7, including 0, is reported through the reader's enum
                // exception, so UnitKind is never set from an unmapped number.
                source.ThrowEnumException(typeof (global::MelteLio.StrategyX.Common.Api.CombatUnitKind), unitKindValue);
                break;
            }
            // Runs only after the switch, so the property receives the mapped kind rather than the
            // raw integer.
            head.UnitKind = oneOfUnitKind;
            continue;
          case 2:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics tail = new global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            // The counters are read as 64-bit unsigned varints, so any count from 0 up to
            // ulong.MaxValue round-trips; Lost, Healed, Dismissed and KilledOfThisType below
            // follow the same pattern.
            ulong oneOfTrained = source.ReadUInt64();
            head.Trained = oneOfTrained;
            continue;
          case 3:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics tail = new global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            ulong oneOfLost = source.ReadUInt64();
            head.Lost = oneOfLost;
            continue;
          case 4:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics tail = new global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            ulong oneOfHealed = source.ReadUInt64();
            head.Healed = oneOfHealed;
            continue;
          case 5:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics tail = new global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            ulong oneOfDismissed = source.ReadUInt64();
            head.Dismissed = oneOfDismissed;
            continue;
          case 6:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics tail = new global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            ulong oneOfKilledOfThisType = source.ReadUInt64();
            head.KilledOfThisType = oneOfKilledOfThisType;
            continue;
          // Field numbers above 6, or any number not handled above, are not discarded: the raw
          // field is stored on head as extension data, which relies on the type implementing
          // IExtensible.
          default:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics tail = new global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible) head);
            continue;
        }
      // Reached when the message carried no fields at all, so callers still get a registered,
      // default-valued instance instead of null.
      if (head == null)
      {
        global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics tail = new global::MelteLio.StrategyX.Common.Api.TroopByKindStatistics();
        ProtoBuf.ProtoReader.NoteObject((object) tail, source);
        head = tail;
      }
      return head;
    }

    /// <summary>
    /// Writes a ResourceChangeType as field 1 holding a varint code taken from an explicit table
    /// rather than from the enum's numeric value.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.ResourceChangeType obj, ProtoBuf.ProtoWriter writer)
    {
      // The header is written before the value is mapped, so for an unmapped enum value the header
      // is already in the stream when the exception is raised.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      switch (obj)
      {
        case global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeResourceGenerating:
          ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        case global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeConsumtionForBuildingConstruction:
          ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        case global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeConsumtionForPersonnelTraining:
          ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          break;
        case global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeConsumtionForInfrastructureUpkeep:
          ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          break;
        case global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeConsumtionForArmyUpkeep:
          ProtoBuf.ProtoWriter.WriteInt32(5, writer);
          break;
        case global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeConsumtionForRelocation:
          ProtoBuf.ProtoWriter.WriteInt32(6, writer);
          break;
        case global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeConsumtionOfPlunderingResources:
          ProtoBuf.ProtoWriter.WriteInt32(7, writer);
          break;
        case global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeResearchConsumption:
          ProtoBuf.ProtoWriter.WriteInt32(8, writer);
          break;
        case global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeTradeConvoySend:
          // The codes jump from 8 to 10; no member is written as 9, and the Read table below has
          // no entry for 9 either, so the two tables stay symmetric.
          ProtoBuf.ProtoWriter.WriteInt32(10, writer);
          break;
        case global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeTradeConvoyReceive:
          ProtoBuf.ProtoWriter.WriteInt32(11, writer);
          break;
        case global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypePersonnelPurchase:
          ProtoBuf.ProtoWriter.WriteInt32(12, writer);
          break;
        default:
          // Any enum value not listed above, such as one produced by casting an arbitrary integer,
          // is rejected here instead of being written as its raw number.
          ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) obj);
          break;
      }
    }

    /// <summary>
    /// Decodes one ResourceChangeType code using the same table as Write. It reads only the varint
    /// itself, so the caller must already have consumed the field header.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.ResourceChangeType Read(global::MelteLio.StrategyX.Common.Api.ResourceChangeType value, ProtoBuf.ProtoReader source)
    {
      global::MelteLio.StrategyX.Common.Api.ResourceChangeType result = default(global::MelteLio.StrategyX.Common.Api.ResourceChangeType);
      int readValue = source.ReadInt32();
      // Example: a wire value of 11 maps to ResourceChangeTypeTradeConvoyReceive, while 9 or 0
      // fall through to the default branch.
      switch (readValue)
      {
        case 1:
          result = global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeResourceGenerating;
          break;
        case 2:
          result = global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeConsumtionForBuildingConstruction;
          break;
        case 3:
          result = global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeConsumtionForPersonnelTraining;
          break;
        case 4:
          result = global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeConsumtionForInfrastructureUpkeep;
          break;
        case 5:
          result = global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeConsumtionForArmyUpkeep;
          break;
        case 6:
          result = global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeConsumtionForRelocation;
          break;
        case 7:
          result = global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeConsumtionOfPlunderingResources;
          break;
        case 8:
          result = global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeResearchConsumption;
          break;
        case 10:
          result = global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeTradeConvoySend;
          break;
        case 11:
          result = global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypeTradeConvoyReceive;
          break;
        case 12:
          result = global::MelteLio.StrategyX.Common.Api.ResourceChangeType.ResourceChangeTypePersonnelPurchase;
          break;
        default:
          // Unlisted codes are reported through the reader's enum exception; the
          // default-initialised result is returned only if that call does not throw.
          source.ThrowEnumException(typeof (global::MelteLio.StrategyX.Common.Api.ResourceChangeType), readValue);
          break;
      }
      return result;
    }

    /// <summary>
    /// Serialises an AllianceHallKindDescriptor as fields 1 to 6. Scalar fields are always written
    /// even when zero, and the three nested objects are written only when present.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor obj, ProtoBuf.ProtoWriter writer)
    {
      // Only the exact type is accepted; a subclass instance is rejected, because its extra
      // members would have no field numbers in this layout.
      if (obj.GetType() != typeof (global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor), obj.GetType());
      // The bonus kind is cast straight to int and written as field 1, so here the numeric value
      // itself is what travels, not a lookup code.
      int allianceHallBonusKind = (int) obj.AllianceHallBonusKind;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(allianceHallBonusKind, writer);
      // MaxTax is narrowed to int before writing, and field 2 is emitted even when it is 0, so
      // readers always receive it.
      int maxTax = (int) obj.MaxTax;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(maxTax, writer);
      global::MelteLio.StrategyX.Common.Api.SimpleBoostValue providedBoostValue = obj.ProvidedBoostValue;
      // A null boost value omits field 3 entirely; on reading, the property then keeps whatever
      // the instance already holds.
      if (providedBoostValue != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        // StartSubItem and EndSubItem bracket the nested Write so the nested bytes are framed as
        // one length-delimited field 3; the token must be passed back to EndSubItem after the
        // nested Write returns.
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) providedBoostValue, writer);
        global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(providedBoostValue, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      // Id is written as field 4 after the optional field 3, which keeps the numbers in ascending
      // order whether or not the boost value is present.
      int id = (int) obj.Id;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(id, writer);
      global::MelteLio.StrategyX.Common.Api.KingdomLocation location = obj.Location;
      if (location != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) location, writer);
        global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(location, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      // The territory boundaries go out as nested field 6 after the location at field 5, each
      // skipped when null.
      global::MelteLio.StrategyX.Common.Api.KingdomLocationPair teritoryBoundaries = obj.TeritoryBoundaries;
      if (teritoryBoundaries != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) teritoryBoundaries, writer);
        global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(teritoryBoundaries, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      // Appends any unknown fields this object collected while it was being read, so data from a
      // newer layout survives a read and write round trip.
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads an AllianceHallKindDescriptor field by field, creating the instance on the first field
    /// when head is null; for an empty message it returns a new default instance.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor Read(global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor head, ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          case 1:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor tail = new global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            int bonusKind = source.ReadInt32();
            // The raw int from the wire is stored directly, with no table lookup or range check,
            // unlike the explicit enum tables elsewhere in this class.
            head.AllianceHallBonusKind = bonusKind;
            // break leaves only the switch, so control returns to the loop and the next header is
            // read, just as with continue in the other cases.
            break;
          case 2:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor tail = new global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            int maxTax = source.ReadInt32();
            head.MaxTax = maxTax;
            break;
          case 3:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor tail = new global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            // The current boost value is passed into the nested Read so an existing object is
            // filled in place; when it is null, the nested Read creates a new one.
            global::MelteLio.StrategyX.Common.Api.SimpleBoostValue currentBoostValue = head.ProvidedBoostValue;
            // StartSubItem limits the nested read to this field's length, so the nested loop stops
            // at its end and EndSubItem moves the reader past it.
            ProtoBuf.SubItemToken boostToken = ProtoBuf.ProtoReader.StartSubItem(source);
            global::MelteLio.StrategyX.Common.Api.SimpleBoostValue readBoostValue = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(currentBoostValue, source);
            ProtoBuf.ProtoReader.EndSubItem(boostToken, source);
            global::MelteLio.StrategyX.Common.Api.SimpleBoostValue simpleBoostValue = readBoostValue;
            // Assignment happens only for a non-null result, so a property set before reading is
            // never cleared by this field.
            if (simpleBoostValue == null)
              continue;
            head.ProvidedBoostValue = simpleBoostValue;
            continue;
          case 4:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor tail = new global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            int id = source.ReadInt32();
            head.Id = id;
            continue;
          case 5:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor tail = new global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            // Same merge pattern for the location at field 5: the existing KingdomLocation, if
            // any, receives the incoming values.
            global::MelteLio.StrategyX.Common.Api.KingdomLocation currentLocation = head.Location;
            ProtoBuf.SubItemToken locationToken = ProtoBuf.ProtoReader.StartSubItem(source);
            global::MelteLio.StrategyX.Common.Api.KingdomLocation readLocation = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(currentLocation, source);
            ProtoBuf.ProtoReader.EndSubItem(locationToken, source);
            global::MelteLio.StrategyX.Common.Api.KingdomLocation kingdomLocation = readLocation;
            if (kingdomLocation == null)
              continue;
            head.Location = kingdomLocation;
            continue;
          case 6:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor tail = new global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            // Field 6 merges into the existing KingdomLocationPair in the same way, keeping
            // already set parts the wire does not mention.
            global::MelteLio.StrategyX.Common.Api.KingdomLocationPair currentBoundaries = head.TeritoryBoundaries;
            ProtoBuf.SubItemToken boundariesToken = ProtoBuf.ProtoReader.StartSubItem(source);
            global::MelteLio.StrategyX.Common.Api.KingdomLocationPair readBoundaries = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(currentBoundaries, source);
            ProtoBuf.ProtoReader.EndSubItem(boundariesToken, source);
            global::MelteLio.StrategyX.Common.Api.KingdomLocationPair kingdomLocationPair = readBoundaries;
            if (kingdomLocationPair == null)
              continue;
            head.TeritoryBoundaries = kingdomLocationPair;
            continue;
          default:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor tail = new global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            // Unrecognised field numbers, for example 7 from a newer layout, are kept as extension
            // data on head and written back out by Write.
            source.AppendExtensionData((ProtoBuf.IExtensible) head);
            continue;
        }
      // A message with no fields still produces a registered instance here rather than null.
      if (head == null)
      {
        global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor tail = new global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor();
        ProtoBuf.ProtoReader.NoteObject((object) tail, source);
        head = tail;
      }
      return head;
    }

    /// <summary>
    /// Serialises an AllianceHallLocationAndBoundaries as field 1 for the hall kind, optional
    /// nested field 2 for the location and optional nested field 3 for the territory boundaries.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceHallLocationAndBoundaries obj, ProtoBuf.ProtoWriter writer)
    {
      // As with the other writers, only the exact declared type is accepted; subclasses are
      // rejected before anything is written.
      if (obj.GetType() != typeof (global::MelteLio.StrategyX.Common.Api.AllianceHallLocationAndBoundaries))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::MelteLio.StrategyX.Common.Api.AllianceHallLocationAndBoundaries), obj.GetType());
      // The hall kind is cast to int and written on every call, including when it is 0.
      int allianceHallKind = (int) obj.AllianceHallKind;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(allianceHallKind, writer);
      global::MelteLio.StrategyX.Common.Api.KingdomLocation hallLocation = obj.HallLocation;
      // A null location omits field 2, and on reading the existing HallLocation is then left
      // untouched.
      if (hallLocation != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) hallLocation, writer);
        global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(hallLocation, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      global::MelteLio.StrategyX.Common.Api.KingdomLocationPair territoryBoundaries = obj.HallTerritoryBoundaries;
      // Field 3 is written only when boundaries exist, using the same length-delimited framing as
      // field 2.
      if (territoryBoundaries != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) territoryBoundaries, writer);
        global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(territoryBoundaries, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      // Writes back any unknown fields the object gathered during a previous read.
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads an AllAllianceHalls-style location record, field 1 the hall kind and fields 2 and 3
    /// nested objects, creating the instance lazily and returning a new one when the message is
    /// empty.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.AllianceHallLocationAndBoundaries Read(global::MelteLio.StrategyX.Common.Api.AllianceHallLocationAndBoundaries head, ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          case 1:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.AllianceHallLocationAndBoundaries tail = new global::MelteLio.StrategyX.Common.Api.AllianceHallLocationAndBoundaries();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            int hallKind = source.ReadInt32();
            // The int is stored as received, with no range check.
            head.AllianceHallKind = hallKind;
            // Leaving the switch with break returns to the loop just like continue.
            break;
          case 2:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.AllianceHallLocationAndBoundaries tail = new global::MelteLio.StrategyX.Common.Api.AllianceHallLocationAndBoundaries();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            // The current HallLocation is handed to the nested Read so repeated field 2 entries
            // merge into one object instead of each replacing the last.
            global::MelteLio.StrategyX.Common.Api.KingdomLocation currentLocation = head.HallLocation;
            ProtoBuf.SubItemToken locationToken = ProtoBuf.ProtoReader.StartSubItem(source);
            global::MelteLio.StrategyX.Common.Api.KingdomLocation readLocation = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(currentLocation, source);
            ProtoBuf.ProtoReader.EndSubItem(locationToken, source);
            global::MelteLio.StrategyX.Common.Api.KingdomLocation kingdomLocation = readLocation;
            // A null result leaves the existing HallLocation unchanged.
            if (kingdomLocation == null)
              continue;
            head.HallLocation = kingdomLocation;
            continue;
          case 3:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.AllianceHallLocationAndBoundaries tail = new global::MelteLio.StrategyX.Common.Api.AllianceHallLocationAndBoundaries();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            // Field 3 uses the same merge-then-assign-if-non-null sequence for the territory
            // boundaries.
            global::MelteLio.StrategyX.Common.Api.KingdomLocationPair currentBoundaries = head.HallTerritoryBoundaries;
            ProtoBuf.SubItemToken boundariesToken = ProtoBuf.ProtoReader.StartSubItem(source);
            global::MelteLio.StrategyX.Common.Api.KingdomLocationPair readBoundaries = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(currentBoundaries, source);
            ProtoBuf.ProtoReader.EndSubItem(boundariesToken, source);
            global::MelteLio.StrategyX.Common.Api.KingdomLocationPair kingdomLocationPair = readBoundaries;
            if (kingdomLocationPair == null)
              continue;
            head.HallTerritoryBoundaries = kingdomLocationPair;
            continue;
          default:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.AllianceHallLocationAndBoundaries tail = new global::MelteLio.StrategyX.Common.Api.AllianceHallLocationAndBoundaries();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            // Unknown fields are preserved on head as extension data instead of being dropped.
            source.AppendExtensionData((ProtoBuf.IExtensible) head);
            continue;
        }
      // Guarantees a non-null return for an input with no fields.
      if (head == null)
      {
        global::MelteLio.StrategyX.Common.Api.AllianceHallLocationAndBoundaries tail = new global::MelteLio.StrategyX.Common.Api.AllianceHallLocationAndBoundaries();
        ProtoBuf.ProtoReader.NoteObject((object) tail, source);
        head = tail;
      }
      return head;
    }

    /// <summary>
    /// Serialises an AllianceHallDescriptorsList as a repeated field 1, with each descriptor
    /// written as its own length-delimited entry.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceHallDescriptorsList obj, ProtoBuf.ProtoWriter writer)
    {
      if (obj.GetType() != typeof (global::MelteLio.StrategyX.Common.Api.AllianceHallDescriptorsList))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::MelteLio.StrategyX.Common.Api.AllianceHallDescriptorsList), obj.GetType());
      System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor> list = obj.List;
      // A null list writes no entries at all. An empty list also writes nothing, so on the wire
      // the two cases cannot be told apart.
      if (list != null)
      {
        using (System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor>.Enumerator enumerator = list.GetEnumerator())
        {
          // No element count is written; the reader learns the length only by counting consecutive
          // field 1 entries.
          while (enumerator.MoveNext())
          {
            global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor current = enumerator.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // Each element gets its own header and sub-item framing, so for three descriptors the
            // output holds three separate field 1 blocks in list order.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
            global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(current, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
      // Unknown fields retained on the list object itself are written after all entries.
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads an AllianceHallDescriptorsList, appending every field 1 entry to one list and keeping
    /// unknown fields as extension data.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.AllianceHallDescriptorsList Read(global::MelteLio.StrategyX.Common.Api.AllianceHallDescriptorsList head, ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          case 1:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.AllianceHallDescriptorsList tail = new global::MelteLio.StrategyX.Common.Api.AllianceHallDescriptorsList();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor> list = head.List;
            // The existing list is reused when present, so entries read here are appended to what
            // head.List already holds; only when it is null is a new list allocated.
            System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor> items = list ?? new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor>();
            // Remembers the current field number so the inner loop can keep consuming entries with
            // the same number.
            int fieldNumber = source.FieldNumber;
            do
            {
              System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor> descriptorList = items;
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              // null is passed so every entry becomes a new descriptor instead of merging into an
              // earlier one.
              global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor item = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor) null, source);
              ProtoBuf.ProtoReader.EndSubItem(token, source);
              descriptorList.Add(item);
            }
            while (source.TryReadFieldHeader(fieldNumber));
            // The property is assigned only when a new list was created; a reused list is already
            // attached to head, so reassigning would change nothing.
            System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor> kindDescriptorList = object.ReferenceEquals((object) items, (object) list) ? (System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor>) null : items;
            if (kindDescriptorList == null)
              continue;
            // If field 1 entries are split by another field, the outer loop enters case 1 again,
            // finds the list now set, and keeps appending to it.
            head.List = kindDescriptorList;
            continue;
          default:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.AllianceHallDescriptorsList tail = new global::MelteLio.StrategyX.Common.Api.AllianceHallDescriptorsList();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            // Other field numbers are stored on head as extension data instead of being skipped.
            source.AppendExtensionData((ProtoBuf.IExtensible) head);
            continue;
        }
      // An empty message returns a new instance whose list was never assigned by this method.
      if (head == null)
      {
        global::MelteLio.StrategyX.Common.Api.AllianceHallDescriptorsList tail = new global::MelteLio.StrategyX.Common.Api.AllianceHallDescriptorsList();
        ProtoBuf.ProtoReader.NoteObject((object) tail, source);
        head = tail;
      }
      return head;
    }

    /// <summary>
    /// Serialises AllAllianceHalls as a repeated field 1 of AllianceHallEssentialInfo entries, one
    /// length-delimited block per element in list order.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.AllAllianceHalls obj, ProtoBuf.ProtoWriter writer)
    {
      if (obj.GetType() != typeof (global::MelteLio.StrategyX.Common.Api.AllAllianceHalls))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::MelteLio.StrategyX.Common.Api.AllAllianceHalls), obj.GetType());
      System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo> infos = obj.Infos;
      // Both a null and an empty Infos list produce no field 1 entries.
      if (infos != null)
      {
        using (System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo>.Enumerator enumerator = infos.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo current = enumerator.Current;
            // Each entry repeats the field 1 header; the number of entries is implied by how many
            // headers appear.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
            global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(current, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
      // Appends unknown fields kept from an earlier read after the list entries.
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads AllAllianceHalls by gathering field 1 entries into Infos, reusing the existing list if
    /// one is present, and keeping any other field as extension data.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.AllAllianceHalls Read(global::MelteLio.StrategyX.Common.Api.AllAllianceHalls head, ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          case 1:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.AllAllianceHalls tail = new global::MelteLio.StrategyX.Common.Api.AllAllianceHalls();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo> infos = head.Infos;
            // A pre-existing Infos list receives the new entries at its end, so reading into an
            // already filled object adds to it rather than replacing it.
            System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo> items = infos ?? new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo>();
            int fieldNumber = source.FieldNumber;
            do
            {
              System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo> essentialInfoList = items;
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              // Each entry is read into a new AllianceHallEssentialInfo, since null is passed as
              // the target.
              global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo item = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo) null, source);
              ProtoBuf.ProtoReader.EndSubItem(token, source);
              essentialInfoList.Add(item);
            }
            while (source.TryReadFieldHeader(fieldNumber));
            // A new list is attached to head here; when the existing list was reused, nothing
            // needs assigning.
            System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo> assignedInfos = object.ReferenceEquals((object) items, (object) infos) ? (System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo>) null : items;
            if (assignedInfos == null)
              continue;
            head.Infos = assignedInfos;
            continue;
          default:
            if (head == null)
            {
              global::MelteLio.StrategyX.Common.Api.AllAllianceHalls tail = new global::MelteLio.StrategyX.Common.Api.AllAllianceHalls();
              ProtoBuf.ProtoReader.NoteObject((object) tail, source);
              head = tail;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible) head);
            continue;
        }
      if (head == null)
      {
        // Covers the empty-message case so a non-null instance is always returned.
        global::MelteLio.StrategyX.Common.Api.AllAllianceHalls tail = new global::MelteLio.StrategyX.Common.Api.AllAllianceHalls();
        ProtoBuf.ProtoReader.NoteObject((object) tail, source);
        head = tail;
      }
      return head;
    }

    /// <summary>
    /// Serialises a StartAHTradeConvoyRequest as three optional nested fields: the loot at field 1,
    /// the target user at field 2 and the source hall at field 3.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.StartAHTradeConvoyRequest obj, ProtoBuf.ProtoWriter writer)
    {
      // Only the exact request type is accepted; a subclass is rejected before any bytes are
      // written.
      if (obj.GetType() != typeof (global::MelteLio.StrategyX.Common.Api.StartAHTradeConvoyRequest))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::MelteLio.StrategyX.Common.Api.StartAHTradeConvoyRequest), obj.GetType());
      global::MelteLio.StrategyX.Common.Api.LootBag lootToTransfer = obj.LootToTransfer;
      // A null loot bag omits field 1, so a request can be written without any loot content.
      if (lootToTransfer != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) lootToTransfer, writer);
        global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(lootToTransfer, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      global::MelteLio.StrategyX.Common.Api.UserId transferTo = obj.TransferTo;
      // The receiving user is written as nested field 2 only when set; each nested write is framed
      // by its own sub-item token.
      if (transferTo != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) transferTo, writer);
        global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(transferTo, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      global::MelteLio.StrategyX.Common.Api.AllianceHallId from = obj.From;
      // The source hall identifier goes out as field 3, after the other two, keeping the field
      // numbers ascending.
      if (from != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) from, writer);
        global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(from, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      // Finishes with any unknown fields stored on the request, so extra fields read earlier are
      // written back out.
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }
  }
}
