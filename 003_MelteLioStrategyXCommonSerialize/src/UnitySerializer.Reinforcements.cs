/*
 * Reads and writes protobuf wire data for alliance wall messages and reinforcement records through
 * static Read and Write overloads, one per message type, that call each other for nested messages.
 * Every Write first rejects any runtime subtype, then emits known fields in field-number order,
 * then appends unknown fields kept from an earlier read. Every Read loops over field headers and
 * creates its target lazily on the first field or at the end. When an instance is passed in, Read
 * merges into it, and it stores unknown field numbers as extension data. Nested messages are
 * bracketed by StartSubItem and EndSubItem on both sides, so every nested Read or Write runs
 * inside its caller's token.
 */
namespace MelteLio.StrategyX.Common.Serializer {
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf.Meta;
  using global::ProtoBuf;

  public sealed partial class UnitySerializer : TypeModel {
    /// <summary>
    /// Merges a wall message from the reader into obj, or into a new instance when obj is null, and
    /// returns it. Fields may arrive in any order and may repeat. A repeated Date or Text replaces
    /// the earlier value, while Author and AllianceMessageId hand their current value to the nested
    /// Read.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.AllianceWallMessageDescriptor Read(global::MelteLio.StrategyX.Common.Api.AllianceWallMessageDescriptor obj, ProtoReader reader) {
      int num;
      // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item limit,
      // which ends the loop.
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
              // The instance is created only when a field actually arrives, so a caller that
              // passes an existing object keeps it. NoteObject records a new instance with the
              // reader right after creation, before any nested read.
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.AllianceWallMessageDescriptor();
                ProtoReader.NoteObject(obj, reader);
              }
              // Author is length-delimited. StartSubItem reads its length and limits the reader to
              // it, and EndSubItem checks that the nested Read stopped at that limit and restores
              // the outer one.
              SubItemToken token_Author = ProtoReader.StartSubItem(reader);
              global::MelteLio.StrategyX.Common.Api.UserInfoCropped value_Author = Read(obj.Author, reader);
              ProtoReader.EndSubItem(token_Author, reader);
              global::MelteLio.StrategyX.Common.Api.UserInfoCropped value_Author__1 = value_Author;
              // Assigning only a non-null result means an Author already on obj is never cleared
              // by this field.
              if (value_Author__1 != null) obj.Author = value_Author__1;
              break;
            }
          case 2: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.AllianceWallMessageDescriptor();
                ProtoReader.NoteObject(obj, reader);
              }
              // Date is a plain varint Int64, and a later field 2 overwrites an earlier one.
              global::System.Int64 value_Date = reader.ReadInt64();
              obj.Date = value_Date;
              break;
            }
          case 3: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.AllianceWallMessageDescriptor();
                ProtoReader.NoteObject(obj, reader);
              }
              string value_Text = reader.ReadString();
              // A null string leaves the previous Text in place.
              if (value_Text != null) obj.Text = value_Text;
              break;
            }
          case 4: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.AllianceWallMessageDescriptor();
                ProtoReader.NoteObject(obj, reader);
              }
              // Same pattern as Author: the current id goes to the nested Read, and the result is
              // stored only when non-null.
              SubItemToken token_AllianceMessageId = ProtoReader.StartSubItem(reader);
              global::MelteLio.StrategyX.Common.Api.AllianceWallMessageId value_AllianceMessageId = Read(obj.AllianceMessageId, reader);
              ProtoReader.EndSubItem(token_AllianceMessageId, reader);
              global::MelteLio.StrategyX.Common.Api.AllianceWallMessageId value_AllianceMessageId__1 = value_AllianceMessageId;
              if (value_AllianceMessageId__1 != null) obj.AllianceMessageId = value_AllianceMessageId__1;
              break;
            }
          default: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.AllianceWallMessageDescriptor();
                ProtoReader.NoteObject(obj, reader);
              }
              // Unknown field numbers are kept on obj as extension data instead of being dropped,
              // so they are not lost if the object is serialized again.
              reader.AppendExtensionData(obj);
              break;
            }
        }
      }
      // An empty message with no fields still yields a fresh instance, so this method never
      // returns null.
      if (obj == null) {
        obj = new global::MelteLio.StrategyX.Common.Api.AllianceWallMessageDescriptor();
        ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

    /// <summary>
    /// Writes a notification as optional field 1, always-present field 2 and optional field 3,
    /// followed by any kept extension data.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.ReinforcementNotification obj, ProtoWriter writer) {
      // The exact-type comparison rejects derived types as well as unrelated ones. A null obj
      // throws a NullReferenceException here before anything is written.
      if (((object)obj).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.ReinforcementNotification)) TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.ReinforcementNotification), ((object)obj).GetType());
      // A null ReinforcementId is omitted entirely. Otherwise the header byte is 0x0A, from (1 <<
      // 3) | 2, followed by the sub-message length, which EndSubItem settles once the nested Write
      // finishes.
      if ((object)obj.ReinforcementId != null) {
        global::MelteLio.StrategyX.Common.Api.MarchId value_ReinforcementId = obj.ReinforcementId;
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken token_ReinforcementId = ProtoWriter.StartSubItem(value_ReinforcementId, writer);
        Write(value_ReinforcementId, writer);
        ProtoWriter.EndSubItem(token_ReinforcementId, writer);
      }
      {
        // Action has no presence check, so field 2 is written even when it holds the enum's
        // default value.
        global::MelteLio.StrategyX.Common.Api.ReinforcementUpdateActionKind value_Action = obj.Action;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        global::MelteLio.StrategyX.Common.Api.ReinforcementUpdateActionKind tmp = (value_Action);
        // The wire numbers are fixed by this switch, not by the enum's underlying values:
        // Reinforced goes out as 1, Unreinforced as 2 and Canceled as 3. Any other value, such as
        // an undefined cast, makes ThrowEnumException abort the write.
        switch (tmp) {
          case global::MelteLio.StrategyX.Common.Api.ReinforcementUpdateActionKind.Reinforced: ProtoWriter.WriteInt32(( 1), writer); break;
          case global::MelteLio.StrategyX.Common.Api.ReinforcementUpdateActionKind.Unreinforced: ProtoWriter.WriteInt32(( 2), writer); break;
          case global::MelteLio.StrategyX.Common.Api.ReinforcementUpdateActionKind.Canceled: ProtoWriter.WriteInt32(( 3), writer); break;
          default: ProtoWriter.ThrowEnumException(writer, tmp); break;
        }
      }
      // Data is optional like ReinforcementId and nests a ReinforcementEntry, written by the
      // overload below inside this token.
      if ((object)obj.Data != null) {
        global::MelteLio.StrategyX.Common.Api.ReinforcementEntry value_Data = obj.Data;
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        SubItemToken token_Data = ProtoWriter.StartSubItem(value_Data, writer);
        Write(value_Data, writer);
        ProtoWriter.EndSubItem(token_Data, writer);
      }
      // Kept extension data goes after all known fields, so unknown fields always follow field 3
      // in the output, wherever they first appeared.
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirrors the Write above: merges fields 1 to 3 into obj or a lazily created instance, and
    /// keeps other field numbers as extension data.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.ReinforcementNotification Read(global::MelteLio.StrategyX.Common.Api.ReinforcementNotification obj, ProtoReader reader) {
      // value_Action is only a holding slot. Every branch that does not throw assigns it before
      // obj.Action is set, so this default never reaches obj. If field 2 never arrives, obj.Action
      // keeps whatever value it already had.
      global::MelteLio.StrategyX.Common.Api.ReinforcementUpdateActionKind value_Action = default(global::MelteLio.StrategyX.Common.Api.ReinforcementUpdateActionKind);
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementNotification();
                ProtoReader.NoteObject(obj, reader);
              }
              SubItemToken token_ReinforcementId = ProtoReader.StartSubItem(reader);
              global::MelteLio.StrategyX.Common.Api.MarchId value_ReinforcementId = Read(obj.ReinforcementId, reader);
              ProtoReader.EndSubItem(token_ReinforcementId, reader);
              global::MelteLio.StrategyX.Common.Api.MarchId value_ReinforcementId__1 = value_ReinforcementId;
              if (value_ReinforcementId__1 != null) obj.ReinforcementId = value_ReinforcementId__1;
              break;
            }
          case 2: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementNotification();
                ProtoReader.NoteObject(obj, reader);
              }
              // For example, a wire value of 2 maps to Unreinforced. A value of 0, 4 or a negative
              // number reaches the default branch and is rejected, so no unmapped action is ever
              // stored.
              int tmp = reader.ReadInt32();
              switch (tmp) {
                case ( 1): value_Action = global::MelteLio.StrategyX.Common.Api.ReinforcementUpdateActionKind.Reinforced; break;
                case ( 2): value_Action = global::MelteLio.StrategyX.Common.Api.ReinforcementUpdateActionKind.Unreinforced; break;
                case ( 3): value_Action = global::MelteLio.StrategyX.Common.Api.ReinforcementUpdateActionKind.Canceled; break;
                default: reader.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.ReinforcementUpdateActionKind), tmp); break;
              }
              obj.Action = (value_Action);
              break;
            }
          case 3: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementNotification();
                ProtoReader.NoteObject(obj, reader);
              }
              SubItemToken token_Data = ProtoReader.StartSubItem(reader);
              // Passing the current Data makes a repeated field 3 merge field by field into the
              // same entry, because the entry Read assigns onto the object it is given.
              global::MelteLio.StrategyX.Common.Api.ReinforcementEntry value_Data = Read(obj.Data, reader);
              ProtoReader.EndSubItem(token_Data, reader);
              global::MelteLio.StrategyX.Common.Api.ReinforcementEntry value_Data__1 = value_Data;
              if (value_Data__1 != null) obj.Data = value_Data__1;
              break;
            }
          default: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementNotification();
                ProtoReader.NoteObject(obj, reader);
              }
              reader.AppendExtensionData(obj);
              break;
            }
        }
      }
      // As in the wall-message Read, an empty notification still returns a new instance rather
      // than null.
      if (obj == null) {
        obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementNotification();
        ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

    /// <summary>
    /// Writes a reinforcement entry: four optional sub-messages at fields 1 to 4, the joint-attack
    /// flag at field 5, then extension data. The notification writer and the entry-list writer
    /// reach this method, each already inside its own StartSubItem.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.ReinforcementEntry obj, ProtoWriter writer) {
      if (((object)obj).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.ReinforcementEntry)) TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.ReinforcementEntry), ((object)obj).GetType());
      // Each sub-message is skipped when null. A reader then sees it as absent and leaves its own
      // property unchanged.
      if ((object)obj.Army != null) {
        global::MelteLio.StrategyX.Common.Api.ArmyState value_Army = obj.Army;
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken token_Army = ProtoWriter.StartSubItem(value_Army, writer);
        Write(value_Army, writer);
        ProtoWriter.EndSubItem(token_Army, writer);
      }
      if ((object)obj.OwnerInfo != null) {
        global::MelteLio.StrategyX.Common.Api.UserInfoCropped value_OwnerInfo = obj.OwnerInfo;
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        SubItemToken token_OwnerInfo = ProtoWriter.StartSubItem(value_OwnerInfo, writer);
        Write(value_OwnerInfo, writer);
        ProtoWriter.EndSubItem(token_OwnerInfo, writer);
      }
      if ((object)obj.HeroInfo != null) {
        global::MelteLio.StrategyX.Common.Api.HeroInfo value_HeroInfo = obj.HeroInfo;
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        SubItemToken token_HeroInfo = ProtoWriter.StartSubItem(value_HeroInfo, writer);
        Write(value_HeroInfo, writer);
        ProtoWriter.EndSubItem(token_HeroInfo, writer);
      }
      if ((object)obj.ReinforcementId != null) {
        global::MelteLio.StrategyX.Common.Api.MarchId value_ReinforcementId = obj.ReinforcementId;
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        SubItemToken token_ReinforcementId = ProtoWriter.StartSubItem(value_ReinforcementId, writer);
        Write(value_ReinforcementId, writer);
        ProtoWriter.EndSubItem(token_ReinforcementId, writer);
      }
      {
        // The flag is written only when true, as tag byte 0x28, from (5 << 3) | 0, followed by
        // value 1. False produces no bytes, so for an absent field 5 the reader keeps whatever the
        // target object already holds.
        global::System.Boolean value_IsParticipantOfJointAttack = obj.IsParticipantOfJointAttack;
        if (value_IsParticipantOfJointAttack != false) {
          ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
          ProtoWriter.WriteBoolean(value_IsParticipantOfJointAttack, writer);
        }
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads an entry into obj or a new instance. The list reader passes null, so every list item
    /// is a new object. The notification reader passes its current Data, so that entry is merged
    /// into.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.ReinforcementEntry Read(global::MelteLio.StrategyX.Common.Api.ReinforcementEntry obj, ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementEntry();
                ProtoReader.NoteObject(obj, reader);
              }
              SubItemToken token_Army = ProtoReader.StartSubItem(reader);
              // Passing obj.Army lets the nested Read start from the existing army, and the result
              // replaces it only when non-null.
              global::MelteLio.StrategyX.Common.Api.ArmyState value_Army = Read(obj.Army, reader);
              ProtoReader.EndSubItem(token_Army, reader);
              global::MelteLio.StrategyX.Common.Api.ArmyState value_Army__1 = value_Army;
              if (value_Army__1 != null) obj.Army = value_Army__1;
              break;
            }
          case 2: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementEntry();
                ProtoReader.NoteObject(obj, reader);
              }
              SubItemToken token_OwnerInfo = ProtoReader.StartSubItem(reader);
              global::MelteLio.StrategyX.Common.Api.UserInfoCropped value_OwnerInfo = Read(obj.OwnerInfo, reader);
              ProtoReader.EndSubItem(token_OwnerInfo, reader);
              global::MelteLio.StrategyX.Common.Api.UserInfoCropped value_OwnerInfo__1 = value_OwnerInfo;
              if (value_OwnerInfo__1 != null) obj.OwnerInfo = value_OwnerInfo__1;
              break;
            }
          case 3: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementEntry();
                ProtoReader.NoteObject(obj, reader);
              }
              SubItemToken token_HeroInfo = ProtoReader.StartSubItem(reader);
              global::MelteLio.StrategyX.Common.Api.HeroInfo value_HeroInfo = Read(obj.HeroInfo, reader);
              ProtoReader.EndSubItem(token_HeroInfo, reader);
              global::MelteLio.StrategyX.Common.Api.HeroInfo value_HeroInfo__1 = value_HeroInfo;
              if (value_HeroInfo__1 != null) obj.HeroInfo = value_HeroInfo__1;
              break;
            }
          case 4: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementEntry();
                ProtoReader.NoteObject(obj, reader);
              }
              SubItemToken token_ReinforcementId = ProtoReader.StartSubItem(reader);
              global::MelteLio.StrategyX.Common.Api.MarchId value_ReinforcementId = Read(obj.ReinforcementId, reader);
              ProtoReader.EndSubItem(token_ReinforcementId, reader);
              global::MelteLio.StrategyX.Common.Api.MarchId value_ReinforcementId__1 = value_ReinforcementId;
              if (value_ReinforcementId__1 != null) obj.ReinforcementId = value_ReinforcementId__1;
              break;
            }
          case 5: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementEntry();
                ProtoReader.NoteObject(obj, reader);
              }
              // A repeated field 5 keeps the last value read.
              global::System.Boolean value_IsParticipantOfJointAttack = reader.ReadBoolean();
              obj.IsParticipantOfJointAttack = value_IsParticipantOfJointAttack;
              break;
            }
          default: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementEntry();
                ProtoReader.NoteObject(obj, reader);
              }
              reader.AppendExtensionData(obj);
              break;
            }
        }
      }
      // Even with no fields, the caller receives an instance, so list items are never null.
      if (obj == null) {
        obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementEntry();
        ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

    /// <summary>
    /// Writes the list as a repeated field 1: each item becomes its own length-delimited record
    /// with its own header, not a packed array. A null list and an empty list both produce no
    /// field-1 bytes, so a reader cannot tell them apart.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.ReinforcementsList obj, ProtoWriter writer) {
      if (((object)obj).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.ReinforcementsList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.ReinforcementsList), ((object)obj).GetType());
      if ((object)obj.Reinforcements != null) {
        global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.ReinforcementEntry> value_Reinforcements = obj.Reinforcements;
        {
          global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.ReinforcementEntry> list = value_Reinforcements;
          // Items go out in list order, and the reader appends them in the same order. Three
          // entries give three separate 0x0A headers, each followed by one entry's length and
          // body.
          foreach (global::MelteLio.StrategyX.Common.Api.ReinforcementEntry item in list) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token_Reinforcements = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(token_Reinforcements, writer);
          }
        }
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the repeated field 1 into obj.Reinforcements, appending to a list the object already
    /// has rather than replacing it.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.ReinforcementsList Read(global::MelteLio.StrategyX.Common.Api.ReinforcementsList obj, ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementsList();
                ProtoReader.NoteObject(obj, reader);
              }
              // value_Reinforcements__1 remembers the reference found on obj, so the code can tell
              // afterwards whether a new list had to be created.
              List<global::MelteLio.StrategyX.Common.Api.ReinforcementEntry> value_Reinforcements = obj.Reinforcements;
              List<global::MelteLio.StrategyX.Common.Api.ReinforcementEntry> value_Reinforcements__1 = value_Reinforcements;
              if (value_Reinforcements == null) {
                value_Reinforcements = new List<global::MelteLio.StrategyX.Common.Api.ReinforcementEntry>();
              }
              // field holds the current field number so TryReadFieldHeader can consume the whole
              // run of adjacent field-1 headers in one pass. On a different header it returns
              // false and leaves that header for the outer loop.
              int field = reader.FieldNumber;
              do {
                List<global::MelteLio.StrategyX.Common.Api.ReinforcementEntry> list = value_Reinforcements;
                SubItemToken token_Reinforcements = ProtoReader.StartSubItem(reader);
                // Passing null makes every item a new ReinforcementEntry instead of merging into
                // the previous one.
                global::MelteLio.StrategyX.Common.Api.ReinforcementEntry item = Read((global::MelteLio.StrategyX.Common.Api.ReinforcementEntry)null, reader);
                ProtoReader.EndSubItem(token_Reinforcements, reader);
                // The entry Read always returns an instance, so every item added here is non-null.
                list.Add(item);
              } while (reader.TryReadFieldHeader(field));
              // The property is assigned only when a new list was created. For example, if obj
              // already holds a list of 2 entries and the wire carries 3 field-1 items, the same
              // list grows to 5 and is not reassigned. If obj had no list, a new 3-item list is
              // assigned. A later non-adjacent field-1 run re-enters this case and appends to that
              // list.
              value_Reinforcements__1 = ((object)value_Reinforcements__1 == (object)value_Reinforcements) ? null : value_Reinforcements;
              if (value_Reinforcements__1 != null) obj.Reinforcements = value_Reinforcements__1;
              break;
            }
          default: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementsList();
                ProtoReader.NoteObject(obj, reader);
              }
              // Any other field number is kept as extension data, and the list is left as it
              // stands.
              reader.AppendExtensionData(obj);
              break;
            }
        }
      }
      if (obj == null) {
        obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementsList();
        ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

    /// <summary>
    /// Writes reinforcement data with the entry layout, except that field 2 is an Int64 owner id
    /// instead of an owner sub-message, and field 6 adds a tick count. Field 2 has a different wire
    /// type in the two layouts, so the two types cannot be read as each other.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.ReinforcementData obj, ProtoWriter writer) {
      if (((object)obj).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.ReinforcementData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.ReinforcementData), ((object)obj).GetType());
      if ((object)obj.Army != null) {
        global::MelteLio.StrategyX.Common.Api.ArmyState value_Army = obj.Army;
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken token_Army = ProtoWriter.StartSubItem(value_Army, writer);
        Write(value_Army, writer);
        ProtoWriter.EndSubItem(token_Army, writer);
      }
      {
        // OwnerId is written even when 0, as tag byte 0x10, from (2 << 3) | 0, followed by a
        // single 0x00. A negative id takes ten varint bytes, because plain Int64 varints are not
        // zigzag-encoded.
        global::System.Int64 value_OwnerId = obj.OwnerId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(value_OwnerId, writer);
      }
      if ((object)obj.HeroInfo != null) {
        global::MelteLio.StrategyX.Common.Api.HeroInfo value_HeroInfo = obj.HeroInfo;
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        SubItemToken token_HeroInfo = ProtoWriter.StartSubItem(value_HeroInfo, writer);
        Write(value_HeroInfo, writer);
        ProtoWriter.EndSubItem(token_HeroInfo, writer);
      }
      if ((object)obj.ReinforcementId != null) {
        global::MelteLio.StrategyX.Common.Api.MarchId value_ReinforcementId = obj.ReinforcementId;
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        SubItemToken token_ReinforcementId = ProtoWriter.StartSubItem(value_ReinforcementId, writer);
        Write(value_ReinforcementId, writer);
        ProtoWriter.EndSubItem(token_ReinforcementId, writer);
      }
      {
        // As in the entry writer, a false flag is left off the wire, so readers keep the target's
        // existing value.
        global::System.Boolean value_IsParticipantOfJointAttack = obj.IsParticipantOfJointAttack;
        if (value_IsParticipantOfJointAttack != false) {
          ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
          ProtoWriter.WriteBoolean(value_IsParticipantOfJointAttack, writer);
        }
      }
      {
        // Like OwnerId, CurrentTicks is always written. Its tag byte is 0x30, so a zero tick count
        // still costs two bytes.
        global::System.Int64 value_CurrentTicks = obj.CurrentTicks;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt64(value_CurrentTicks, writer);
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads data into obj or a new instance. The list reader always passes null, so each list item
    /// is independent.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.ReinforcementData Read(global::MelteLio.StrategyX.Common.Api.ReinforcementData obj, ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementData();
                ProtoReader.NoteObject(obj, reader);
              }
              SubItemToken token_Army = ProtoReader.StartSubItem(reader);
              global::MelteLio.StrategyX.Common.Api.ArmyState value_Army = Read(obj.Army, reader);
              ProtoReader.EndSubItem(token_Army, reader);
              global::MelteLio.StrategyX.Common.Api.ArmyState value_Army__1 = value_Army;
              if (value_Army__1 != null) obj.Army = value_Army__1;
              break;
            }
          case 2: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementData();
                ProtoReader.NoteObject(obj, reader);
              }
              // A repeated field 2 overwrites the earlier value, and no range check is applied to
              // the id.
              global::System.Int64 value_OwnerId = reader.ReadInt64();
              obj.OwnerId = value_OwnerId;
              break;
            }
          case 3: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementData();
                ProtoReader.NoteObject(obj, reader);
              }
              SubItemToken token_HeroInfo = ProtoReader.StartSubItem(reader);
              global::MelteLio.StrategyX.Common.Api.HeroInfo value_HeroInfo = Read(obj.HeroInfo, reader);
              ProtoReader.EndSubItem(token_HeroInfo, reader);
              global::MelteLio.StrategyX.Common.Api.HeroInfo value_HeroInfo__1 = value_HeroInfo;
              if (value_HeroInfo__1 != null) obj.HeroInfo = value_HeroInfo__1;
              break;
            }
          case 4: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementData();
                ProtoReader.NoteObject(obj, reader);
              }
              SubItemToken token_ReinforcementId = ProtoReader.StartSubItem(reader);
              global::MelteLio.StrategyX.Common.Api.MarchId value_ReinforcementId = Read(obj.ReinforcementId, reader);
              ProtoReader.EndSubItem(token_ReinforcementId, reader);
              global::MelteLio.StrategyX.Common.Api.MarchId value_ReinforcementId__1 = value_ReinforcementId;
              if (value_ReinforcementId__1 != null) obj.ReinforcementId = value_ReinforcementId__1;
              break;
            }
          case 5: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementData();
                ProtoReader.NoteObject(obj, reader);
              }
              global::System.Boolean value_IsParticipantOfJointAttack = reader.ReadBoolean();
              obj.IsParticipantOfJointAttack = value_IsParticipantOfJointAttack;
              break;
            }
          case 6: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementData();
                ProtoReader.NoteObject(obj, reader);
              }
              // Ticks are stored exactly as read, with no conversion or check.
              global::System.Int64 value_CurrentTicks = reader.ReadInt64();
              obj.CurrentTicks = value_CurrentTicks;
              break;
            }
          default: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementData();
                ProtoReader.NoteObject(obj, reader);
              }
              reader.AppendExtensionData(obj);
              break;
            }
        }
      }
      if (obj == null) {
        obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementData();
        ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

    /// <summary>
    /// Uses the same repeated field-1 layout as the entry list, with ReinforcementData items. A
    /// null list and an empty list again produce no bytes.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.ReinforcementsDataList obj, ProtoWriter writer) {
      if (((object)obj).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.ReinforcementsDataList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.ReinforcementsDataList), ((object)obj).GetType());
      if ((object)obj.Reinforcements != null) {
        global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.ReinforcementData> value_Reinforcements = obj.Reinforcements;
        {
          global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.ReinforcementData> list = value_Reinforcements;
          foreach (global::MelteLio.StrategyX.Common.Api.ReinforcementData item in list) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token_Reinforcements = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(token_Reinforcements, writer);
          }
        }
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Follows the entry-list reader above: adjacent field-1 items are appended to an existing
    /// list, or to a new one that is then assigned.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.ReinforcementsDataList Read(global::MelteLio.StrategyX.Common.Api.ReinforcementsDataList obj, ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementsDataList();
                ProtoReader.NoteObject(obj, reader);
              }
              List<global::MelteLio.StrategyX.Common.Api.ReinforcementData> value_Reinforcements = obj.Reinforcements;
              List<global::MelteLio.StrategyX.Common.Api.ReinforcementData> value_Reinforcements__1 = value_Reinforcements;
              if (value_Reinforcements == null) {
                value_Reinforcements = new List<global::MelteLio.StrategyX.Common.Api.ReinforcementData>();
              }
              // Captured so the do-while below consumes only consecutive field-1 records.
              int field = reader.FieldNumber;
              do {
                List<global::MelteLio.StrategyX.Common.Api.ReinforcementData> list = value_Reinforcements;
                SubItemToken token_Reinforcements = ProtoReader.StartSubItem(reader);
                global::MelteLio.StrategyX.Common.Api.ReinforcementData item = Read((global::MelteLio.StrategyX.Common.Api.ReinforcementData)null, reader);
                ProtoReader.EndSubItem(token_Reinforcements, reader);
                list.Add(item);
              } while (reader.TryReadFieldHeader(field));
              // If obj had no list, the new list differs from the remembered null and is assigned.
              // If obj had one, items were appended in place, the reference check yields null and
              // the assignment is skipped.
              value_Reinforcements__1 = ((object)value_Reinforcements__1 == (object)value_Reinforcements) ? null : value_Reinforcements;
              if (value_Reinforcements__1 != null) obj.Reinforcements = value_Reinforcements__1;
              break;
            }
          default: {
              if (obj == null) {
                obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementsDataList();
                ProtoReader.NoteObject(obj, reader);
              }
              reader.AppendExtensionData(obj);
              break;
            }
        }
      }
      // A message with no fields still returns a new, empty-handed instance rather than null.
      if (obj == null) {
        obj = new global::MelteLio.StrategyX.Common.Api.ReinforcementsDataList();
        ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }
  }
}
