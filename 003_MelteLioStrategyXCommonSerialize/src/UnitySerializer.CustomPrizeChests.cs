/*
 * Converts shop bundle name lists, custom prize chests and their parts, chest state notifications,
 * chest descriptor lists and two bank enums to and from protobuf wire format, using paired static
 * Write and Read overloads on the partial UnitySerializer type model. Each writer emits its known
 * fields in ascending field-number order. It nests message-typed fields as length-prefixed
 * sub-items by calling the matching Write overload, then replays any stored extension data. Each
 * reader loops over field headers until none are left, creates its target object on the first
 * field, and routes each known field to a property or to a nested Read overload. Every nested call
 * sits between StartSubItem and EndSubItem, which keeps reader and writer aligned on where each
 * sub-message ends.
 */
namespace MelteLio.StrategyX.Common.Serializer
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  public sealed partial class UnitySerializer : TypeModel
  {
    /// <summary>
    /// Writes each entry of List as its own field-1 sub-message rather than as one block, so three
    /// names give three length-prefixed records, each starting with key byte 0x0A (field 1, wire
    /// type 2). A null List and an empty List both write nothing for field 1, so the reader cannot
    /// tell them apart.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.ShopBundleNameList obj, ProtoWriter writer)
    {
      // Only an object whose runtime type is exactly ShopBundleNameList skips the call to
      // ThrowUnexpectedSubtype, so a derived instance is reported there instead of going through
      // this layout. A null obj fails one step earlier, at GetType.
      if ((object)obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.ShopBundleNameList))
        ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.ShopBundleNameList), obj.GetType());
      // When List is null the field is left out entirely, and a reader then keeps whatever List
      // the new object starts with.
      if (obj.List != null)
      {
        List<global::MelteLio.StrategyX.Common.Api.ShopBundleName> list = obj.List;
        if (list != null)
        {
          // Each entry goes straight to the ShopBundleName overload, whose type check calls
          // GetType on it, so entries must be non-null.
          foreach (global::MelteLio.StrategyX.Common.Api.ShopBundleName obj1 in list)
          {
            ProtoWriter.WriteFieldHeader((int) 1, WireType.String, writer);
            // StartSubItem opens a length-delimited region for the nested message and EndSubItem
            // closes it, so the nested writer does not need to know its own length in advance.
            SubItemToken token = ProtoWriter.StartSubItem((object) obj1, writer);
            global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(obj1, writer);
            ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
      // Unknown fields kept by an earlier Read are written after all known fields. A message from
      // a peer with extra fields therefore comes back out with those fields intact, but moved to
      // the end.
      ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Merges fields into obj when one is passed, otherwise builds a new ShopBundleNameList. The
    /// result is non-null in every path: for a zero-length message the loop exits at once and the
    /// final block creates an empty instance.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.ShopBundleNameList Read(
      global::MelteLio.StrategyX.Common.Api.ShopBundleNameList obj,
      ProtoReader reader)
    {
      SubItemToken token;
      int data;
      // ReadFieldHeader returns the next field number, or zero once the current sub-message or
      // stream is used up, which ends the loop.
      while ((data = reader.ReadFieldHeader()) > 0)
      {
        if (data == 1)
        {
          // The object is created on demand and registered with NoteObject at once, before any
          // nested read, so the reader already has it on record while its children are parsed.
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.ShopBundleNameList bundleNameList = new global::MelteLio.StrategyX.Common.Api.ShopBundleNameList();
            ProtoReader.NoteObject((object) bundleNameList, reader);
            obj = bundleNameList;
          }
          // An existing List is reused, so later field-1 groups append to it. list2 keeps the
          // original reference, which decides later whether the property must be assigned.
          List<global::MelteLio.StrategyX.Common.Api.ShopBundleName> list1 = obj.List;
          List<global::MelteLio.StrategyX.Common.Api.ShopBundleName> list2 = list1;
          if (list1 == null)
            list1 = new List<global::MelteLio.StrategyX.Common.Api.ShopBundleName>();
          // ReadFieldHeader has already consumed the first element's header, so the do-while reads
          // one element before asking TryReadFieldHeader for more. TryReadFieldHeader consumes a
          // header only if it matches fieldNumber, so any other field is left for the outer loop.
          int fieldNumber = reader.FieldNumber;
          do
          {
            token = ProtoReader.StartSubItem(reader);
            // Each element is read into a fresh instance, because passing null makes the nested
            // Read create one.
            list1.Add(global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.ShopBundleName) null, reader));
            ProtoReader.EndSubItem(token, reader);
          }
          while (reader.TryReadFieldHeader(fieldNumber));
          // If the original List was reused, list2 becomes null and nothing is assigned; if a new
          // list was built because List was null, that list is stored. Example: List is null and
          // three field-1 records arrive in a row, so one new list holding three names is assigned
          // once.
          list2 = list2 == list1 ? (List<global::MelteLio.StrategyX.Common.Api.ShopBundleName>) null : list1;
          if (list2 != null)
            obj.List = list2;
        }
        else
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.ShopBundleNameList bundleNameList = new global::MelteLio.StrategyX.Common.Api.ShopBundleNameList();
            ProtoReader.NoteObject((object) bundleNameList, reader);
            obj = bundleNameList;
          }
          // Any other field number, such as a field 2 this type does not know, is stored whole in
          // the object's extension data rather than dropped, which is why obj has to exist first.
          reader.AppendExtensionData((IExtensible) obj);
        }
      }
      if (obj == null)
      {
        global::MelteLio.StrategyX.Common.Api.ShopBundleNameList bundleNameList = new global::MelteLio.StrategyX.Common.Api.ShopBundleNameList();
        ProtoReader.NoteObject((object) bundleNameList, reader);
        obj = bundleNameList;
      }
      return obj;
    }

    /// <summary>
    /// Always writes the chest kind, then writes Contents, RegistrationData and Uid as nested
    /// sub-messages under fields 2, 3 and 4, each only when it is non-null.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.CustomPrizeChest obj, ProtoWriter writer)
    {
      if ((object)obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.CustomPrizeChest))
        ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.CustomPrizeChest), obj.GetType());
      // CustomPrizeChestKind is written even when it is zero, so a kind of 0 costs the two bytes
      // 0x08 0x00 instead of being left out. A negative kind takes a ten-byte varint under the
      // standard int32 encoding.
      int customPrizeChestKind = obj.CustomPrizeChestKind;
      ProtoWriter.WriteFieldHeader((int) 1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(customPrizeChestKind, writer);
      // A null Contents writes no field 2. A reader building a fresh chest then leaves Contents at
      // the value the new object starts with.
      if (obj.Contents != null)
      {
        ProtoWriter.WriteFieldHeader((int) 2, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem((object) obj.Contents, writer);
        global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(obj.Contents, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      // RegistrationData goes through the RegistrationBonusData writer further down, so it carries
      // its own DevicePlatform and extension data inside this field-3 record.
      if (obj.RegistrationData != null)
      {
        ProtoWriter.WriteFieldHeader((int) 3, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem((object) obj.RegistrationData, writer);
        global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(obj.RegistrationData, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      // Uid is nested as a ProtoGuid sub-message under field 4, so it takes a length prefix just
      // like the larger parts.
      if (obj.Uid != null)
      {
        ProtoWriter.WriteFieldHeader((int) 4, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem((object) obj.Uid, writer);
        global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(obj.Uid, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Accepts fields in any order and any number of times. For the scalar field 1 the last
    /// occurrence wins, while the message fields 2 to 4 are read into the instance the chest
    /// already holds.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.CustomPrizeChest Read(
      global::MelteLio.StrategyX.Common.Api.CustomPrizeChest obj,
      ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null)
            {
              global::MelteLio.StrategyX.Common.Api.CustomPrizeChest customPrizeChest = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChest();
              ProtoReader.NoteObject((object) customPrizeChest, reader);
              obj = customPrizeChest;
            }
            // A second field 1 in the same message overwrites the earlier kind.
            obj.CustomPrizeChestKind = reader.ReadInt32();
            continue;
          case 2:
            if (obj == null)
            {
              global::MelteLio.StrategyX.Common.Api.CustomPrizeChest customPrizeChest = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChest();
              ProtoReader.NoteObject((object) customPrizeChest, reader);
              obj = customPrizeChest;
            }
            // The current Contents is passed to the LootBag reader, so a repeated field 2 is read
            // into that existing bag rather than starting a new one.
            global::MelteLio.StrategyX.Common.Api.LootBag obj1 = obj.Contents;
            SubItemToken token1 = ProtoReader.StartSubItem(reader);
            global::MelteLio.StrategyX.Common.Api.LootBag lootBag = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(obj1, reader);
            ProtoReader.EndSubItem(token1, reader);
            global::MelteLio.StrategyX.Common.Api.LootBag loot1 = lootBag;
            if (loot1 != null)
            {
              obj.Contents = loot1;
              continue;
            }
            continue;
          case 3:
            if (obj == null)
            {
              global::MelteLio.StrategyX.Common.Api.CustomPrizeChest customPrizeChest = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChest();
              ProtoReader.NoteObject((object) customPrizeChest, reader);
              obj = customPrizeChest;
            }
            // The existing RegistrationData is passed in, so a repeated field 3 updates the same
            // instance. When it is null, the nested reader builds one.
            global::MelteLio.StrategyX.Common.Api.RegistrationBonusData obj2 = obj.RegistrationData;
            SubItemToken token2 = ProtoReader.StartSubItem(reader);
            global::MelteLio.StrategyX.Common.Api.RegistrationBonusData registrationBonusData = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(obj2, reader);
            ProtoReader.EndSubItem(token2, reader);
            global::MelteLio.StrategyX.Common.Api.RegistrationBonusData loot2 = registrationBonusData;
            // The RegistrationBonusData reader below returns a non-null object in every path, so
            // this branch always stores it. That store matters when RegistrationData was null and
            // a new instance was built.
            if (loot2 != null)
            {
              obj.RegistrationData = loot2;
              continue;
            }
            continue;
          case 4:
            if (obj == null)
            {
              global::MelteLio.StrategyX.Common.Api.CustomPrizeChest customPrizeChest = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChest();
              ProtoReader.NoteObject((object) customPrizeChest, reader);
              obj = customPrizeChest;
            }
            // The existing Uid is passed to the ProtoGuid reader in the same way as the other
            // nested fields, and its result replaces Uid only when non-null.
            global::MelteLio.StrategyX.Common.Api.ProtoGuid obj3 = obj.Uid;
            SubItemToken token3 = ProtoReader.StartSubItem(reader);
            global::MelteLio.StrategyX.Common.Api.ProtoGuid protoGuid = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(obj3, reader);
            ProtoReader.EndSubItem(token3, reader);
            global::MelteLio.StrategyX.Common.Api.ProtoGuid loot3 = protoGuid;
            if (loot3 != null)
            {
              obj.Uid = loot3;
              continue;
            }
            continue;
          // Any field number other than 1 to 4 goes to extension data, and Write sends it back out
          // after field 4.
          default:
            if (obj == null)
            {
              global::MelteLio.StrategyX.Common.Api.CustomPrizeChest customPrizeChest = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChest();
              ProtoReader.NoteObject((object) customPrizeChest, reader);
              obj = customPrizeChest;
            }
            reader.AppendExtensionData((IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
      {
        global::MelteLio.StrategyX.Common.Api.CustomPrizeChest customPrizeChest = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChest();
        ProtoReader.NoteObject((object) customPrizeChest, reader);
        obj = customPrizeChest;
      }
      return obj;
    }

    /// <summary>
    /// Uses the same repeated layout as the bundle name list: each CustomPrizeChest becomes a
    /// separate field-1 sub-message in list order. Entries must be non-null, because the chest
    /// writer calls GetType on its argument.
    /// </summary>
    private static void Write(
      global::MelteLio.StrategyX.Common.Api.UserCustomPrizesList obj,
      ProtoWriter writer)
    {
      if ((object)obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.UserCustomPrizesList))
        ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.UserCustomPrizesList), obj.GetType());
      if (obj.Prizes != null)
      {
        List<global::MelteLio.StrategyX.Common.Api.CustomPrizeChest> prizes = obj.Prizes;
        if (prizes != null)
        {
          foreach (global::MelteLio.StrategyX.Common.Api.CustomPrizeChest obj1 in prizes)
          {
            ProtoWriter.WriteFieldHeader((int) 1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem((object) obj1, writer);
            global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(obj1, writer);
            ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
      ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Prizes from several non-adjacent runs of field 1 all end up in one list, because the second
    /// run finds Prizes already set and appends to it.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.UserCustomPrizesList Read(
      global::MelteLio.StrategyX.Common.Api.UserCustomPrizesList obj,
      ProtoReader reader)
    {
      SubItemToken token;
      int data;
      while ((data = reader.ReadFieldHeader()) > 0)
      {
        if (data == 1)
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.UserCustomPrizesList customPrizesList = new global::MelteLio.StrategyX.Common.Api.UserCustomPrizesList();
            ProtoReader.NoteObject((object) customPrizesList, reader);
            obj = customPrizesList;
          }
          List<global::MelteLio.StrategyX.Common.Api.CustomPrizeChest> list1 = obj.Prizes;
          List<global::MelteLio.StrategyX.Common.Api.CustomPrizeChest> list2 = list1;
          if (list1 == null)
            list1 = new List<global::MelteLio.StrategyX.Common.Api.CustomPrizeChest>();
          int fieldNumber = reader.FieldNumber;
          do
          {
            token = ProtoReader.StartSubItem(reader);
            // Each prize goes through the CustomPrizeChest reader, so every nested chest gets the
            // same on-demand creation and extension-data handling.
            list1.Add(global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.CustomPrizeChest) null, reader));
            ProtoReader.EndSubItem(token, reader);
          }
          while (reader.TryReadFieldHeader(fieldNumber));
          list2 = list2 == list1 ? (List<global::MelteLio.StrategyX.Common.Api.CustomPrizeChest>) null : list1;
          if (list2 != null)
            obj.Prizes = list2;
        }
        else
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.UserCustomPrizesList customPrizesList = new global::MelteLio.StrategyX.Common.Api.UserCustomPrizesList();
            ProtoReader.NoteObject((object) customPrizesList, reader);
            obj = customPrizesList;
          }
          reader.AppendExtensionData((IExtensible) obj);
        }
      }
      if (obj == null)
      {
        global::MelteLio.StrategyX.Common.Api.UserCustomPrizesList customPrizesList = new global::MelteLio.StrategyX.Common.Api.UserCustomPrizesList();
        ProtoReader.NoteObject((object) customPrizesList, reader);
        obj = customPrizesList;
      }
      return obj;
    }

    /// <summary>
    /// Writes only DevicePlatform as a field-1 varint, followed by any extension data. For
    /// DevicePlatform 3 the known part is the two bytes 0x08 0x03, and a zero platform is still
    /// written.
    /// </summary>
    private static void Write(
      global::MelteLio.StrategyX.Common.Api.RegistrationBonusData obj,
      ProtoWriter writer)
    {
      if ((object)obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.RegistrationBonusData))
        ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.RegistrationBonusData), obj.GetType());
      int devicePlatform = obj.DevicePlatform;
      ProtoWriter.WriteFieldHeader((int) 1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(devicePlatform, writer);
      ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Returns a non-null object in every path, including an empty sub-message, so the null check
    /// in the chest reader's field-3 case always finds a value to store.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.RegistrationBonusData Read(
      global::MelteLio.StrategyX.Common.Api.RegistrationBonusData obj,
      ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null)
            {
              global::MelteLio.StrategyX.Common.Api.RegistrationBonusData bonusData = new global::MelteLio.StrategyX.Common.Api.RegistrationBonusData();
              ProtoReader.NoteObject((object) bonusData, reader);
              obj = bonusData;
            }
            // A repeated field 1 overwrites DevicePlatform, so the last value read is the one
            // kept.
            obj.DevicePlatform = reader.ReadInt32();
            continue;
          default:
            if (obj == null)
            {
              global::MelteLio.StrategyX.Common.Api.RegistrationBonusData bonusData = new global::MelteLio.StrategyX.Common.Api.RegistrationBonusData();
              ProtoReader.NoteObject((object) bonusData, reader);
              obj = bonusData;
            }
            reader.AppendExtensionData((IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
      {
        global::MelteLio.StrategyX.Common.Api.RegistrationBonusData bonusData = new global::MelteLio.StrategyX.Common.Api.RegistrationBonusData();
        ProtoReader.NoteObject((object) bonusData, reader);
        obj = bonusData;
      }
      return obj;
    }

    /// <summary>
    /// Writes Id as field 1 and NewState as field 2. NewState goes through the full
    /// CustomPrizeChest writer, so the notification carries the whole chest, including that chest's
    /// own extension data.
    /// </summary>
    private static void Write(
      global::MelteLio.StrategyX.Common.Api.CustomPrizeChestStateChangedNotification obj,
      ProtoWriter writer)
    {
      if ((object)obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.CustomPrizeChestStateChangedNotification))
        ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.CustomPrizeChestStateChangedNotification), obj.GetType());
      // A null Id or NewState is simply left out, so a notification can go out with neither field.
      if (obj.Id != null)
      {
        ProtoWriter.WriteFieldHeader((int) 1, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem((object) obj.Id, writer);
        global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(obj.Id, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      if (obj.NewState != null)
      {
        ProtoWriter.WriteFieldHeader((int) 2, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem((object) obj.NewState, writer);
        global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(obj.NewState, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads into the instances the notification already holds where it can. Reading into a reused
    /// notification therefore updates its held chest in place instead of swapping it.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.CustomPrizeChestStateChangedNotification Read(
      global::MelteLio.StrategyX.Common.Api.CustomPrizeChestStateChangedNotification obj,
      ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null)
            {
              global::MelteLio.StrategyX.Common.Api.CustomPrizeChestStateChangedNotification chestStateChangedNotification = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChestStateChangedNotification();
              ProtoReader.NoteObject((object) chestStateChangedNotification, reader);
              obj = chestStateChangedNotification;
            }
            // The current Id is handed to the ProtoGuid reader, and its result replaces Id only
            // when non-null.
            global::MelteLio.StrategyX.Common.Api.ProtoGuid obj1 = obj.Id;
            SubItemToken token1 = ProtoReader.StartSubItem(reader);
            global::MelteLio.StrategyX.Common.Api.ProtoGuid protoGuid = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(obj1, reader);
            ProtoReader.EndSubItem(token1, reader);
            global::MelteLio.StrategyX.Common.Api.ProtoGuid loot1 = protoGuid;
            if (loot1 != null)
            {
              obj.Id = loot1;
              continue;
            }
            continue;
          case 2:
            if (obj == null)
            {
              global::MelteLio.StrategyX.Common.Api.CustomPrizeChestStateChangedNotification chestStateChangedNotification = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChestStateChangedNotification();
              ProtoReader.NoteObject((object) chestStateChangedNotification, reader);
              obj = chestStateChangedNotification;
            }
            global::MelteLio.StrategyX.Common.Api.CustomPrizeChest obj2 = obj.NewState;
            SubItemToken token2 = ProtoReader.StartSubItem(reader);
            // When NewState already holds a chest, the chest reader returns that same instance
            // with the new fields applied, so the assignment below stores the reference it already
            // had.
            global::MelteLio.StrategyX.Common.Api.CustomPrizeChest customPrizeChest = global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(obj2, reader);
            ProtoReader.EndSubItem(token2, reader);
            global::MelteLio.StrategyX.Common.Api.CustomPrizeChest loot2 = customPrizeChest;
            if (loot2 != null)
            {
              obj.NewState = loot2;
              continue;
            }
            continue;
          default:
            if (obj == null)
            {
              global::MelteLio.StrategyX.Common.Api.CustomPrizeChestStateChangedNotification chestStateChangedNotification = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChestStateChangedNotification();
              ProtoReader.NoteObject((object) chestStateChangedNotification, reader);
              obj = chestStateChangedNotification;
            }
            reader.AppendExtensionData((IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
      {
        global::MelteLio.StrategyX.Common.Api.CustomPrizeChestStateChangedNotification chestStateChangedNotification = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChestStateChangedNotification();
        ProtoReader.NoteObject((object) chestStateChangedNotification, reader);
        obj = chestStateChangedNotification;
      }
      return obj;
    }

    /// <summary>
    /// PlatformKind always goes out as field 1. LootId is written under field 2 as a
    /// length-prefixed UTF-8 string, only when non-null. For PlatformKind 1 and LootId "ab" the
    /// known bytes are 0x08 0x01 0x12 0x02 0x61 0x62.
    /// </summary>
    private static void Write(
      global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor obj,
      ProtoWriter writer)
    {
      if ((object) obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor))
        ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor), obj.GetType());
      int platformKind = obj.PlatformKind;
      ProtoWriter.WriteFieldHeader((int) 1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(platformKind, writer);
      string lootId = obj.LootId;
      if (lootId != null)
      {
        ProtoWriter.WriteFieldHeader((int) 2, WireType.String, writer);
        ProtoWriter.WriteString(lootId, writer);
      }
      ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// LootId is a plain string, not a sub-message, so field 2 needs no StartSubItem bracket. A
    /// repeated field 2 replaces the earlier value, as a repeated field 1 does for PlatformKind.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor Read(
      global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor obj,
      ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null)
            {
              global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor chestDescriptor = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor();
              ProtoReader.NoteObject((object) chestDescriptor, reader);
              obj = chestDescriptor;
            }
            obj.PlatformKind = reader.ReadInt32();
            continue;
          case 2:
            if (obj == null)
            {
              global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor chestDescriptor = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor();
              ProtoReader.NoteObject((object) chestDescriptor, reader);
              obj = chestDescriptor;
            }
            string str = reader.ReadString();
            if (str != null)
            {
              obj.LootId = str;
              continue;
            }
            continue;
          default:
            if (obj == null)
            {
              global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor chestDescriptor = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor();
              ProtoReader.NoteObject((object) chestDescriptor, reader);
              obj = chestDescriptor;
            }
            reader.AppendExtensionData((IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
      {
        global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor chestDescriptor = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor();
        ProtoReader.NoteObject((object) chestDescriptor, reader);
        obj = chestDescriptor;
      }
      return obj;
    }

    /// <summary>
    /// Each descriptor becomes one field-1 sub-message, so two descriptors give two separate
    /// length-prefixed records, in list order.
    /// </summary>
    private static void Write(
      global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptorList obj,
      ProtoWriter writer)
    {
      if ((object)obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptorList))
        ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptorList), obj.GetType());
      if (obj.List != null)
      {
        List<global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor> list = obj.List;
        if (list != null)
        {
          foreach (global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor obj1 in list)
          {
            ProtoWriter.WriteFieldHeader((int) 1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem((object) obj1, writer);
            global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(obj1, writer);
            ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
      ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Follows the same reuse-and-append rule as the other list readers: descriptors are added to
    /// an existing List, and a new list is assigned only when List was null.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptorList Read(
      global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptorList obj,
      ProtoReader reader)
    {
      SubItemToken token;
      int data;
      while ((data = reader.ReadFieldHeader()) > 0)
      {
        if (data == 1)
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptorList descriptorList = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptorList();
            ProtoReader.NoteObject((object) descriptorList, reader);
            obj = descriptorList;
          }
          List<global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor> list1 = obj.List;
          List<global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor> list2 = list1;
          if (list1 == null)
            list1 = new List<global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor>();
          int fieldNumber = reader.FieldNumber;
          do
          {
            token = ProtoReader.StartSubItem(reader);
            // Each descriptor is read into a new instance through the descriptor reader above, so
            // each gets its own extension data.
            list1.Add(global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor) null, reader));
            ProtoReader.EndSubItem(token, reader);
          }
          while (reader.TryReadFieldHeader(fieldNumber));
          list2 = list2 == list1 ? (List<global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptor>) null : list1;
          if (list2 != null)
            obj.List = list2;
        }
        else
        {
          if (obj == null)
          {
            global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptorList descriptorList = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptorList();
            ProtoReader.NoteObject((object) descriptorList, reader);
            obj = descriptorList;
          }
          reader.AppendExtensionData((IExtensible) obj);
        }
      }
      if (obj == null)
      {
        global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptorList descriptorList = new global::MelteLio.StrategyX.Common.Api.CustomPrizeChestDescriptorList();
        ProtoReader.NoteObject((object) descriptorList, reader);
        obj = descriptorList;
      }
      return obj;
    }

    /// <summary>
    /// Writes the enum as a one-field message: field 1 holding the mapped number, with Bundle as 1
    /// and User as 2, so Bundle becomes the bytes 0x08 0x01. The header is written before the
    /// switch, so it is already in the output when an unmapped value reaches ThrowEnumException.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.BankItemType_Obsolete value, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader((int) 1, WireType.Variant, dest);
      switch (value)
      {
        case global::MelteLio.StrategyX.Common.Api.BankItemType_Obsolete.Bundle:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BankItemType_Obsolete.User:
          ProtoWriter.WriteInt32(2, dest);
          break;
        // Any value that is neither Bundle nor User, such as an integer cast to the enum, is
        // passed to ThrowEnumException.
        default:
          ProtoWriter.ThrowEnumException(dest, (object) value);
          break;
      }
    }

    /// <summary>
    /// Reads only the varint payload and maps it back through the same table, starting from the
    /// enum's default value. Unlike Write it consumes no field header, so the caller has to have
    /// read it already.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.BankItemType_Obsolete Read(
      global::MelteLio.StrategyX.Common.Api.BankItemType_Obsolete value,
      ProtoReader source)
    {
      global::MelteLio.StrategyX.Common.Api.BankItemType_Obsolete bankItemTypeObsolete = default(global::MelteLio.StrategyX.Common.Api.BankItemType_Obsolete);
      int num = source.ReadInt32();
      switch (num)
      {
        case 1:
          bankItemTypeObsolete = global::MelteLio.StrategyX.Common.Api.BankItemType_Obsolete.Bundle;
          break;
        case 2:
          bankItemTypeObsolete = global::MelteLio.StrategyX.Common.Api.BankItemType_Obsolete.User;
          break;
        // Numbers other than 1 and 2, such as 0 or 3, are passed to ThrowEnumException with the
        // raw value.
        default:
          source.ThrowEnumException(typeof (global::MelteLio.StrategyX.Common.Api.BankItemType_Obsolete), num);
          break;
      }
      return bankItemTypeObsolete;
    }

    /// <summary>
    /// This mapping starts at zero: Cash 0, Consumables 1, Durables 2, Decoratives 3, Scrolls 4.
    /// Durables therefore writes 0x08 0x02, and Cash writes 0x08 0x00, because the value is written
    /// even when it is zero.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.BankBundleType_Obsolete value, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader((int) 1, WireType.Variant, dest);
      switch (value)
      {
        case global::MelteLio.StrategyX.Common.Api.BankBundleType_Obsolete.Cash:
          ProtoWriter.WriteInt32(0, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BankBundleType_Obsolete.Consumables:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BankBundleType_Obsolete.Durables:
          ProtoWriter.WriteInt32(2, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BankBundleType_Obsolete.Decoratives:
          ProtoWriter.WriteInt32(3, dest);
          break;
        case global::MelteLio.StrategyX.Common.Api.BankBundleType_Obsolete.Scrolls:
          ProtoWriter.WriteInt32(4, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object) value);
          break;
      }
    }

    /// <summary>
    /// Holds the inverse of the table in the writer above. The two must change together, because a
    /// number added to only one side would be rejected on the other.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.BankBundleType_Obsolete Read(
      global::MelteLio.StrategyX.Common.Api.BankBundleType_Obsolete value,
      ProtoReader source)
    {
      global::MelteLio.StrategyX.Common.Api.BankBundleType_Obsolete bankBundleTypeObsolete = default(global::MelteLio.StrategyX.Common.Api.BankBundleType_Obsolete);
      int num = source.ReadInt32();
      switch (num)
      {
        case 0:
          bankBundleTypeObsolete = global::MelteLio.StrategyX.Common.Api.BankBundleType_Obsolete.Cash;
          break;
        case 1:
          bankBundleTypeObsolete = global::MelteLio.StrategyX.Common.Api.BankBundleType_Obsolete.Consumables;
          break;
        case 2:
          bankBundleTypeObsolete = global::MelteLio.StrategyX.Common.Api.BankBundleType_Obsolete.Durables;
          break;
        case 3:
          bankBundleTypeObsolete = global::MelteLio.StrategyX.Common.Api.BankBundleType_Obsolete.Decoratives;
          break;
        case 4:
          bankBundleTypeObsolete = global::MelteLio.StrategyX.Common.Api.BankBundleType_Obsolete.Scrolls;
          break;
        // Any number below 0 or above 4 is passed to ThrowEnumException together with the enum
        // type.
        default:
          source.ThrowEnumException(typeof (global::MelteLio.StrategyX.Common.Api.BankBundleType_Obsolete), num);
          break;
      }
      return bankBundleTypeObsolete;
    }
  }
}
