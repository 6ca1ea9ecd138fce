/*
 * Maps kingdom snapshot types to and from protobuf wire data by hand, with one static Write and
 * one static Read overload per type, all inside a partial TypeModel. Each Write checks the runtime
 * type, emits the known fields in field-number order and then re-emits any stored unknown fields.
 * Each Read loops over field headers until the current message or sub-item ends, creating the
 * target object lazily and keeping unknown fields on it. Nested messages and list items are framed
 * with Start/EndSubItem pairs, so every Start must be matched by its End on the same reader or
 * writer before the next field is handled. Overloads call each other for nested types, such as
 * snapshot to entry to user id.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Serializer
{
  public sealed partial class UnitySerializer : TypeModel
  {
    /// <summary>
    /// Decodes one city location, field 1 as a nested user id and field 2 as a nested kingdom
    /// location, merging into obj when it is passed in and otherwise creating a new instance on
    /// first use.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.UserCityLocation Read(global::MelteLio.StrategyX.Common.Api.UserCityLocation obj, ProtoReader reader)
    {
      int fieldNumber;
      // ReadFieldHeader returns zero at the end of the current sub-item or stream, which ends the
      // loop; field numbers may arrive in any order.
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            // Creating the object inside each case rather than before the loop means an input with
            // no fields still reaches the fallback below. NoteObject registers the new instance
            // with the reader.
            if (obj == null)
              ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.UserCityLocation(), reader);
            // The existing UserId is handed to the nested Read so that a repeated field 1 merges
            // into the same instance instead of replacing it.
            global::MelteLio.StrategyX.Common.Api.UserId userId = obj.UserId;
            SubItemToken userIdToken = ProtoReader.StartSubItem(reader);
            global::MelteLio.StrategyX.Common.Api.UserId userId1 = Read(userId, reader);
            ProtoReader.EndSubItem(userIdToken, reader);
            // Only a non-null result is stored, so an earlier value is kept if the nested read
            // yields nothing.
            if (userId1 != null) { obj.UserId = userId1; }
            break;
          case 2:
            if (obj == null)
              ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.UserCityLocation(), reader);
            global::MelteLio.StrategyX.Common.Api.KingdomLocation cityLocation = obj.CityLocation;
            SubItemToken locationToken = ProtoReader.StartSubItem(reader);
            global::MelteLio.StrategyX.Common.Api.KingdomLocation kingdomLocation = Read(cityLocation, reader);
            ProtoReader.EndSubItem(locationToken, reader);
            if (kingdomLocation != null) { obj.CityLocation = kingdomLocation; }
            break;
          default:
            if (obj == null)
              ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.UserCityLocation(), reader);
            // Unrecognised field numbers are kept as extension data on obj, so the Write overload
            // can emit them again through AppendExtensionData.
            reader.AppendExtensionData(obj);
            break;
        }
      }
      // An empty message still returns a fresh default instance, so callers never receive null
      // from this method.
      if (obj == null)
        ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.UserCityLocation(), reader);
      return obj;
    }

    /// <summary>
    /// Writes every city location as a repeated field 1, each framed as its own length-delimited
    /// sub-item; a null list writes no field 1 at all.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.UserCityLocationsSnapshot obj, ProtoWriter writer)
    {
      // Only the exact type is accepted: a derived instance throws, because this method writes no
      // fields that belong to a subclass.
      if (((object)obj).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.UserCityLocationsSnapshot))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.UserCityLocationsSnapshot), ((object)obj).GetType());
      global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UserCityLocation> cityLocations = obj.CityLocations;
      if (cityLocations != null)
      {
        foreach (global::MelteLio.StrategyX.Common.Api.UserCityLocation userCityLocation in cityLocations)
        {
          // The header is written again for every element, which is how protobuf encodes an
          // unpacked repeated message field.
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          // StartSubItem and EndSubItem frame the element's bytes with their length, so the reader
          // can find where one element ends and the next begins.
          SubItemToken token = ProtoWriter.StartSubItem(userCityLocation, writer);
          Write(userCityLocation, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      // Unknown fields captured when the object was read are appended after the known ones, so
      // they survive a read and write round trip.
      ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes the city location list, appending to an existing list when obj already has one and
    /// otherwise building a new list.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.UserCityLocationsSnapshot Read(global::MelteLio.StrategyX.Common.Api.UserCityLocationsSnapshot obj, ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            if (obj == null)
              ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.UserCityLocationsSnapshot(), reader);
            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UserCityLocation> cityLocations = obj.CityLocations;
            // userCityLocationList holds the original reference so that the code after the loop
            // can tell whether a new list was created.
            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UserCityLocation> userCityLocationList = cityLocations;
            if (cityLocations == null)
              cityLocations = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UserCityLocation>();
            // Despite its name, this holds the current field number (1). TryReadFieldHeader then
            // consumes following headers only while they repeat that number, so a run of adjacent
            // elements is read in a single pass.
            int userCityLocationCount = reader.FieldNumber;
            do
            {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              // Each element is read into a new object (null is passed in), so elements never
              // merge with one another.
              global::MelteLio.StrategyX.Common.Api.UserCityLocation item = Read((global::MelteLio.StrategyX.Common.Api.UserCityLocation)null, reader);
              ProtoReader.EndSubItem(token, reader);
              cityLocations.Add(item);
            }
            while (reader.TryReadFieldHeader(userCityLocationCount));
            // If items went into the list obj already had, nothing needs assigning; only a newly
            // made list is set on obj. For example, with obj.CityLocations null and two elements,
            // a new two-item list is assigned.
            userCityLocationList = (object)userCityLocationList == (object)cityLocations ? null : cityLocations;
            if (userCityLocationList != null) { obj.CityLocations = userCityLocationList; }
            break;
          default:
            if (obj == null)
              ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.UserCityLocationsSnapshot(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
      }
      if (obj == null)
        ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.UserCityLocationsSnapshot(), reader);
      return obj;
    }

    /// <summary>
    /// Writes each city name as its own field 1 string. A null list writes nothing, so it cannot be
    /// told apart from an empty list once read back.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.CityNamesSnapshot obj, ProtoWriter writer)
    {
      if (((object)obj).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.CityNamesSnapshot))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.CityNamesSnapshot), ((object)obj).GetType());
      global::System.Collections.Generic.List<string> existingCityNames = obj.ExistingCityNames;
      if (existingCityNames != null)
      {
        foreach (string str in existingCityNames)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          // Strings go out as length-delimited UTF-8, and each name is written as a separate field
          // rather than packed together.
          ProtoWriter.WriteString(str, writer);
        }
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Rebuilds the list of existing city names, appending to obj's current list when it has one.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.CityNamesSnapshot Read(global::MelteLio.StrategyX.Common.Api.CityNamesSnapshot obj, ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            if (obj == null)
              ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CityNamesSnapshot(), reader);
            global::System.Collections.Generic.List<string> existingCityNames = obj.ExistingCityNames;
            global::System.Collections.Generic.List<string> stringList = existingCityNames;
            if (existingCityNames == null)
              existingCityNames = new global::System.Collections.Generic.List<string>();
            // The field number is kept so that the loop below reads every adjacent field 1 string
            // before it returns to the outer switch.
            int num = reader.FieldNumber;
            do
            {
              existingCityNames.Add(reader.ReadString());
            }
            while (reader.TryReadFieldHeader(num));
            // Same reference test as for the city locations: an existing list was filled in place,
            // so only a newly created one is assigned.
            stringList = (object)stringList == (object)existingCityNames ? null : existingCityNames;
            if (stringList != null)
              obj.ExistingCityNames = stringList;
            break;
          default:
            if (obj == null)
              ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CityNamesSnapshot(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
      }
      if (obj == null)
        ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CityNamesSnapshot(), reader);
      return obj;
    }

    /// <summary>
    /// Writes the user id as a nested field 1 when it is set, then always writes the finish time as
    /// field 2.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry obj, ProtoWriter writer)
    {
      if (((object)obj).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry), ((object)obj).GetType());
      global::MelteLio.StrategyX.Common.Api.UserId userId = obj.UserId;
      if (userId != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(userId, writer);
        Write(userId, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      long immuneFinishTime = obj.ImmuneFinishTime;
      // Field 2 is written even when the value is zero, so a read-back object always has
      // ImmuneFinishTime assigned.
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      // Int64 uses plain varint encoding, so a negative time takes ten bytes on the wire.
      ProtoWriter.WriteInt64(immuneFinishTime, writer);
      ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes one immunity entry. A later field 2 overwrites an earlier one, while a repeated
    /// field 1 merges into the existing user id.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry Read(global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry obj, ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            if (obj == null)
              ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry(), reader);
            global::MelteLio.StrategyX.Common.Api.UserId userId = obj.UserId;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            global::MelteLio.StrategyX.Common.Api.UserId userId1 = Read(userId, reader);
            ProtoReader.EndSubItem(token, reader);
            if (userId1 != null) { obj.UserId = userId1; }
            break;
          case 2:
            if (obj == null)
              ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry(), reader);
            // The value is read as a plain signed varint, matching the WriteInt64 call on the
            // write side.
            long num = reader.ReadInt64();
            obj.ImmuneFinishTime = num;
            break;
          default:
            if (obj == null)
              ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
      }
      if (obj == null)
        ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry(), reader);
      return obj;
    }

    /// <summary>
    /// Writes each immunity entry as a repeated length-delimited field 1, using the entry Write
    /// overload for the contents.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.AttackImmuneTimesSnapshot obj, ProtoWriter writer)
    {
      if (((object)obj).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.AttackImmuneTimesSnapshot))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AttackImmuneTimesSnapshot), ((object)obj).GetType());
      global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry> list = obj.List;
      if (list != null)
      {
        foreach (global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry attackImmuneEntry in list)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(attackImmuneEntry, writer);
          Write(attackImmuneEntry, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes the list of immunity entries, using the same in-place append and reference test as
    /// the other list readers.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.AttackImmuneTimesSnapshot Read(global::MelteLio.StrategyX.Common.Api.AttackImmuneTimesSnapshot obj, ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            if (obj == null)
              ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.AttackImmuneTimesSnapshot(), reader);
            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry> list1 = obj.List;
            global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry> attackImmuneEntryList = list1;
            if (list1 == null)
              list1 = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry>();
            // The current field number, 1, lets TryReadFieldHeader gather all adjacent entries in
            // one pass.
            int attackImmuneEntryCount = reader.FieldNumber;
            do
            {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              // A null target makes the entry reader create a new entry for every element.
              global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry item = Read((global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry)null, reader);
              ProtoReader.EndSubItem(token, reader);
              list1.Add(item);
            }
            while (reader.TryReadFieldHeader(attackImmuneEntryCount));
            // A newly created list is assigned to obj, while an existing one was already filled in
            // place and is left as it is.
            attackImmuneEntryList = (object)attackImmuneEntryList == (object)list1 ? null : list1;
            if (attackImmuneEntryList != null)
              obj.List = attackImmuneEntryList;
            break;
          default:
            if (obj == null)
              ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.AttackImmuneTimesSnapshot(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
      }
      if (obj == null)
        ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.AttackImmuneTimesSnapshot(), reader);
      return obj;
    }

    /// <summary>
    /// Writes the generator type as field 1 with an explicit mapping from enum value to number,
    /// then always writes the amount as field 2.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.MonsterGeneratorToSpawn obj, ProtoWriter writer)
    {
      if (((object)obj).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.MonsterGeneratorToSpawn))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.MonsterGeneratorToSpawn), ((object)obj).GetType());
      global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType generatorType = obj.GeneratorType;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      // The wire numbers are fixed here, from Bandit as 0 through AcropolisBoss as 6. Changing
      // this table without changing the one in Read would make both sides decode the wrong types.
      switch (generatorType)
      {
        case global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType.Bandit:
          ProtoWriter.WriteInt32(0, writer);
          break;
        case global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType.HardBoss:
          ProtoWriter.WriteInt32(1, writer);
          break;
        case global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType.Limb:
          ProtoWriter.WriteInt32(2, writer);
          break;
        case global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType.Boss:
          ProtoWriter.WriteInt32(3, writer);
          break;
        case global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType.SoftBoss:
          ProtoWriter.WriteInt32(4, writer);
          break;
        case global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType.CapitalBoss:
          ProtoWriter.WriteInt32(5, writer);
          break;
        case global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType.AcropolisBoss:
          ProtoWriter.WriteInt32(6, writer);
          break;
        default:
          // Any enum value outside the seven listed ones makes the writer throw instead of writing
          // a number.
          ProtoWriter.ThrowEnumException(writer, (object)generatorType);
          break;
      }
      ulong amount = obj.Amount;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      // The amount is an unsigned varint. A zero amount is still written, so the field is always
      // present.
      ProtoWriter.WriteUInt64(amount, writer);
      ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes a monster generator entry, turning the wire number for field 1 back into the enum
    /// through the same fixed table.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.MonsterGeneratorToSpawn Read(global::MelteLio.StrategyX.Common.Api.MonsterGeneratorToSpawn obj, ProtoReader reader)
    {
      // Declared outside the loop and starting at the enum's default. It is only assigned to obj
      // after a field 1 has been read.
      global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType generatorType = default(global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType);
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            if (obj == null)
              ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.MonsterGeneratorToSpawn(), reader);
            int generatorValue = reader.ReadInt32();
            // The mapping mirrors Write: for example, wire value 3 gives Boss and 6 gives
            // AcropolisBoss.
            switch (generatorValue)
            {
              case 0:
                generatorType = global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType.Bandit;
                break;
              case 1:
                generatorType = global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType.HardBoss;
                break;
              case 2:
                generatorType = global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType.Limb;
                break;
              case 3:
                generatorType = global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType.Boss;
                break;
              case 4:
                generatorType = global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType.SoftBoss;
                break;
              case 5:
                generatorType = global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType.CapitalBoss;
                break;
              case 6:
                generatorType = global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType.AcropolisBoss;
                break;
              default:
                // Any number other than 0 to 6 makes the reader throw instead of storing an
                // unmapped enum value.
                reader.ThrowEnumException(typeof (global::MelteLio.StrategyX.Common.Api.KingdomCellGeneratorType), generatorValue);
                break;
            }
            obj.GeneratorType = generatorType;
            break;
          case 2:
            if (obj == null)
              ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.MonsterGeneratorToSpawn(), reader);
            // Read as an unsigned 64-bit varint, matching WriteUInt64, so the full ulong range of
            // amounts is kept.
            ulong num = reader.ReadUInt64();
            obj.Amount = num;
            break;
          default:
            if (obj == null)
              ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.MonsterGeneratorToSpawn(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
      }
      // With no fields at all, the result is a new default instance, with neither GeneratorType
      // nor Amount set by this method.
      if (obj == null)
        ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.MonsterGeneratorToSpawn(), reader);
      return obj;
    }
  }
}
