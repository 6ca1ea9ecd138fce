/*
 * Encodes and decodes the shared battle and notification records in protobuf wire format, as one
 * part of a partial TypeModel. Each record type gets a Write/Read pair. A Write checks the exact
 * runtime type, writes the known fields in field-number order, then re-emits any unknown fields
 * that were kept. A Read loops over field headers until the current message ends. It creates the
 * target object lazily, or fills the one passed in, and stores unrecognised fields on it through
 * IExtensible. List and nested records call the matching element overload inside a sub-item token,
 * so the recursion follows the message nesting exactly.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace MelteLio.StrategyX.Common.Serializer
{
  public sealed partial class UnitySerializer : TypeModel
  {
    /// <summary>
    /// Serialises the category container. Each element is written as its own length-delimited field
    /// 1 entry, one header per element with no packing, so a list of three categories produces
    /// three 0x0A-tagged sub-messages.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.PushNotificationCategories obj, ProtoWriter writer)
    {
      // Only the exact type is accepted; a derived instance is rejected instead of being written
      // with this type's field layout.
      if (obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.PushNotificationCategories))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.PushNotificationCategories), obj.GetType());
      // A null list writes nothing at all, which the reader sees the same way as an empty list.
      if (obj.Categories != null)
      {
        foreach (global::MelteLio.StrategyX.Common.Api.PushNotificationCategoryData category in obj.Categories)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          // The token brackets the nested message so the writer can put its length prefix around
          // the bytes the element overload produces; StartSubItem and EndSubItem must always be
          // paired.
          SubItemToken token = ProtoWriter.StartSubItem((object) category, writer);
          UnitySerializer.Write(category, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      // Unknown fields kept from an earlier Read go out after the known ones, so a round trip
      // keeps data this code does not model.
      ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Deserialises the category container, merging into obj when the caller supplies one. It
    /// returns a non-null instance even for an empty message.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.PushNotificationCategories Read(
      global::MelteLio.StrategyX.Common.Api.PushNotificationCategories obj,
      ProtoReader reader)
    {
      int num;
      // A header value of zero or less means the current message or sub-item has no more fields,
      // which ends the loop.
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num == 1)
        {
          // The object is created only once a field arrives. A caller-supplied instance is filled
          // in place and never replaced.
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.PushNotificationCategories notificationCategories = new global::MelteLio.StrategyX.Common.Api.PushNotificationCategories();
            // The new instance is registered with the reader before its fields are filled, as
            // protobuf-net expects for objects it creates itself.
            ProtoReader.NoteObject((object) notificationCategories, reader);
            obj = notificationCategories;
          }
          // An existing list is reused and appended to, so decoding into a populated object adds
          // to its categories rather than replacing them.
          List<global::MelteLio.StrategyX.Common.Api.PushNotificationCategoryData> categories = obj.Categories;
          List<global::MelteLio.StrategyX.Common.Api.PushNotificationCategoryData> one = categories;
          if (categories == null)
            categories = new List<global::MelteLio.StrategyX.Common.Api.PushNotificationCategoryData>();
          // The field number is kept so that the do/while below can take in every directly
          // following entry with the same number in one pass.
          int field = reader.FieldNumber;
          do
          {
            List<global::MelteLio.StrategyX.Common.Api.PushNotificationCategoryData> notificationCategoryDataList = categories;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            // Each element starts from null, so every entry becomes a fresh
            // PushNotificationCategoryData rather than sharing one instance.
            global::MelteLio.StrategyX.Common.Api.PushNotificationCategoryData notificationCategoryData = UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.PushNotificationCategoryData) null, reader);
            ProtoReader.EndSubItem(token, reader);
            notificationCategoryDataList.Add(notificationCategoryData);
          }
          while (reader.TryReadFieldHeader(field));
          // The property is set only when a new list was created here; if the existing list was
          // reused, it already holds the added items. For example, with the wire fields 1,1,7,1
          // the first pass creates the list and adds two items, field 7 goes to the extension
          // data, and the second pass appends the third item to that same list.
          List<global::MelteLio.StrategyX.Common.Api.PushNotificationCategoryData> list = (object) one == (object) categories ? (List<global::MelteLio.StrategyX.Common.Api.PushNotificationCategoryData>) null : categories;
          if (list != null)
            obj.Categories = list;
        }
        else
        {
          // Any unrecognised field still forces the object to exist, so the unknown bytes have
          // somewhere to be stored.
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.PushNotificationCategories notificationCategories = new global::MelteLio.StrategyX.Common.Api.PushNotificationCategories();
            ProtoReader.NoteObject((object) notificationCategories, reader);
            obj = notificationCategories;
          }
          reader.AppendExtensionData((IExtensible) obj);
        }
      }
      // A message with no fields at all still yields a new, registered instance, so callers never
      // get null back.
      if (obj == null)
      {
        global::MelteLio.StrategyX.Common.Api.PushNotificationCategories notificationCategories = new global::MelteLio.StrategyX.Common.Api.PushNotificationCategories();
        ProtoReader.NoteObject((object) notificationCategories, reader);
        obj = notificationCategories;
      }
      return obj;
    }

    /// <summary>
    /// Writes a standalone ClashOccuredAt as field 1 in varint form. Only the values 1 through 9
    /// have a mapping.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.ClashOccuredAt obj, ProtoWriter writer)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      // Each permitted value is written under its own number. Anything else, including the enum
      // default of 0, is rejected by ThrowEnumException.
      if (obj == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 1)
        ProtoWriter.WriteInt32(1, writer);
      else if (obj == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 2)
        ProtoWriter.WriteInt32(2, writer);
      else if (obj == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 3)
        ProtoWriter.WriteInt32(3, writer);
      else if (obj == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 4)
        ProtoWriter.WriteInt32(4, writer);
      else if (obj == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 5)
        ProtoWriter.WriteInt32(5, writer);
      else if (obj == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 6)
        ProtoWriter.WriteInt32(6, writer);
      else if (obj == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 7)
        ProtoWriter.WriteInt32(7, writer);
      else if (obj == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 8)
        ProtoWriter.WriteInt32(8, writer);
      else if (obj == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 9)
        ProtoWriter.WriteInt32(9, writer);
      else
        ProtoWriter.ThrowEnumException(writer, (object) obj);
    }

    /// <summary>
    /// Reads a ClashOccuredAt from the current varint. The obj argument is not consulted, because
    /// an enum value has nothing to merge.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.ClashOccuredAt Read(
      global::MelteLio.StrategyX.Common.Api.ClashOccuredAt obj,
      ProtoReader reader)
    {
      // A starting value is needed only to keep the compiler satisfied; every value that passes
      // the switch overwrites it.
      global::MelteLio.StrategyX.Common.Api.ClashOccuredAt clashOccuredAt = default;
      // The number is read as a plain int32 and mapped back case by case. For example, the wire
      // byte 0x05 becomes (ClashOccuredAt)5.
      int value = reader.ReadInt32();
      switch (value)
      {
        case 1:
          clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 1;
          break;
        case 2:
          clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 2;
          break;
        case 3:
          clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 3;
          break;
        case 4:
          clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 4;
          break;
        case 5:
          clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 5;
          break;
        case 6:
          clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 6;
          break;
        case 7:
          clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 7;
          break;
        case 8:
          clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 8;
          break;
        case 9:
          clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 9;
          break;
        // Values outside 1 to 9, such as 0 or 10, are handed to ThrowEnumException rather than
        // cast through unchecked.
        default:
          reader.ThrowEnumException(typeof (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt), value);
          break;
      }
      return clashOccuredAt;
    }

    /// <summary>
    /// Writes a standalone PlayerRoleInBattle as field 1 in varint form. It accepts only the values
    /// 1 through 4.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle obj, ProtoWriter writer)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      // The same explicit mapping is used as for ClashOccuredAt. A default-valued role of 0 is not
      // in the table, so it is rejected.
      if (obj == (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle) 1)
        ProtoWriter.WriteInt32(1, writer);
      else if (obj == (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle) 2)
        ProtoWriter.WriteInt32(2, writer);
      else if (obj == (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle) 3)
        ProtoWriter.WriteInt32(3, writer);
      else if (obj == (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle) 4)
        ProtoWriter.WriteInt32(4, writer);
      else
        ProtoWriter.ThrowEnumException(writer, (object) obj);
    }

    /// <summary>
    /// Reads a PlayerRoleInBattle from the current varint, ignoring obj, and keeps the 1 to 4 range
    /// that Write enforces.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle Read(
      global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle obj,
      ProtoReader reader)
    {
      global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle roleInBattle = default;
      int value = reader.ReadInt32();
      switch (value)
      {
        case 1:
          roleInBattle = (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle) 1;
          break;
        case 2:
          roleInBattle = (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle) 2;
          break;
        case 3:
          roleInBattle = (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle) 3;
          break;
        case 4:
          roleInBattle = (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle) 4;
          break;
        // Any number outside 1 to 4 goes to ThrowEnumException, so the two sides agree on exactly
        // which values exist.
        default:
          reader.ThrowEnumException(typeof (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle), value);
          break;
      }
      return roleInBattle;
    }

    /// <summary>
    /// Serialises one healing bonus tier. The four scalar fields are always written, even when they
    /// are zero, and the nested boost is written only when present.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.HealingBonusData obj, ProtoWriter writer)
    {
      // As with the other records, a subclass instance is rejected rather than written with this
      // layout.
      if (obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.HealingBonusData))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.HealingBonusData), obj.GetType());
      // The level bounds are int32 varints under tags 0x08 and 0x10. For example, LevelMin 1 and
      // LevelMax 10 encode as 08 01 10 0A; a negative bound would take ten bytes in standard
      // varint encoding.
      int levelMin = obj.LevelMin;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(levelMin, writer);
      int levelMax = obj.LevelMax;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(levelMax, writer);
      // The two influence values are unsigned 64-bit varints under tags 0x18 and 0x20, so values
      // above the int64 range still round-trip.
      ulong influenceCrit = obj.InfluenceCrit;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteUInt64(influenceCrit, writer);
      ulong influenceMax = obj.InfluenceMax;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteUInt64(influenceMax, writer);
      // A null HealingBoost leaves field 5 out entirely. On reading, that leaves whatever
      // HealingBoost the target object already had.
      if (obj.HealingBoost != null)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
        // Field 5 is a length-delimited sub-message with tag 0x2A, and the SimpleBoostValue
        // overload writes its contents.
        SubItemToken token = ProtoWriter.StartSubItem((object) obj.HealingBoost, writer);
        UnitySerializer.Write(obj.HealingBoost, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Deserialises a healing bonus tier field by field. Fields may arrive in any order, and a
    /// repeated scalar field keeps the last value read.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.HealingBonusData Read(
      global::MelteLio.StrategyX.Common.Api.HealingBonusData obj,
      ProtoReader reader)
    {
      int num;
      // As in the other readers, every branch first makes sure obj exists before assigning to it.
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num == 1)
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.HealingBonusData healingBonusData = new global::MelteLio.StrategyX.Common.Api.HealingBonusData();
            ProtoReader.NoteObject((object) healingBonusData, reader);
            obj = healingBonusData;
          }
          // The level bounds are read back as int32 to match the int32 writes; their order on the
          // wire does not matter.
          int num1 = reader.ReadInt32();
          obj.LevelMin = num1;
        }
        else if (num == 2)
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.HealingBonusData healingBonusData = new global::MelteLio.StrategyX.Common.Api.HealingBonusData();
            ProtoReader.NoteObject((object) healingBonusData, reader);
            obj = healingBonusData;
          }
          int num1 = reader.ReadInt32();
          obj.LevelMax = num1;
        }
        else if (num == 3)
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.HealingBonusData healingBonusData = new global::MelteLio.StrategyX.Common.Api.HealingBonusData();
            ProtoReader.NoteObject((object) healingBonusData, reader);
            obj = healingBonusData;
          }
          // The influence values are read as ulong so that the full unsigned range survives.
          ulong num1 = reader.ReadUInt64();
          obj.InfluenceCrit = num1;
        }
        else if (num == 4)
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.HealingBonusData healingBonusData = new global::MelteLio.StrategyX.Common.Api.HealingBonusData();
            ProtoReader.NoteObject((object) healingBonusData, reader);
            obj = healingBonusData;
          }
          ulong num1 = reader.ReadUInt64();
          obj.InfluenceMax = num1;
        }
        else if (num == 5)
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.HealingBonusData healingBonusData = new global::MelteLio.StrategyX.Common.Api.HealingBonusData();
            ProtoReader.NoteObject((object) healingBonusData, reader);
            obj = healingBonusData;
          }
          // The current boost is passed into the nested Read so that a boost already on the object
          // is filled in place rather than replaced.
          global::MelteLio.StrategyX.Common.Api.SimpleBoostValue healingBoost = obj.HealingBoost;
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // The sub-item token limits the nested Read to the boost's own bytes, so its header loop
          // stops at the end of field 5.
          global::MelteLio.StrategyX.Common.Api.SimpleBoostValue simpleBoostValue = UnitySerializer.Read(healingBoost, reader);
          ProtoReader.EndSubItem(token, reader);
          global::MelteLio.StrategyX.Common.Api.SimpleBoostValue simpleBoostValue1 = simpleBoostValue;
          // The result is assigned only when it is non-null, which keeps an existing boost
          // reference in place.
          if (simpleBoostValue1 != null)
            obj.HealingBoost = simpleBoostValue1;
        }
        else
        {
          // Unrecognised fields are kept on the tier so that its Write can emit them again.
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.HealingBonusData healingBonusData = new global::MelteLio.StrategyX.Common.Api.HealingBonusData();
            ProtoReader.NoteObject((object) healingBonusData, reader);
            obj = healingBonusData;
          }
          reader.AppendExtensionData((IExtensible) obj);
        }
      }
      // An empty sub-message still produces a tier whose fields are all left at their defaults.
      if (obj == null)
      {
        global::MelteLio.StrategyX.Common.Api.HealingBonusData healingBonusData = new global::MelteLio.StrategyX.Common.Api.HealingBonusData();
        ProtoReader.NoteObject((object) healingBonusData, reader);
        obj = healingBonusData;
      }
      return obj;
    }

    /// <summary>
    /// Serialises a list of healing bonus tiers. Each one becomes its own length-delimited field 1
    /// entry, in list order.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.HealingBonusesList obj, ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.HealingBonusesList))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.HealingBonusesList), obj.GetType());
      // A null list writes no entries; after a Read, it comes back as whatever list the target
      // already held.
      if (obj.List != null)
      {
        foreach (global::MelteLio.StrategyX.Common.Api.HealingBonusData healingBonusData in obj.List)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem((object) healingBonusData, writer);
          UnitySerializer.Write(healingBonusData, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Deserialises the tier list, appending decoded tiers to any list already on obj and keeping
    /// their wire order.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.HealingBonusesList Read(
      global::MelteLio.StrategyX.Common.Api.HealingBonusesList obj,
      ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num == 1)
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.HealingBonusesList healingBonusesList = new global::MelteLio.StrategyX.Common.Api.HealingBonusesList();
            ProtoReader.NoteObject((object) healingBonusesList, reader);
            obj = healingBonusesList;
          }
          // The list is reused when present. That is why decoding twice into the same object
          // doubles its entries.
          List<global::MelteLio.StrategyX.Common.Api.HealingBonusData> list = obj.List;
          List<global::MelteLio.StrategyX.Common.Api.HealingBonusData> one = list;
          if (list == null)
            list = new List<global::MelteLio.StrategyX.Common.Api.HealingBonusData>();
          int field = reader.FieldNumber;
          do
          {
            List<global::MelteLio.StrategyX.Common.Api.HealingBonusData> healingBonusDataList = list;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            // Each tier is decoded into a fresh instance, because null is passed as the target.
            global::MelteLio.StrategyX.Common.Api.HealingBonusData healingBonusData = UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.HealingBonusData) null, reader);
            ProtoReader.EndSubItem(token, reader);
            healingBonusDataList.Add(healingBonusData);
          }
          while (reader.TryReadFieldHeader(field));
          // The property is assigned only when a new list was created; the identity check skips
          // assigning the same list back to itself.
          List<global::MelteLio.StrategyX.Common.Api.HealingBonusData> healingBonusDataList1 = (object) one == (object) list ? (List<global::MelteLio.StrategyX.Common.Api.HealingBonusData>) null : list;
          if (healingBonusDataList1 != null)
            obj.List = healingBonusDataList1;
        }
        else
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.HealingBonusesList healingBonusesList = new global::MelteLio.StrategyX.Common.Api.HealingBonusesList();
            ProtoReader.NoteObject((object) healingBonusesList, reader);
            obj = healingBonusesList;
          }
          reader.AppendExtensionData((IExtensible) obj);
        }
      }
      if (obj == null)
      {
        global::MelteLio.StrategyX.Common.Api.HealingBonusesList healingBonusesList = new global::MelteLio.StrategyX.Common.Api.HealingBonusesList();
        ProtoReader.NoteObject((object) healingBonusesList, reader);
        obj = healingBonusesList;
      }
      return obj;
    }

    /// <summary>
    /// Serialises one survival-rate entry: the battle situation, the player role, and a double
    /// rate, always all three.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate obj, ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate), obj.GetType());
      // The situation value is mapped inline with the same 1 to 9 table as the standalone enum
      // writer. An unset value of 0 causes ThrowEnumException.
      global::MelteLio.StrategyX.Common.Api.ClashOccuredAt clashOccuredAt = obj.ClashOcurredAt;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      if (clashOccuredAt == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 1)
        ProtoWriter.WriteInt32(1, writer);
      else if (clashOccuredAt == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 2)
        ProtoWriter.WriteInt32(2, writer);
      else if (clashOccuredAt == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 3)
        ProtoWriter.WriteInt32(3, writer);
      else if (clashOccuredAt == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 4)
        ProtoWriter.WriteInt32(4, writer);
      else if (clashOccuredAt == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 5)
        ProtoWriter.WriteInt32(5, writer);
      else if (clashOccuredAt == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 6)
        ProtoWriter.WriteInt32(6, writer);
      else if (clashOccuredAt == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 7)
        ProtoWriter.WriteInt32(7, writer);
      else if (clashOccuredAt == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 8)
        ProtoWriter.WriteInt32(8, writer);
      else if (clashOccuredAt == (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 9)
        ProtoWriter.WriteInt32(9, writer);
      else
        ProtoWriter.ThrowEnumException(writer, (object) clashOccuredAt);
      // The role goes into field 2 with the same 1 to 4 mapping, so both enums must be set to a
      // listed value before writing.
      global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle playerRole = obj.PlayerRole;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      if (playerRole == (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle) 1)
        ProtoWriter.WriteInt32(1, writer);
      else if (playerRole == (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle) 2)
        ProtoWriter.WriteInt32(2, writer);
      else if (playerRole == (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle) 3)
        ProtoWriter.WriteInt32(3, writer);
      else if (playerRole == (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle) 4)
        ProtoWriter.WriteInt32(4, writer);
      else
        ProtoWriter.ThrowEnumException(writer, (object) playerRole);
      double survivalRate = obj.SurvivalRate;
      // The rate uses the fixed 64-bit wire type with tag 0x19 and takes eight bytes whatever its
      // value, for example 0.75 as an IEEE 754 double.
      ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, writer);
      ProtoWriter.WriteDouble(survivalRate, writer);
      // Kept unknown fields follow the three known ones.
      ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Deserialises a survival-rate entry, checking both enum fields against their permitted ranges
    /// while reading.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate Read(
      global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate obj,
      ProtoReader reader)
    {
      // These locals hold the decoded enum values between the switch and the property assignment
      // in each branch.
      global::MelteLio.StrategyX.Common.Api.ClashOccuredAt clashOccuredAt = default;
      global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle roleInBattle = default;
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num == 1)
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate unitSurvivalRate = new global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate();
            ProtoReader.NoteObject((object) unitSurvivalRate, reader);
            obj = unitSurvivalRate;
          }
          // Field 1 is decoded with the same 1 to 9 table as the standalone reader. A value of 10
          // is rejected, while a value of 3 is stored as (ClashOccuredAt)3.
          int value = reader.ReadInt32();
          switch (value)
          {
            case 1:
              clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 1;
              break;
            case 2:
              clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 2;
              break;
            case 3:
              clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 3;
              break;
            case 4:
              clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 4;
              break;
            case 5:
              clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 5;
              break;
            case 6:
              clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 6;
              break;
            case 7:
              clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 7;
              break;
            case 8:
              clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 8;
              break;
            case 9:
              clashOccuredAt = (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt) 9;
              break;
            // An unknown situation number goes to ThrowEnumException rather than being stored.
            default:
              reader.ThrowEnumException(typeof (global::MelteLio.StrategyX.Common.Api.ClashOccuredAt), value);
              break;
          }
          global::MelteLio.StrategyX.Common.Api.ClashOccuredAt clashOccuredAt1 = clashOccuredAt;
          // If field 1 appears more than once, the last value decoded is the one assigned.
          obj.ClashOcurredAt = clashOccuredAt1;
        }
        else if (num == 2)
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate unitSurvivalRate = new global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate();
            ProtoReader.NoteObject((object) unitSurvivalRate, reader);
            obj = unitSurvivalRate;
          }
          // Field 2 is mapped back through the 1 to 4 role table.
          int value = reader.ReadInt32();
          switch (value)
          {
            case 1:
              roleInBattle = (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle) 1;
              break;
            case 2:
              roleInBattle = (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle) 2;
              break;
            case 3:
              roleInBattle = (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle) 3;
              break;
            case 4:
              roleInBattle = (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle) 4;
              break;
            default:
              reader.ThrowEnumException(typeof (global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle), value);
              break;
          }
          global::MelteLio.StrategyX.Common.Api.PlayerRoleInBattle roleInBattle1 = roleInBattle;
          // If field 2 never appears, the property keeps its value from construction or from the
          // caller's object.
          obj.PlayerRole = roleInBattle1;
        }
        else if (num == 3)
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate unitSurvivalRate = new global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate();
            ProtoReader.NoteObject((object) unitSurvivalRate, reader);
            obj = unitSurvivalRate;
          }
          // The rate is read as an eight-byte double, matching the Fixed64 write.
          double num1 = reader.ReadDouble();
          obj.SurvivalRate = num1;
        }
        else
        {
          // Any other field number is kept as extension data on the entry.
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate unitSurvivalRate = new global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate();
            ProtoReader.NoteObject((object) unitSurvivalRate, reader);
            obj = unitSurvivalRate;
          }
          reader.AppendExtensionData((IExtensible) obj);
        }
      }
      // An empty entry message still returns a new instance, so a list read never adds null
      // elements.
      if (obj == null)
      {
        global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate unitSurvivalRate = new global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate();
        ProtoReader.NoteObject((object) unitSurvivalRate, reader);
        obj = unitSurvivalRate;
      }
      return obj;
    }

    /// <summary>
    /// Serialises the survival-rate list as repeated length-delimited field 1 entries, one per
    /// element and in order.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.UnitSurvivalRatesList obj, ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.UnitSurvivalRatesList))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.UnitSurvivalRatesList), obj.GetType());
      // A null list writes no elements, and only the extension data is emitted.
      if (obj.List != null)
      {
        foreach (global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate unitSurvivalRate in obj.List)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem((object) unitSurvivalRate, writer);
          UnitySerializer.Write(unitSurvivalRate, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Deserialises the survival-rate list, appending to any list the target object already holds.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.UnitSurvivalRatesList Read(
      global::MelteLio.StrategyX.Common.Api.UnitSurvivalRatesList obj,
      ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num == 1)
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.UnitSurvivalRatesList unitSurvivalRatesList = new global::MelteLio.StrategyX.Common.Api.UnitSurvivalRatesList();
            ProtoReader.NoteObject((object) unitSurvivalRatesList, reader);
            obj = unitSurvivalRatesList;
          }
          // Reusing the existing list means that merging into a populated object adds the new
          // entries after the old ones.
          List<global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate> list = obj.List;
          List<global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate> one = list;
          if (list == null)
            list = new List<global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate>();
          int field = reader.FieldNumber;
          do
          {
            List<global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate> unitSurvivalRateList = list;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            // Each entry starts from a null target, so the nested Read creates a separate
            // UnitSurvivalRate for each one.
            global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate unitSurvivalRate = UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate) null, reader);
            ProtoReader.EndSubItem(token, reader);
            unitSurvivalRateList.Add(unitSurvivalRate);
          }
          while (reader.TryReadFieldHeader(field));
          // Only a newly created list has to be stored back on the object; a reused list already
          // contains the added entries.
          List<global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate> unitSurvivalRateList1 = (object) one == (object) list ? (List<global::MelteLio.StrategyX.Common.Api.UnitSurvivalRate>) null : list;
          if (unitSurvivalRateList1 != null)
            obj.List = unitSurvivalRateList1;
        }
        else
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.UnitSurvivalRatesList unitSurvivalRatesList = new global::MelteLio.StrategyX.Common.Api.UnitSurvivalRatesList();
            ProtoReader.NoteObject((object) unitSurvivalRatesList, reader);
            obj = unitSurvivalRatesList;
          }
          reader.AppendExtensionData((IExtensible) obj);
        }
      }
      // An empty list message yields a new container whose List is left as its constructor set it.
      if (obj == null)
      {
        global::MelteLio.StrategyX.Common.Api.UnitSurvivalRatesList unitSurvivalRatesList = new global::MelteLio.StrategyX.Common.Api.UnitSurvivalRatesList();
        ProtoReader.NoteObject((object) unitSurvivalRatesList, reader);
        obj = unitSurvivalRatesList;
      }
      return obj;
    }
  }
}
