/*
 * Converts calendar snapshots, calendar event entries, event kinds and recorded building and unit
 * amount lists to and from the protocol buffer wire format, using a protobuf-net ProtoWriter and
 * ProtoReader. Each message type has a Write that emits its known fields in field-number order and
 * then any kept unknown fields. Its matching Read loops over incoming field headers in any order,
 * creating the target on first use and merging into it. Nested messages sit between StartSubItem
 * and EndSubItem tokens, which must pair up around exactly one nested Read or Write.
 * CalendarSnapshot3 reaches down through the tuple snapshots and event entries, whose own
 * overloads call the ProtoGuid and descriptor serializers.
 */
namespace MelteLio.StrategyX.Common.Serializer {
  using System;
  using System.Collections.Generic;
  using ProtoBuf;
  using ProtoBuf.Meta;


  public sealed partial class UnitySerializer : TypeModel {
    /// <summary>
    /// Reads one tuple snapshot. Field 1 is merged into the existing Guid, field 2 into the
    /// existing LadderCalendarInstance, and any other field number is kept as extension data.
    /// </summary>
    private static MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap Read(MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap obj, ProtoReader reader) {
      int num;
      // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
      // loop; each case must consume its whole field so the next call lands on a header.
      while ((num = reader.ReadFieldHeader()) > 0) {
        SubItemToken token;
        switch (num) {
          case 1:
            // The instance is created only once a field arrives and is registered with the reader
            // through NoteObject before its members are filled in.
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap(), reader);
            // Passing the current Guid lets the nested Read merge into it rather than start over.
            // The StartSubItem token limits that Read to this field's length-prefixed bytes, and
            // EndSubItem must consume the token before the next header is read.
            MelteLio.StrategyX.Common.Api.ProtoGuid tmp2 = obj.Guid; token = ProtoReader.StartSubItem(reader); MelteLio.StrategyX.Common.Api.ProtoGuid newStateObj = Read(tmp2, reader); ProtoReader.EndSubItem(token, reader);
            var new_Guid = newStateObj;
            // Only a non-null result is assigned, so an existing Guid is never overwritten with
            // null.
            if((object)new_Guid != null) {
              obj.Guid = new_Guid;
            }
            break;
          case 2:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap(), reader);
            MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceSnap tmp3 = obj.LadderCalendarInstance; token = ProtoReader.StartSubItem(reader); MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceSnap newStateObj2 = Read(tmp3, reader); ProtoReader.EndSubItem(token, reader);
            var new_LadderCalendarInstance = newStateObj2;
            if ((object)new_LadderCalendarInstance != null) {
              obj.LadderCalendarInstance = new_LadderCalendarInstance;
            }
            break;
          default:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap(), reader);
            // Unknown field numbers are appended to obj's extension data instead of being dropped.
            // The matching Write replays them through ProtoWriter.AppendExtensionData, so fields
            // this code does not know about survive a read-then-write round trip.
            reader.AppendExtensionData(obj);
            break;
        }
      }
      // An input with no fields at all still yields a new, registered instance, so this Read never
      // returns null.
      if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap(), reader);
      return obj;
    }
    /// <summary>
    /// Writes the four repeated fields of a calendar snapshot in the order 1 Archived, 2 Active, 3
    /// Upcoming, 4 FutureEvents, each element as its own length-delimited entry under its field
    /// number.
    /// </summary>
    private static void Write(MelteLio.StrategyX.Common.Api.CalendarSnapshot3 obj, ProtoWriter writer) {
      // Only the exact CalendarSnapshot3 type is accepted; an instance of a derived type is passed
      // to ThrowUnexpectedSubtype before anything is written.
      if (obj.GetType() != typeof(MelteLio.StrategyX.Common.Api.CalendarSnapshot3)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.CalendarSnapshot3), obj.GetType());
      List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap> archived = obj.Archived;
      // A null list and an empty list both write nothing, so a reader cannot tell them apart and
      // the property keeps whatever value the new object starts with.
      if (archived != null) {
        foreach (MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap subValue in archived) {
          // Elements are not packed. A list of three tuples emits three separate field-1 headers,
          // each followed by its own length-prefixed message.
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          // StartSubItem and EndSubItem frame the nested message with its length, so the Write
          // between them must emit only the tuple's own fields.
          var token = ProtoWriter.StartSubItem(subValue, writer);
          Write(subValue, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap> active = obj.Active;
      if (active != null) {
        foreach (MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap subValue in active) {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          var token = ProtoWriter.StartSubItem(subValue, writer);
          Write(subValue, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap> upcoming = obj.Upcoming;
      if (upcoming != null) {
        foreach (MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap subValue in upcoming) {
          ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
          var token = ProtoWriter.StartSubItem(subValue, writer);
          Write(subValue, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      // FutureEvents holds LadderCalendarItem2Snap entries rather than tuples, so its elements go
      // through that type's Write overload.
      List<MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap> futureEvents = obj.FutureEvents;
      if (futureEvents != null) {
        foreach (MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap subValue in futureEvents) {
          ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
          var token = ProtoWriter.StartSubItem(subValue, writer);
          Write(subValue, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      // Kept unknown fields are written after all known ones, so their position relative to known
      // fields may differ from the input even though their content is carried over.
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a calendar snapshot by appending each incoming element to the list for its field
    /// number. The four cases differ only in the property they fill and, for field 4, the element
    /// type.
    /// </summary>
    private static MelteLio.StrategyX.Common.Api.CalendarSnapshot3 Read(MelteLio.StrategyX.Common.Api.CalendarSnapshot3 obj, ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        SubItemToken token;
        switch (num) {
          case 1:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.CalendarSnapshot3(), reader);
            // tmp0 remembers the list the object already had, so that after reading the code can
            // tell whether a new list had to be created.
            var tmp0 = obj.Archived; List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap> newTail0;
            var oldTail0 = tmp0; int field0 = reader.FieldNumber;
            // A missing list is replaced by a fresh one only locally; it reaches the object in the
            // assignment below. Because an existing list is kept, reading into an object that
            // already holds entries adds to them rather than replacing them.
            if ((object)oldTail0 == null) { oldTail0 = new List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap>(); }
            // After each element, TryReadFieldHeader consumes the next header only if it carries
            // the same field number. A run of consecutive field-1 entries is therefore read in one
            // pass, and a different number is left for the outer switch.
            do {
              var __new__ = oldTail0;
              // Each element is read with a null target, so every entry becomes a new object
              // instead of being merged into the previous one.
              token = ProtoReader.StartSubItem(reader); var __old__ = Read((MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap)null, reader); ProtoReader.EndSubItem(token, reader);
              __new__.Add(__old__);
            } while (reader.TryReadFieldHeader(field0));
            // If the object already had a list, items were appended in place and nothing needs
            // assigning; only a newly created list is stored. Example: headers 1,1,2,1 on an
            // object with a null Archived create a two-item list and assign it, read field 2, then
            // append the third tuple to that same list.
            newTail0 = Object.ReferenceEquals(oldTail0, tmp0) ? null : oldTail0;
            if (newTail0 != null) {
              obj.Archived = newTail0;
            }
            break;
          case 2:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.CalendarSnapshot3(), reader);
            var tmp1 = obj.Active; List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap> newTail1;
            var oldTail1 = tmp1; int field1 = reader.FieldNumber;
            if ((object)oldTail1 == null) { oldTail1 = new List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap>(); }
            do {
              var __new__ = oldTail1;
              token = ProtoReader.StartSubItem(reader); var __old__ = Read((MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap)null, reader); ProtoReader.EndSubItem(token, reader);
              __new__.Add(__old__);
            } while (reader.TryReadFieldHeader(field1));
            newTail1 = Object.ReferenceEquals(oldTail1, tmp1) ? null : oldTail1;
            if (newTail1 != null) {
              obj.Active = newTail1;
            }
            break;
          case 3:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.CalendarSnapshot3(), reader);
            var tmp2 = obj.Upcoming; List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap> newTail2;
            var oldTail2 = tmp2; int field2 = reader.FieldNumber;
            if ((object)oldTail2 == null) { oldTail2 = new List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap>(); }
            do {
              var __new__ = oldTail2;
              token = ProtoReader.StartSubItem(reader); var __old__ = Read((MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap)null, reader); ProtoReader.EndSubItem(token, reader);
              __new__.Add(__old__);
            } while (reader.TryReadFieldHeader(field2));
            newTail2 = Object.ReferenceEquals(oldTail2, tmp2) ? null : oldTail2;
            if (newTail2 != null) {
              obj.Upcoming = newTail2;
            }
            break;
          case 4:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.CalendarSnapshot3(), reader);
            var tmp3 = obj.FutureEvents; List<MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap> newTail3;
            var oldTail3 = tmp3; int field3 = reader.FieldNumber;
            if ((object)oldTail3 == null) { oldTail3 = new List<MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap>(); }
            do {
              var __new__ = oldTail3;
              token = ProtoReader.StartSubItem(reader); var __old__ = Read((MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap)null, reader); ProtoReader.EndSubItem(token, reader);
              __new__.Add(__old__);
            } while (reader.TryReadFieldHeader(field3));
            newTail3 = Object.ReferenceEquals(oldTail3, tmp3) ? null : oldTail3;
            if (newTail3 != null) {
              obj.FutureEvents = newTail3;
            }
            break;
          default:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.CalendarSnapshot3(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
      }
      if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.CalendarSnapshot3(), reader);
      return obj;
    }
    /// <summary>
    /// Writes a calendar event entry. Descriptor (field 1) and Guid (field 5) are written as nested
    /// messages only when present; the three Int64 timing values (fields 2 to 4) are written
    /// between them.
    /// </summary>
    private static void Write(MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap obj, ProtoWriter writer) {
      if (obj.GetType() != typeof(MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap), obj.GetType());
      MelteLio.StrategyX.Common.Api.LadderDescriptorId descriptor = obj.Descriptor;
      if (descriptor != null) {
        MelteLio.StrategyX.Common.Api.LadderDescriptorId subValue = descriptor;
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        var token = ProtoWriter.StartSubItem(subValue, writer);
        Write(subValue, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      // The three long fields are written every time, even when zero, so the reader always
      // receives explicit values; a zero Duration still costs one header byte and one value byte.
      long startTimeUtc = obj.StartTimeUtc;
      // WireType.Variant with WriteInt64 writes a plain varint, so a negative value takes the full
      // ten bytes while small positive ones take one or two.
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt64(startTimeUtc, writer);
      long duration = obj.Duration;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt64(duration, writer);
      long archiveDuration = obj.ArchiveDuration;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt64(archiveDuration, writer);
      MelteLio.StrategyX.Common.Api.ProtoGuid guid = obj.Guid;
      if (guid != null) {
        MelteLio.StrategyX.Common.Api.ProtoGuid subValue = guid;
        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
        var token = ProtoWriter.StartSubItem(subValue, writer);
        Write(subValue, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a calendar event entry. Fields may arrive in any order, and a repeated scalar field
    /// overwrites the earlier value, while nested fields 1 and 5 merge into the existing Descriptor
    /// and Guid.
    /// </summary>
    private static MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap Read(MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap obj, ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        SubItemToken token;
        switch (num) {
          case 1:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap(), reader);
            MelteLio.StrategyX.Common.Api.LadderDescriptorId tmp0 = obj.Descriptor; token = ProtoReader.StartSubItem(reader); MelteLio.StrategyX.Common.Api.LadderDescriptorId newStateObj0 = Read(tmp0, reader); ProtoReader.EndSubItem(token, reader);
            var new_Descriptor = newStateObj0;
            if((object)new_Descriptor != null) {
              obj.Descriptor = new_Descriptor;
            }
            break;
          case 2:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap(), reader);
            // The varint is stored as read, with no range check, so a negative or zero duration
            // passes through unchanged.
            long newVal0 = reader.ReadInt64();
            obj.StartTimeUtc = newVal0;
            break;
          case 3:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap(), reader);
            long newVal1 = reader.ReadInt64();
            obj.Duration = newVal1;
            break;
          case 4:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap(), reader);
            long newVal2 = reader.ReadInt64();
            obj.ArchiveDuration = newVal2;
            break;
          case 5:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap(), reader);
            MelteLio.StrategyX.Common.Api.ProtoGuid tmp4 = obj.Guid; token = ProtoReader.StartSubItem(reader); MelteLio.StrategyX.Common.Api.ProtoGuid newStateObj1 = Read(tmp4, reader); ProtoReader.EndSubItem(token, reader);
            var new_Guid = newStateObj1;
            if((object)new_Guid != null) {
              obj.Guid = new_Guid;
            }
            break;
          default:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
      }
      if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap(), reader);
      return obj;
    }
    /// <summary>
    /// Writes an event kind as field 1 holding the member's underlying integer value.
    /// </summary>
    private static void Write(MelteLio.StrategyX.Common.Api.CalendarEventKind obj, ProtoWriter writer) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      // The switch lets through only the nine listed members; a value cast from an integer that
      // matches none of them reaches the default branch and goes to ThrowEnumException.
      switch (obj) {
        case MelteLio.StrategyX.Common.Api.CalendarEventKind.Notice:
          ProtoWriter.WriteInt32(((int)MelteLio.StrategyX.Common.Api.CalendarEventKind.Notice), writer);
          break;
        case MelteLio.StrategyX.Common.Api.CalendarEventKind.QueueLaunched:
          ProtoWriter.WriteInt32(((int)MelteLio.StrategyX.Common.Api.CalendarEventKind.QueueLaunched), writer);
          break;
        case MelteLio.StrategyX.Common.Api.CalendarEventKind.EventLaunched:
          ProtoWriter.WriteInt32(((int)MelteLio.StrategyX.Common.Api.CalendarEventKind.EventLaunched), writer);
          break;
        case MelteLio.StrategyX.Common.Api.CalendarEventKind.QueueComplete:
          ProtoWriter.WriteInt32(((int)MelteLio.StrategyX.Common.Api.CalendarEventKind.QueueComplete), writer);
          break;
        case MelteLio.StrategyX.Common.Api.CalendarEventKind.EventComplete:
          ProtoWriter.WriteInt32(((int)MelteLio.StrategyX.Common.Api.CalendarEventKind.EventComplete), writer);
          break;
        case MelteLio.StrategyX.Common.Api.CalendarEventKind.EventSurvived:
          ProtoWriter.WriteInt32(((int)MelteLio.StrategyX.Common.Api.CalendarEventKind.EventSurvived), writer);
          break;
        case MelteLio.StrategyX.Common.Api.CalendarEventKind.EventDefeated:
          ProtoWriter.WriteInt32(((int)MelteLio.StrategyX.Common.Api.CalendarEventKind.EventDefeated), writer);
          break;
        case MelteLio.StrategyX.Common.Api.CalendarEventKind.QueueCancelled:
          ProtoWriter.WriteInt32(((int)MelteLio.StrategyX.Common.Api.CalendarEventKind.QueueCancelled), writer);
          break;
        case MelteLio.StrategyX.Common.Api.CalendarEventKind.EventCancelled:
          ProtoWriter.WriteInt32(((int)MelteLio.StrategyX.Common.Api.CalendarEventKind.EventCancelled), writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, obj);
          break;
      }
    }
    /// <summary>
    /// Reads an event kind as a bare Int32 from the current position, without reading a field
    /// header first.
    /// </summary>
    private static MelteLio.StrategyX.Common.Api.CalendarEventKind Read(MelteLio.StrategyX.Common.Api.CalendarEventKind obj, ProtoReader reader) {
      MelteLio.StrategyX.Common.Api.CalendarEventKind value = default(MelteLio.StrategyX.Common.Api.CalendarEventKind);
      int num = reader.ReadInt32();
      // Wire numbers 1 to 9 map onto the members in the order listed; for example, 6 becomes
      // EventSurvived. A round trip depends on each member's underlying value matching the number
      // this switch maps from, because Write sends the member's cast value.
      switch (num) {
        case 1: value = MelteLio.StrategyX.Common.Api.CalendarEventKind.Notice; break;
        case 2: value = MelteLio.StrategyX.Common.Api.CalendarEventKind.QueueLaunched; break;
        case 3: value = MelteLio.StrategyX.Common.Api.CalendarEventKind.EventLaunched; break;
        case 4: value = MelteLio.StrategyX.Common.Api.CalendarEventKind.QueueComplete; break;
        case 5: value = MelteLio.StrategyX.Common.Api.CalendarEventKind.EventComplete; break;
        case 6: value = MelteLio.StrategyX.Common.Api.CalendarEventKind.EventSurvived; break;
        case 7: value = MelteLio.StrategyX.Common.Api.CalendarEventKind.EventDefeated; break;
        case 8: value = MelteLio.StrategyX.Common.Api.CalendarEventKind.QueueCancelled; break;
        case 9: value = MelteLio.StrategyX.Common.Api.CalendarEventKind.EventCancelled; break;
        default:
          // Any other number, including 0, is passed to ThrowEnumException together with the enum
          // type.
          reader.ThrowEnumException(typeof(MelteLio.StrategyX.Common.Api.CalendarEventKind), num);
          break;
      }
      return value;
    }
    /// <summary>
    /// Writes a building amount list as repeated field 1, one length-delimited
    /// RecordedBuildingAmount per element, followed by the kept unknown fields.
    /// </summary>
    private static void Write(MelteLio.StrategyX.Common.Api.RecordedBuildingAmountList obj, ProtoWriter writer) {
      if (obj.GetType() != typeof(MelteLio.StrategyX.Common.Api.RecordedBuildingAmountList)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.RecordedBuildingAmountList), obj.GetType());
      List<MelteLio.StrategyX.Common.Api.RecordedBuildingAmount> list = obj.List;
      // As with the calendar lists, null and empty write nothing at all.
      if (list != null) {
        foreach (MelteLio.StrategyX.Common.Api.RecordedBuildingAmount subValue in list) {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          var token = ProtoWriter.StartSubItem(subValue, writer);
          Write(subValue, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads field 1 entries into List using the same run-reading and reference check as the
    /// calendar snapshot lists, so an existing list is extended in place and a new one is assigned.
    /// </summary>
    private static MelteLio.StrategyX.Common.Api.RecordedBuildingAmountList Read(MelteLio.StrategyX.Common.Api.RecordedBuildingAmountList obj, ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        SubItemToken token;
        switch (num) {
          case 1:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.RecordedBuildingAmountList(), reader);
            var tmp0 = obj.List; List<MelteLio.StrategyX.Common.Api.RecordedBuildingAmount> newTail0;
            var oldTail0 = tmp0; int field0 = reader.FieldNumber;
            if ((object)oldTail0 == null) { oldTail0 = new List<MelteLio.StrategyX.Common.Api.RecordedBuildingAmount>(); }
            do {
              var __new__ = oldTail0;
              // Every building amount is read into a new object, not merged into an earlier
              // element.
              token = ProtoReader.StartSubItem(reader); var __old__ = Read((MelteLio.StrategyX.Common.Api.RecordedBuildingAmount)null, reader); ProtoReader.EndSubItem(token, reader);
              __new__.Add(__old__);
            } while (reader.TryReadFieldHeader(field0));
            // Assignment happens only when the list was created here; a list already on the object
            // has been filled in place.
            newTail0 = Object.ReferenceEquals(oldTail0, tmp0) ? null : oldTail0;
            if (newTail0 != null) {
              obj.List = newTail0;
            }
            break;
          default:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.RecordedBuildingAmountList(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
      }
      // A message without field 1 yields an instance whose List is whatever the constructor
      // leaves, not necessarily an empty list.
      if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.RecordedBuildingAmountList(), reader);
      return obj;
    }
    /// <summary>
    /// Writes a unit amount list exactly like the building list, but with RecordedUnitAmount
    /// elements under field 1.
    /// </summary>
    private static void Write(MelteLio.StrategyX.Common.Api.RecordedUnitAmountsList obj, ProtoWriter writer) {
      if (obj.GetType() != typeof(MelteLio.StrategyX.Common.Api.RecordedUnitAmountsList)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.RecordedUnitAmountsList), obj.GetType());
      List<MelteLio.StrategyX.Common.Api.RecordedUnitAmount> list = obj.List;
      if (list != null) {
        foreach (MelteLio.StrategyX.Common.Api.RecordedUnitAmount subValue in list) {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          var token = ProtoWriter.StartSubItem(subValue, writer);
          Write(subValue, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a unit amount list; field 1 runs fill List, and all other fields become extension
    /// data.
    /// </summary>
    private static MelteLio.StrategyX.Common.Api.RecordedUnitAmountsList Read(MelteLio.StrategyX.Common.Api.RecordedUnitAmountsList obj, ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        SubItemToken token;
        switch (num) {
          case 1:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.RecordedUnitAmountsList(), reader);
            var tmp0 = obj.List; List<MelteLio.StrategyX.Common.Api.RecordedUnitAmount> newTail0;
            var oldTail0 = tmp0; int field0 = reader.FieldNumber;
            if ((object)oldTail0 == null) { oldTail0 = new List<MelteLio.StrategyX.Common.Api.RecordedUnitAmount>(); }
            do {
              var __new__ = oldTail0;
              // Each unit amount is read fresh with a null target and then appended, so reading
              // twice into the same object accumulates both sets of entries.
              token = ProtoReader.StartSubItem(reader); var __old__ = Read((MelteLio.StrategyX.Common.Api.RecordedUnitAmount)null, reader); ProtoReader.EndSubItem(token, reader);
              __new__.Add(__old__);
            } while (reader.TryReadFieldHeader(field0));
            // When obj.List was null, the local list built above is the one stored here; otherwise
            // the reference is unchanged and no setter is called.
            newTail0 = Object.ReferenceEquals(oldTail0, tmp0) ? null : oldTail0;
            if (newTail0 != null) {
              obj.List = newTail0;
            }
            break;
          default:
            if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.RecordedUnitAmountsList(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
      }
      if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.RecordedUnitAmountsList(), reader);
      return obj;
    }
  }
}
