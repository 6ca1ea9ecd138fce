/*
 * Encodes and decodes shop items, leaderboard snapshots, recorded building and unit amounts,
 * sustained attack records and their lists, and special offers as protobuf-net messages. Each
 * Write method first rejects any runtime subtype, then emits fields in ascending field-number
 * order, then appends any unknown fields the object carried. Each Read method walks field headers
 * until the current message or sub-item ends, fills an existing instance or creates one lazily,
 * and stores unrecognised fields as extension data so they survive a later Write. Nested records
 * go through the matching Write/Read overload inside a length-delimited sub-item, and repeated
 * records go through one sub-item per element.
 */
using System;
using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Serializer
{
    public sealed partial class UnitySerializer : TypeModel
    {
        /// <summary>
        /// Serialises a shop item. Strings are skipped when null, but every numeric and boolean
        /// field is always written, so a zero price or a false flag still takes space on the wire.
        /// </summary>
        private static void Write(ShopItemDescriptor obj, ProtoWriter dest)
        {
        // The check is an exact type match, so an instance of any class derived from
        // ShopItemDescriptor is refused instead of being silently written as its base type.
        if (obj.GetType() != typeof(ShopItemDescriptor)) TypeModel.ThrowUnexpectedSubtype(
          typeof(ShopItemDescriptor), obj.GetType());
        // A null Id writes no field 1 at all, so a reader leaves whatever Id its target object
        // already had.
        string tmp_Id = obj.Id;
        if (tmp_Id != null)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          ProtoWriter.WriteString(tmp_Id, dest);
        }

        // GoldPrice is unsigned and written as a plain varint; for example, 300 takes two bytes
        // after the header.
        ulong tmp_GoldPrice = obj.GoldPrice;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt64(tmp_GoldPrice, dest);
        string tmp_Shop = obj.Shop;
        if (tmp_Shop != null)
        {
          ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
          ProtoWriter.WriteString(tmp_Shop, dest);
        }

        bool tmp_IsEnabled = obj.IsEnabled;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(tmp_IsEnabled, dest);
        bool tmp_EnabledAllianceShop = obj.EnabledAllianceShop;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(tmp_EnabledAllianceShop, dest);
        ulong tmp_LoyaltyPoints = obj.LoyaltyPoints;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteUInt64(tmp_LoyaltyPoints, dest);
        ulong tmp_PrestigePoints = obj.PrestigePoints;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteUInt64(tmp_PrestigePoints, dest);
        bool tmp_IsBasic = obj.IsBasic;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(tmp_IsBasic, dest);
        // Unknown fields captured by an earlier Read are written after all known fields, so a
        // round trip keeps them even when this code does not understand them.
        ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
        }
        /// <summary>
        /// Reads a shop item into obj when one is passed, otherwise into a new instance. Fields
        /// missing from the stream keep their current values, and a field seen twice ends with the
        /// last value read.
        /// </summary>
        private static ShopItemDescriptor Read(ShopItemDescriptor obj, ProtoReader source)
        {
        int field;
        // ReadFieldHeader returns zero or less at the end of the stream or of the enclosing
        // sub-item, which ends the loop.
        while ((field = source.ReadFieldHeader()) > 0)
          switch (field)
          {
            case 1:
              // The object is created only when the first field arrives, and NoteObject registers
              // it with the reader before any of its fields are assigned.
              if (obj == null) ProtoReader.NoteObject(obj = new ShopItemDescriptor(), source);
              string id = source.ReadString();
              // The null check means a read can replace the Id but never clear an existing one.
              if (id != null) obj.Id = id;
              continue;
            case 2:
              if (obj == null) ProtoReader.NoteObject(obj = new ShopItemDescriptor(), source);
              ulong goldPrice = source.ReadUInt64();
              obj.GoldPrice = goldPrice;
              continue;
            case 3:
              if (obj == null) ProtoReader.NoteObject(obj = new ShopItemDescriptor(), source);
              string shop = source.ReadString();
              if (shop != null) obj.Shop = shop;
              continue;
            case 4:
              if (obj == null) ProtoReader.NoteObject(obj = new ShopItemDescriptor(), source);
              bool isEnabled = source.ReadBoolean();
              obj.IsEnabled = isEnabled;
              continue;
            case 5:
              if (obj == null) ProtoReader.NoteObject(obj = new ShopItemDescriptor(), source);
              bool enabledAllianceShop = source.ReadBoolean();
              obj.EnabledAllianceShop = enabledAllianceShop;
              continue;
            case 6:
              if (obj == null) ProtoReader.NoteObject(obj = new ShopItemDescriptor(), source);
              ulong loyaltyPoints = source.ReadUInt64();
              obj.LoyaltyPoints = loyaltyPoints;
              continue;
            case 7:
              if (obj == null) ProtoReader.NoteObject(obj = new ShopItemDescriptor(), source);
              ulong prestigePoints = source.ReadUInt64();
              obj.PrestigePoints = prestigePoints;
              continue;
            case 8:
              if (obj == null) ProtoReader.NoteObject(obj = new ShopItemDescriptor(), source);
              bool isBasic = source.ReadBoolean();
              obj.IsBasic = isBasic;
              continue;
            default:
              // Any field number other than 1 to 8 is kept as raw extension data on the object,
              // not skipped, which is why the type must implement IExtensible.
              if (obj == null) ProtoReader.NoteObject(obj = new ShopItemDescriptor(), source);
              source.AppendExtensionData((IExtensible) obj);
              continue;
          }
        // A message with no fields still yields an object, with every property at its default, so
        // this method does not return null.
        if (obj == null) ProtoReader.NoteObject(obj = new ShopItemDescriptor(), source);
        return obj;
        }

        /// <summary>
        /// Serialises a leaderboard snapshot, nesting its LadderId as a length-delimited
        /// sub-message in field 1 when it is non-null.
        /// </summary>
        private static void Write(LadderSnapshotData obj, ProtoWriter dest)
        {
        if (obj.GetType() != typeof(LadderSnapshotData)) TypeModel.ThrowUnexpectedSubtype(
          typeof(LadderSnapshotData), obj.GetType());
        LadderId tmp_LadderId = obj.LadderId;
        if (tmp_LadderId != null)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          // StartSubItem and EndSubItem bracket the nested write so the length prefix covers
          // exactly the bytes the LadderId overload emits; the token must be ended on the same
          // writer.
          SubItemToken token = ProtoWriter.StartSubItem((object) tmp_LadderId, dest);
          Write(tmp_LadderId, dest);
          ProtoWriter.EndSubItem(token, dest);
        }

        // TimeKind goes out as a signed Int32 varint, so a negative value costs ten bytes instead
        // of one or two.
        int tmp_TimeKind = obj.TimeKind;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp_TimeKind, dest);
        // The three tick counts are written as Int64 varints with no zig-zag encoding, so negative
        // values are always the maximum length.
        long tmp_UTCStartTicks = obj.UTCStartTicks;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt64(tmp_UTCStartTicks, dest);
        long tmp_FinishInTicks = obj.FinishInTicks;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt64(tmp_FinishInTicks, dest);
        long tmp_RemoveInTicks = obj.RemoveInTicks;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt64(tmp_RemoveInTicks, dest);
        ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
        }
        /// <summary>
        /// Reads a leaderboard snapshot, merging into obj when given. The nested LadderId is read
        /// between StartSubItem and EndSubItem so its reader stops at the sub-message boundary.
        /// </summary>
        private static LadderSnapshotData Read(LadderSnapshotData obj, ProtoReader source)
        {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
          switch (field)
          {
            case 1:
              if (obj == null) ProtoReader.NoteObject(obj = new LadderSnapshotData(), source);
              // The LadderId already on the object is passed to the nested reader, so an existing
              // instance can be filled rather than always rebuilt.
              LadderId current = obj.LadderId;
              SubItemToken token = ProtoReader.StartSubItem(source);
              LadderId ladderId = Read(current, source);
              ProtoReader.EndSubItem(token, source);
              LadderId value = ladderId;
              // The property is only replaced when the nested read returned an object.
              if (value != null) obj.LadderId = value;
              continue;
            case 2:
              if (obj == null) ProtoReader.NoteObject(obj = new LadderSnapshotData(), source);
              int timeKind = source.ReadInt32();
              obj.TimeKind = timeKind;
              continue;
            case 3:
              if (obj == null) ProtoReader.NoteObject(obj = new LadderSnapshotData(), source);
              long utcStartTicks = source.ReadInt64();
              obj.UTCStartTicks = utcStartTicks;
              continue;
            case 4:
              if (obj == null) ProtoReader.NoteObject(obj = new LadderSnapshotData(), source);
              long finishInTicks = source.ReadInt64();
              obj.FinishInTicks = finishInTicks;
              continue;
            case 5:
              if (obj == null) ProtoReader.NoteObject(obj = new LadderSnapshotData(), source);
              long removeInTicks = source.ReadInt64();
              obj.RemoveInTicks = removeInTicks;
              continue;
            default:
              if (obj == null) ProtoReader.NoteObject(obj = new LadderSnapshotData(), source);
              source.AppendExtensionData((IExtensible) obj);
              continue;
          }
        if (obj == null) ProtoReader.NoteObject(obj = new LadderSnapshotData(), source);
        return obj;
        }

        /// <summary>
        /// Serialises a recorded building amount as an optional nested BuildingWithLevel in field 1
        /// and an Int32 count in field 2.
        /// </summary>
        private static void Write(RecordedBuildingAmount obj, ProtoWriter dest)
        {
        if (obj.GetType() != typeof(RecordedBuildingAmount)) TypeModel.ThrowUnexpectedSubtype(
          typeof(RecordedBuildingAmount), obj.GetType());
        BuildingWithLevel tmp_BuildingWithLevel = obj.BuildingWithLevel;
        if (tmp_BuildingWithLevel != null)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem((object) tmp_BuildingWithLevel, dest);
          Write(tmp_BuildingWithLevel, dest);
          ProtoWriter.EndSubItem(token, dest);
        }

        // RecordedAmount here is a 32-bit int, unlike the 64-bit amount in RecordedUnitAmount
        // below, so the two records are not interchangeable on the wire.
        int tmp_RecordedAmount = obj.RecordedAmount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp_RecordedAmount, dest);
        ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
        }
        /// <summary>
        /// Reads a recorded building amount, following the same lazy-create and merge rules as the
        /// other readers in this class.
        /// </summary>
        private static RecordedBuildingAmount Read(RecordedBuildingAmount obj, ProtoReader source)
        {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
          switch (field)
          {
            case 1:
              if (obj == null) ProtoReader.NoteObject(obj = new RecordedBuildingAmount(), source);
              // The current BuildingWithLevel is handed to the nested reader, and the result is
              // stored only when non-null.
              BuildingWithLevel current = obj.BuildingWithLevel;
              SubItemToken token = ProtoReader.StartSubItem(source);
              BuildingWithLevel buildingWithLevel = Read(current, source);
              ProtoReader.EndSubItem(token, source);
              BuildingWithLevel value = buildingWithLevel;
              if (value != null) obj.BuildingWithLevel = value;
              continue;
            case 2:
              if (obj == null) ProtoReader.NoteObject(obj = new RecordedBuildingAmount(), source);
              int recordedAmount = source.ReadInt32();
              obj.RecordedAmount = recordedAmount;
              continue;
            default:
              if (obj == null) ProtoReader.NoteObject(obj = new RecordedBuildingAmount(), source);
              source.AppendExtensionData((IExtensible) obj);
              continue;
          }
        if (obj == null) ProtoReader.NoteObject(obj = new RecordedBuildingAmount(), source);
        return obj;
        }

        /// <summary>
        /// Serialises a recorded unit amount as an optional nested CombatUnitTypeWithTier in field
        /// 1 and an Int64 count in field 2.
        /// </summary>
        private static void Write(RecordedUnitAmount obj, ProtoWriter dest)
        {
        if (obj.GetType() != typeof(RecordedUnitAmount)) TypeModel.ThrowUnexpectedSubtype(
          typeof(RecordedUnitAmount), obj.GetType());
        CombatUnitTypeWithTier tmp_UnitType = obj.UnitType;
        if (tmp_UnitType != null)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem((object) tmp_UnitType, dest);
          Write(tmp_UnitType, dest);
          ProtoWriter.EndSubItem(token, dest);
        }

        long tmp_RecordedAmount = obj.RecordedAmount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt64(tmp_RecordedAmount, dest);
        ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
        }
        /// <summary>
        /// Reads a recorded unit amount; field 2 is read as Int64 to match the writer.
        /// </summary>
        private static RecordedUnitAmount Read(RecordedUnitAmount obj, ProtoReader source)
        {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
          switch (field)
          {
            case 1:
              if (obj == null) ProtoReader.NoteObject(obj = new RecordedUnitAmount(), source);
              // The existing UnitType is passed to the nested reader, so an object that already
              // has one keeps the same reference when the read returns it.
              CombatUnitTypeWithTier current = obj.UnitType;
              SubItemToken token = ProtoReader.StartSubItem(source);
              CombatUnitTypeWithTier combatUnitTypeWithTier = Read(current, source);
              ProtoReader.EndSubItem(token, source);
              CombatUnitTypeWithTier value = combatUnitTypeWithTier;
              if (value != null) obj.UnitType = value;
              continue;
            case 2:
              if (obj == null) ProtoReader.NoteObject(obj = new RecordedUnitAmount(), source);
              long recordedAmount = source.ReadInt64();
              obj.RecordedAmount = recordedAmount;
              continue;
            default:
              if (obj == null) ProtoReader.NoteObject(obj = new RecordedUnitAmount(), source);
              source.AppendExtensionData((IExtensible) obj);
              continue;
          }
        if (obj == null) ProtoReader.NoteObject(obj = new RecordedUnitAmount(), source);
        return obj;
        }

        /// <summary>
        /// Serialises one sustained attack record: an optional nested KingdomLocation in field 1,
        /// then LastRefresh as Int64 and CurrentValue as Int32, both always written.
        /// </summary>
        private static void Write(SustainedAttackRecord obj, ProtoWriter dest)
        {
        if (obj.GetType() != typeof(SustainedAttackRecord)) TypeModel.ThrowUnexpectedSubtype(
          typeof(SustainedAttackRecord), obj.GetType());
        KingdomLocation tmp_At = obj.At;
        if (tmp_At != null)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem((object) tmp_At, dest);
          Write(tmp_At, dest);
          ProtoWriter.EndSubItem(token, dest);
        }

        long tmp_LastRefresh = obj.LastRefresh;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt64(tmp_LastRefresh, dest);
        int tmp_CurrentValue = obj.CurrentValue;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp_CurrentValue, dest);
        ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
        }
        /// <summary>
        /// Reads one sustained attack record. The list reader below calls it with null, so each
        /// list element starts as a fresh object.
        /// </summary>
        private static SustainedAttackRecord Read(SustainedAttackRecord obj, ProtoReader source)
        {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
          switch (field)
          {
            case 1:
              if (obj == null) ProtoReader.NoteObject(obj = new SustainedAttackRecord(), source);
              // The existing location is passed in so the nested reader can work on it, and it is
              // replaced only by a non-null result.
              KingdomLocation current = obj.At;
              SubItemToken token = ProtoReader.StartSubItem(source);
              KingdomLocation kingdomLocation = Read(current, source);
              ProtoReader.EndSubItem(token, source);
              KingdomLocation value = kingdomLocation;
              if (value != null) obj.At = value;
              continue;
            case 2:
              if (obj == null) ProtoReader.NoteObject(obj = new SustainedAttackRecord(), source);
              long lastRefresh = source.ReadInt64();
              obj.LastRefresh = lastRefresh;
              continue;
            case 3:
              if (obj == null) ProtoReader.NoteObject(obj = new SustainedAttackRecord(), source);
              int currentValue = source.ReadInt32();
              obj.CurrentValue = currentValue;
              continue;
            default:
              if (obj == null) ProtoReader.NoteObject(obj = new SustainedAttackRecord(), source);
              source.AppendExtensionData((IExtensible) obj);
              continue;
          }
        if (obj == null) ProtoReader.NoteObject(obj = new SustainedAttackRecord(), source);
        return obj;
        }

        /// <summary>
        /// Serialises the list as repeated field 1, one length-delimited sub-message per element,
        /// not a packed block. An empty list and a null list both produce no field 1 entries, so a
        /// reader cannot tell them apart.
        /// </summary>
        private static void Write(SustainedAttacksList obj, ProtoWriter dest)
        {
        if (obj.GetType() != typeof(SustainedAttacksList)) TypeModel.ThrowUnexpectedSubtype(
          typeof(SustainedAttacksList), obj.GetType());
        List<SustainedAttackRecord> tmpList_List = obj.List;
        if (tmpList_List != null)
        {
          List<SustainedAttackRecord> tmpList_List_Value = tmpList_List;
          // List order is kept on the wire, and the reader appends in the same order.
          foreach (SustainedAttackRecord tmp_List_Value in tmpList_List_Value)
          {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem((object) tmp_List_Value, dest);
            Write(tmp_List_Value, dest);
            ProtoWriter.EndSubItem(token, dest);
          }
        }

        ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
        }
        /// <summary>
        /// Reads a sustained attacks list, appending every field 1 element to the object's list.
        /// </summary>
        private static SustainedAttacksList Read(SustainedAttacksList obj, ProtoReader source)
        {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
          switch (field)
          {
            case 1:
              if (obj == null) ProtoReader.NoteObject(obj = new SustainedAttacksList(), source);
              // If the object already holds a list, new elements are appended to that same
              // instance; otherwise a fresh list is created here.
              List<SustainedAttackRecord> list = obj.List;
              List<SustainedAttackRecord> originalList = list;
              if (list == null) list = new List<SustainedAttackRecord>();
              // The field number is saved so the loop below can keep consuming consecutive entries
              // of the same repeated field without going back through the switch.
              int fieldNumber = source.FieldNumber;
              do
              {
                List<SustainedAttackRecord> target = list;
                SubItemToken token = ProtoReader.StartSubItem(source);
                // Passing null makes the record reader create a new SustainedAttackRecord for each
                // element instead of reusing any earlier one.
                SustainedAttackRecord sustainedAttackRecord = Read((SustainedAttackRecord) null, source);
                ProtoReader.EndSubItem(token, source);
                target.Add(sustainedAttackRecord);
              } while (source.TryReadFieldHeader(fieldNumber));
              // The reference comparison decides whether assignment is needed: if the object's own
              // list was used, the result becomes null and the property is left alone; if a new
              // list was created, it is assigned. For example, an existing list of 2 plus 3
              // incoming records ends with 5 in the same list instance.
              originalList = (object) originalList == (object) list ? (List<SustainedAttackRecord>) null : list;
              List<SustainedAttackRecord> newList = originalList;
              if (newList != null) obj.List = newList;
              continue;
            default:
              if (obj == null) ProtoReader.NoteObject(obj = new SustainedAttacksList(), source);
              source.AppendExtensionData((IExtensible) obj);
              continue;
          }
        if (obj == null) ProtoReader.NoteObject(obj = new SustainedAttacksList(), source);
        return obj;
        }
        /// <summary>
        /// Serialises a special offer: optional strings for the key and the two follow-up offers, a
        /// price tier mapped to fixed integers, and four Int32 values that are always written.
        /// </summary>
        private static void Write(SpecialOfferDescriptor obj, ProtoWriter dest)
        {
        if (obj.GetType() != typeof(SpecialOfferDescriptor)) TypeModel.ThrowUnexpectedSubtype(
          typeof(SpecialOfferDescriptor), obj.GetType());
        string tmp_Key = obj.Key;
        if (tmp_Key != null)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          ProtoWriter.WriteString(tmp_Key, dest);
        }

        // The field 2 header is written before the switch, so the default case throws after the
        // header has already gone out.
        PriceTier tmp_PriceTier = obj.PriceTier;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        // Wire values come from this table, not from the enum's numeric values: for example,
        // PriceTier.huge is written as 7 and PriceTier.bot_basic as 10.
        switch (tmp_PriceTier)
        {
          case PriceTier.tiny:
            ProtoWriter.WriteInt32(1, dest);
            break;
          case PriceTier.small:
            ProtoWriter.WriteInt32(2, dest);
            break;
          case PriceTier.small_plus:
            ProtoWriter.WriteInt32(3, dest);
            break;
          case PriceTier.medium:
            ProtoWriter.WriteInt32(4, dest);
            break;
          case PriceTier.large:
            ProtoWriter.WriteInt32(5, dest);
            break;
          // No tier is written as 6; the values jump from 5 for large to 7 for huge.
          case PriceTier.huge:
            ProtoWriter.WriteInt32(7, dest);
            break;
          case PriceTier.huge_value:
            ProtoWriter.WriteInt32(8, dest);
            break;
          case PriceTier.huge_value_large:
            ProtoWriter.WriteInt32(9, dest);
            break;
          case PriceTier.bot_basic:
            ProtoWriter.WriteInt32(10, dest);
            break;
          case PriceTier.bot_premium:
            ProtoWriter.WriteInt32(11, dest);
            break;
          case PriceTier.bot_premium_deluxe:
            ProtoWriter.WriteInt32(12, dest);
            break;
          default:
            // Any PriceTier value not listed above, including undefined values cast into the enum,
            // makes the write fail instead of emitting an unknown number.
            ProtoWriter.ThrowEnumException(dest, (object) tmp_PriceTier);
            break;
        }

        // Multiplier and HoursAlive are written as signed Int32 varints even when zero.
        int tmp_Multiplier = obj.Multiplier;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp_Multiplier, dest);
        int tmp_HoursAlive = obj.HoursAlive;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp_HoursAlive, dest);
        // Either follow-up key is left out when null, so a reader keeps its existing value for
        // that field.
        string tmp_NextIfPurchased = obj.NextIfPurchased;
        if (tmp_NextIfPurchased != null)
        {
          ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
          ProtoWriter.WriteString(tmp_NextIfPurchased, dest);
        }

        string tmp_NextIfNotPurchased = obj.NextIfNotPurchased;
        if (tmp_NextIfNotPurchased != null)
        {
          ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
          ProtoWriter.WriteString(tmp_NextIfNotPurchased, dest);
        }

        // The two pause values are always written, after the optional strings, keeping field order
        // ascending.
        int tmp_PauseIfPurchased = obj.PauseIfPurchased;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp_PauseIfPurchased, dest);
        int tmp_PauseIfNotPurchased = obj.PauseIfNotPurchased;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp_PauseIfNotPurchased, dest);
        // Extension data goes last here too, so unknown fields from an earlier read come after
        // field 8.
        ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
        }
        }

}
