/*
 * Converts campaign objects to and from the protocol buffers wire format through protobuf-net's
 * ProtoReader and ProtoWriter. Each type has a Write that emits its known fields by number and a
 * Read that loops over field headers until the current message ends, creating the object only when
 * first needed. Nested messages are framed by StartSubItem and EndSubItem around a call to the
 * matching overload. A CampaignDescriptor therefore reads its chapters, each chapter reads its
 * acts, and each act reads its quests and locales. Field numbers with no case are kept on the
 * object as extension data and written back after the known fields, so unknown fields survive a
 * round trip.
 */
namespace MelteLio.StrategyX.Common.Serializer {
  using ProtoBuf; using ProtoBuf.Meta; using System;
  using System.Collections.Generic;
  using global::MelteLio.StrategyX.Common.Api;
  public sealed partial class UnitySerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads an act message into obj, or into a new instance when obj is null, merging with what
    /// obj already holds: scalars overwrite, nested messages are read into the existing value, and
    /// repeated fields append. It always returns a non-null object, even for an empty message.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor Read(global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor obj, ProtoReader reader) {
      int num;
      // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
      // loop. A field that appears twice is applied twice, so for a scalar the last value wins.
      while((num = reader.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1: // ActKind
            // The object is built on the first field and registered with NoteObject before its
            // fields are filled. Every branch repeats this because any field may arrive first.
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            int kindValue = reader.ReadInt32();
            obj.ActKind = kindValue;
            break;
          case 2:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            // The current ActId is passed in so the nested read merges into it instead of
            // replacing it; the nested Read creates one when it is null.
            global::MelteLio.StrategyX.Common.Api.CampaignActId actId__ = obj.ActId;
            // StartSubItem limits the reader to this length-prefixed message, so the nested Read
            // stops at its end. EndSubItem must follow to return to the outer message's position.
            SubItemToken __subToken2 = ProtoReader.StartSubItem(reader);
            global::MelteLio.StrategyX.Common.Api.CampaignActId actId2__ = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(actId__, reader);
            ProtoReader.EndSubItem(__subToken2, reader);
            global::MelteLio.StrategyX.Common.Api.CampaignActId actId_ = actId2__;
            // A null result leaves the property untouched; otherwise the merged or new value is
            // assigned.
            if (actId_ != null) obj.ActId = actId_;
            break;
          case 3:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            // Read as a 64-bit varint and stored as is, with no range check.
            long value = reader.ReadInt64();
            obj.Value = value;
            break;
          case 4:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            string id = reader.ReadString();
            // A null string leaves the existing LootBagId unchanged.
            if (id != null) obj.LootBagId = id;
            break;
          case 5:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            // Both locals start as the current list. questPool__ keeps the original reference so
            // the code can tell afterwards whether a new list had to be made.
            List<global::MelteLio.StrategyX.Common.Api.CampaignQuestDescriptor> questPool_ = obj.QuestPool;
            List<global::MelteLio.StrategyX.Common.Api.CampaignQuestDescriptor> questPool__ = questPool_;
            if (questPool_ == null) {
              questPool_ = new List<global::MelteLio.StrategyX.Common.Api.CampaignQuestDescriptor>();
            }
            // The field number is remembered so the loop keeps reading while the next header is
            // the same field, which gathers consecutive entries in one pass. A later, non-adjacent
            // occurrence re-enters this case and appends to the same list.
            int questPoolField = reader.FieldNumber;
            do {
              List<global::MelteLio.StrategyX.Common.Api.CampaignQuestDescriptor> questPool = questPool_;
              SubItemToken __subToken33 = ProtoReader.StartSubItem(reader);
              // Passing null makes each entry a fresh object, so entries are never merged with one
              // another.
              global::MelteLio.StrategyX.Common.Api.CampaignQuestDescriptor questPool2__ = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.CampaignQuestDescriptor)null, reader);
              ProtoReader.EndSubItem(__subToken33, reader);
              questPool.Add(questPool2__);
            } while(reader.TryReadFieldHeader(questPoolField));
            // If the list already existed, the items were added in place and no setter call is
            // needed, so null is used to skip it; only a newly created list is assigned. Example:
            // a QuestPool holding 2 items plus 3 entries on the wire ends with 5 items and no
            // setter call.
            questPool__ = (questPool__==questPool_ ? null : questPool_);
            if (questPool__ != null) obj.QuestPool = questPool__;
            break;
          case 6:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            // Fields 6 to 9 follow the ActId pattern: the current value is handed to the matching
            // nested Read, the sub-item bounds the read, and only a non-null result is assigned
            // back.
            global::MelteLio.StrategyX.Common.Api.CombatUnitType unitType_ = obj.UnitType;
            SubItemToken __subToken4 = ProtoReader.StartSubItem(reader);
            global::MelteLio.StrategyX.Common.Api.CombatUnitType unitType2__ = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(unitType_, reader);
            ProtoReader.EndSubItem(__subToken4, reader);
            global::MelteLio.StrategyX.Common.Api.CombatUnitType unitType = unitType2__;
            if (unitType != null) obj.UnitType = unitType;
            break;
          case 7:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            global::MelteLio.StrategyX.Common.Api.ArmyState army_ = obj.Army;
            SubItemToken __subToken5 = ProtoReader.StartSubItem(reader);
            global::MelteLio.StrategyX.Common.Api.ArmyState armyState__ = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(army_, reader);
            ProtoReader.EndSubItem(__subToken5, reader);
            global::MelteLio.StrategyX.Common.Api.ArmyState armyState_ = armyState__;
            if (armyState_ != null) obj.Army = armyState_;
            break;
          case 8:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            global::MelteLio.StrategyX.Common.Api.BuildingWithLevel building_ = obj.Building;
            SubItemToken __subToken6 = ProtoReader.StartSubItem(reader);
            global::MelteLio.StrategyX.Common.Api.BuildingWithLevel value2__ = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(building_, reader);
            ProtoReader.EndSubItem(__subToken6, reader);
            global::MelteLio.StrategyX.Common.Api.BuildingWithLevel value2_ = value2__;
            if (value2_ != null) obj.Building = value2_;
            break;
          case 9:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            global::MelteLio.StrategyX.Common.Api.ResearchWithLevel research_ = obj.Research;
            SubItemToken __subToken7 = ProtoReader.StartSubItem(reader);
            global::MelteLio.StrategyX.Common.Api.ResearchWithLevel value3__ = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(research_, reader);
            ProtoReader.EndSubItem(__subToken7, reader);
            global::MelteLio.StrategyX.Common.Api.ResearchWithLevel value3_ = value3__;
            if (value3_ != null) obj.Research = value3_;
            break;
          case 10:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            // Integer lists use the same keep-or-assign check as QuestPool, but the wire may carry
            // them in two forms.
            List<int> buildingPlaces_ = obj.BuildingPlaces;
            List<int> buildingPlaces__ = buildingPlaces_;
            if (buildingPlaces_ == null) {
              buildingPlaces_ = new List<int>();
            }
            // A length-delimited wire type means packed encoding: one sub-item holding
            // back-to-back varints, read until HasSubValue reports the block is exhausted.
            // Example: the ints 1, 2 and 3 arrive as one block under a single header, not under
            // three headers.
            if (reader.WireType == ProtoBuf.WireType.String) {
              SubItemToken __subToken9 = ProtoReader.StartSubItem(reader);
              while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
            buildingPlaces_.Add(reader.ReadInt32());
              }
              ProtoReader.EndSubItem(__subToken9, reader);
            } else {int i = reader.FieldNumber;
              do
            buildingPlaces_.Add(reader.ReadInt32());
            while(reader.TryReadFieldHeader(i));
            }
            buildingPlaces__ = (buildingPlaces__==buildingPlaces_ ? null : buildingPlaces_);
            if (buildingPlaces__ != null) obj.BuildingPlaces = buildingPlaces__;
            break;
          case 11:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            // Only the one-header-per-entry form is read for strings. Each string is appended,
            // duplicates included.
            List<string> unlockButtons_ = obj.UnlockButtons;
            List<string> unlockButtons__ = unlockButtons_;
            if (unlockButtons_ == null) {
              unlockButtons_ = new List<string>();
            }
            int unlockButtonsField = reader.FieldNumber;
            do {
            unlockButtons_.Add(reader.ReadString());
            } while(reader.TryReadFieldHeader(unlockButtonsField));
            unlockButtons__ = (unlockButtons__==unlockButtons_ ? null : unlockButtons_);
            if (unlockButtons__ != null) obj.UnlockButtons = unlockButtons__;
            break;
          case 12:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            bool tutorialEnabled = reader.ReadBoolean();
            obj.TutorialEnabled = tutorialEnabled;
            break;
          case 13:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            int value4 = reader.ReadInt32();
            obj.OrderPriority = value4;
            break;
          case 14:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            // Locales follow the QuestPool pattern: each entry is a new CampaignLocale read from
            // its own sub-item and appended.
            List<global::MelteLio.StrategyX.Common.Api.CampaignLocale> locales_ = obj.Locales;
            List<global::MelteLio.StrategyX.Common.Api.CampaignLocale> locales__ = locales_;
            if (locales_ == null) {
              locales_ = new List<global::MelteLio.StrategyX.Common.Api.CampaignLocale>();
            }
            int localesField = reader.FieldNumber;
            do {
              List<global::MelteLio.StrategyX.Common.Api.CampaignLocale> locales = locales_;
              SubItemToken __subToken17 = ProtoReader.StartSubItem(reader);
              global::MelteLio.StrategyX.Common.Api.CampaignLocale locales2__ = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.CampaignLocale)null, reader);
              ProtoReader.EndSubItem(__subToken17, reader);
              locales.Add(locales2__);
            } while(reader.TryReadFieldHeader(localesField));
            locales__ = (locales__==locales_ ? null : locales_);
            if (locales__ != null) obj.Locales = locales__;
            break;
          case 15:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            int monsterKindId = reader.ReadInt32();
            obj.MonsterKindId = monsterKindId;
            break;
          case 16:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            // Uniques repeats the UnlockButtons pattern, and MonsterKindIds below repeats the
            // BuildingPlaces pattern. MonsterKindId in field 15 and the MonsterKindIds list are
            // separate properties, and both can be set.
            List<string> uniques_ = obj.Uniques;
            List<string> uniques__ = uniques_;
            if (uniques_ == null) {
              uniques_ = new List<string>();
            }
            int uniquesField = reader.FieldNumber;
            do {
            uniques_.Add(reader.ReadString());
            } while(reader.TryReadFieldHeader(uniquesField));
            uniques__ = (uniques__==uniques_ ? null : uniques_);
            if (uniques__ != null) obj.Uniques = uniques__;
            break;
          case 17:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            List<int> monsterKindIds_ = obj.MonsterKindIds;
            List<int> monsterKindIds__ = monsterKindIds_;
            if (monsterKindIds_ == null) {
              monsterKindIds_ = new List<int>();
            }
            // Same packed-or-unpacked handling as BuildingPlaces.
            if (reader.WireType == ProtoBuf.WireType.String) {
              SubItemToken __subToken19 = ProtoReader.StartSubItem(reader);
              while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
            monsterKindIds_.Add(reader.ReadInt32());
              }
              ProtoReader.EndSubItem(__subToken19, reader);
            } else {int i = reader.FieldNumber;
              do
            monsterKindIds_.Add(reader.ReadInt32());
            while(reader.TryReadFieldHeader(i));
            }
            monsterKindIds__ = (monsterKindIds__==monsterKindIds_ ? null : monsterKindIds_);
            if (monsterKindIds__ != null) obj.MonsterKindIds = monsterKindIds__;
            break;
          // Unknown field numbers are stored on the object as extension data instead of being
          // dropped, so a Write of this type can emit them again. This branch also creates the
          // object if an unknown field comes first.
          default:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
            reader.AppendExtensionData(obj);
            break;
      }}
      // An empty message never enters the loop, so the object is created here to keep the result
      // non-null.
      if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor(), reader);
      return obj;
    }
    /// <summary>
    /// Writes a locale. The type check throws for any subclass, since only the exact CampaignLocale
    /// layout is handled here.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.CampaignLocale obj, ProtoWriter writer)
    {
      if(obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.CampaignLocale)) TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.CampaignLocale), obj.GetType());
      // Arg1 is always written, even when zero, so a reader always sees field 1.
      long value = obj.Arg1;
      ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt64(value, writer);
      string sArg2 = obj.Arg2;
      // A null Arg2 is left off the wire entirely; on read, the property then keeps whatever the
      // new object holds.
      if (sArg2 != null) {
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoWriter.WriteString(sArg2, writer);
      } else {}
      // Extension data collected by Read is appended after the known fields, which keeps unknown
      // fields through a round trip.
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirrors the Write above: field 1 goes into Arg1, field 2 goes into Arg2 when non-null, and
    /// anything else is kept as extension data.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.CampaignLocale Read(global::MelteLio.StrategyX.Common.Api.CampaignLocale obj, ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1: // Arg1
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignLocale(), reader);
            long _Arg = reader.ReadInt64();
            obj.Arg1 = _Arg;
            break;
          case 2:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignLocale(), reader);
            string _Arg2 = reader.ReadString();
            if (_Arg2 != null) obj.Arg2 = _Arg2;
            break;
          default:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignLocale(), reader);
            reader.AppendExtensionData(obj);
            break;
      }}
      if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignLocale(), reader);
      return obj;
    }
    /// <summary>
    /// The pool descriptor has no known fields, so writing emits only the extension data the object
    /// carries.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.CampaignQuestsPoolDescriptor obj, ProtoWriter writer)
    {
      if(obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.CampaignQuestsPoolDescriptor)) TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.CampaignQuestsPoolDescriptor), obj.GetType());
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field takes the default branch and is stored as extension data, so a read followed by
    /// a write reproduces the same fields. The result is non-null even for an empty message.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.CampaignQuestsPoolDescriptor Read(global::MelteLio.StrategyX.Common.Api.CampaignQuestsPoolDescriptor obj, ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        switch(num) {
          default:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignQuestsPoolDescriptor(), reader);
            reader.AppendExtensionData(obj);
            break;
      }}
      if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignQuestsPoolDescriptor(), reader);
      return obj;
    }
    /// <summary>
    /// Writes a chapter: the id when it is non-null, then each act as its own field 2 entry.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor obj, ProtoWriter writer)
    {
      if(obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor)) TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor), obj.GetType());
      string sChapterId = obj.ChapterId;
      if (sChapterId != null) {
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoWriter.WriteString(sChapterId, writer);
      } else {}
      // A null ActPool and an empty one both produce no field 2 on the wire, so a reader cannot
      // tell them apart.
      List<global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor> actPool_ = obj.ActPool;
      if (actPool_ != null) {
        List<global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor> vActPool = actPool_;
        foreach(global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor _item in vActPool) {
          ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
          // Each act is framed as a length-prefixed sub-message between StartSubItem and
          // EndSubItem, and its body is written by the Write overload for acts.
          SubItemToken token = ProtoWriter.StartSubItem(_item, writer);
          Write(_item, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      } else {}
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a chapter. Acts are appended to any existing ActPool under the same keep-or-assign
    /// rule as the quest pool.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor Read(global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor obj, ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1: // ChapterId
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor(), reader);
            string sChapterId = reader.ReadString();
            if (sChapterId != null) obj.ChapterId = sChapterId;
            break;
          case 2:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor(), reader);
            List<global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor> actPool_ = obj.ActPool;
            List<global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor> actPool__ = actPool_;
            if (actPool_ == null) {
              actPool_ = new List<global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor>();
            }
            int actPoolField = reader.FieldNumber;
            do {
              List<global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor> actPool = actPool_;
              SubItemToken __subToken11 = ProtoReader.StartSubItem(reader);
              // Each act is read fresh through the CampaignActDescriptor Read, which in turn reads
              // quests and locales, so a chapter read walks the whole nested tree.
              global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor actPool2__ = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.CampaignActDescriptor)null, reader);
              ProtoReader.EndSubItem(__subToken11, reader);
              actPool.Add(actPool2__);
            } while(reader.TryReadFieldHeader(actPoolField));
            actPool__ = (actPool__==actPool_ ? null : actPool_);
            if (actPool__ != null) obj.ActPool = actPool__;
            break;
          default:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor(), reader);
            reader.AppendExtensionData(obj);
            break;
      }}
      if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor(), reader);
      return obj;
    }
    /// <summary>
    /// Writes an update notice: the optional act as a sub-message when present, the chapter flag
    /// always, and the act count only when nonzero.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.CampaignUpdatedNotification obj, ProtoWriter writer)
    {
      if(obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.CampaignUpdatedNotification)) TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.CampaignUpdatedNotification), obj.GetType());
      global::MelteLio.StrategyX.Common.Api.CampaignActState optionalCampaignAct_ = obj.OptionalCampaignAct;
      if (optionalCampaignAct_ != null) {
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        SubItemToken __subToken = ProtoWriter.StartSubItem(optionalCampaignAct_, writer);
        Write(optionalCampaignAct_, writer);
        ProtoWriter.EndSubItem(__subToken, writer);
      } else {}
      // IsChapterUpdated is written even when false, so field 2 is always present.
      bool value = obj.IsChapterUpdated;
      ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteBoolean(value, writer);
      int totalActs = obj.TotalActs;
      // A TotalActs of 0 is left off the wire, and the reader then never sets the property.
      // Example: 0 writes nothing, while 5 writes field 3 with value 5.
      if (totalActs != default(int)) {
        ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(totalActs, writer);
      } else {}
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a notice. An existing OptionalCampaignAct is passed in so that field 1 merges into it.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.CampaignUpdatedNotification Read(global::MelteLio.StrategyX.Common.Api.CampaignUpdatedNotification obj, ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1: // OptionalCampaignAct
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignUpdatedNotification(), reader);
            global::MelteLio.StrategyX.Common.Api.CampaignActState optionalCampaignAct__ = obj.OptionalCampaignAct;
            SubItemToken __subToken = ProtoReader.StartSubItem(reader);
            // Uses the Read overload for CampaignActState, bounded by the sub-item so it cannot
            // consume the notice's later fields.
            global::MelteLio.StrategyX.Common.Api.CampaignActState optionalCampaignAct2__ = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(optionalCampaignAct__, reader);
            ProtoReader.EndSubItem(__subToken, reader);
            global::MelteLio.StrategyX.Common.Api.CampaignActState optionalCampaignAct_ = optionalCampaignAct2__;
            if (optionalCampaignAct_ != null) obj.OptionalCampaignAct = optionalCampaignAct_;
            break;
          case 2:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignUpdatedNotification(), reader);
            bool isChapterUpdated = reader.ReadBoolean();
            obj.IsChapterUpdated = isChapterUpdated;
            break;
          case 3:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignUpdatedNotification(), reader);
            int totalActs = reader.ReadInt32();
            obj.TotalActs = totalActs;
            break;
          default:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignUpdatedNotification(), reader);
            reader.AppendExtensionData(obj);
            break;
      }}
      if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignUpdatedNotification(), reader);
      return obj;
    }
    /// <summary>
    /// Writes the campaign root: each chapter in List becomes a separate field 1 sub-message, in
    /// list order.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.CampaignDescriptor obj, ProtoWriter writer)
    {
      if(obj.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.CampaignDescriptor)) TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.CampaignDescriptor), obj.GetType());
      List<global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor> list_ = obj.List;
      if (list_ != null) {
        List<global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor> vList = list_;
        foreach(global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor _item in vList) {
          ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(_item, writer);
          Write(_item, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      } else {}
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the campaign root, the top of the chain that reaches chapters, acts, quests and
    /// locales.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.CampaignDescriptor Read(global::MelteLio.StrategyX.Common.Api.CampaignDescriptor obj, ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1: // List
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignDescriptor(), reader);
            List<global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor> list_ = obj.List;
            List<global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor> list__ = list_;
            if (list_ == null) {
              list_ = new List<global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor>();
            }
            // Consecutive chapter entries are gathered in one pass while the next header stays
            // field 1.
            int listField = reader.FieldNumber;
            do {
              List<global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor> list = list_;
              SubItemToken __subToken5 = ProtoReader.StartSubItem(reader);
              global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor list2__ = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read((global::MelteLio.StrategyX.Common.Api.CampaignChapterDescriptor)null, reader);
              ProtoReader.EndSubItem(__subToken5, reader);
              list.Add(list2__);
            } while(reader.TryReadFieldHeader(listField));
            // An existing List gets the chapters appended in place; only a newly created list is
            // assigned to the property.
            list__ = (list__==list_ ? null : list_);
            if (list__ != null) obj.List = list__;
            break;
          default:
            if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignDescriptor(), reader);
            reader.AppendExtensionData(obj);
            break;
      }}
      if (obj==null) ProtoReader.NoteObject(obj = new global::MelteLio.StrategyX.Common.Api.CampaignDescriptor(), reader);
      return obj;
    }
  }
}
