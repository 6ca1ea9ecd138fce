/*
 * Converts satellite messages between objects and protobuf-net wire data. Each Read overload loops
 * over field headers and switches on the field number. It creates the target object only when the
 * caller passed none and a field arrives, and it merges into an instance the caller supplied. It
 * hands nested messages to the matching Read or Write overload between StartSubItem and
 * EndSubItem, and it keeps unrecognised fields as extension data. Each Write overload first
 * rejects subclasses, then emits the known fields in field-number order, and appends any stored
 * extension data last so a read-then-write round trip keeps fields this model does not know.
 */
using ProtoBuf.Meta;
using System;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.Serializer {

    public sealed partial class UnitySerializer : TypeModel {
		
		/// <summary>
		/// When obj is non-null, fields present in the input overwrite its properties and absent
		/// fields keep their current values. Field number 9 has no case, so it falls to the default
		/// branch and ends up in extension data rather than on a property.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.RpcSatelliteData Read(global::MelteLio.StrategyX.Common.Api.RpcSatelliteData obj, global::ProtoBuf.ProtoReader reader) {
			int num;
			// ReadFieldHeader returns 0 at the end of the message or of the current sub-item,
			// which is what ends the loop; fields may arrive in any order and a repeated scalar
			// field simply overwrites the earlier value.
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
					// The null check is repeated in every case so that the object is created and
					// registered with the reader by whichever field arrives first, and never
					// twice.
					case 1: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.RpcSatelliteData(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } obj.SatelliteId = reader.ReadInt32(); break;
					// The current Owner is passed into Read so that a nested message merges into
					// it instead of replacing it; StartSubItem limits the reader to the
					// length-prefixed nested bytes and EndSubItem must follow, or the outer loop
					// would resume at the wrong position. Only a non-null result replaces the
					// property.
					case 2: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.RpcSatelliteData(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } global::MelteLio.StrategyX.Common.Api.UserId __obj_Owner = obj.Owner; global::ProtoBuf.SubItemToken __readToken_Owner = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::MelteLio.StrategyX.Common.Api.UserId __value_Owner = Read(__obj_Owner, reader); global::ProtoBuf.ProtoReader.EndSubItem(__readToken_Owner, reader); if (__value_Owner!=null) obj.Owner = __value_Owner; break;
					case 3: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.RpcSatelliteData(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } global::MelteLio.StrategyX.Common.Api.SatelliteSiegeData __obj_SiegeData = obj.SiegeData; global::ProtoBuf.SubItemToken __readToken_SiegeData = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::MelteLio.StrategyX.Common.Api.SatelliteSiegeData __value_SiegeData = Read(__obj_SiegeData, reader); global::ProtoBuf.ProtoReader.EndSubItem(__readToken_SiegeData, reader); if (__value_SiegeData!=null) obj.SiegeData = __value_SiegeData; break;
					case 4: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.RpcSatelliteData(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } global::MelteLio.StrategyX.Common.Api.CurrentSatelliteEventData __obj_CurrentEvent = obj.CurrentEvent; global::ProtoBuf.SubItemToken __readToken_CurrentEvent = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::MelteLio.StrategyX.Common.Api.CurrentSatelliteEventData __value_CurrentEvent = Read(__obj_CurrentEvent, reader); global::ProtoBuf.ProtoReader.EndSubItem(__readToken_CurrentEvent, reader); if (__value_CurrentEvent!=null) obj.CurrentEvent = __value_CurrentEvent; break;
					// Both NextSatelliteEvent here and GoldLastClaimedAt below are 64-bit varints;
					// reading them with ReadInt32 would fail or truncate once values exceed the
					// 32-bit range.
					case 5: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.RpcSatelliteData(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } obj.NextSatelliteEvent = reader.ReadInt64(); break;
					case 6: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.RpcSatelliteData(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } global::MelteLio.StrategyX.Common.Api.AllianceId __obj_OwnerAllianceId = obj.OwnerAllianceId; global::ProtoBuf.SubItemToken __readToken_OwnerAllianceId = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::MelteLio.StrategyX.Common.Api.AllianceId __value_OwnerAllianceId = Read(__obj_OwnerAllianceId, reader); global::ProtoBuf.ProtoReader.EndSubItem(__readToken_OwnerAllianceId, reader); if (__value_OwnerAllianceId!=null) obj.OwnerAllianceId = __value_OwnerAllianceId; break;
					case 7: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.RpcSatelliteData(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } obj.Level = reader.ReadInt32(); break;
					case 8: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.RpcSatelliteData(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } global::MelteLio.StrategyX.Common.Api.KingdomLocation __obj_SatelliteLocation = obj.SatelliteLocation; global::ProtoBuf.SubItemToken __readToken_SatelliteLocation = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::MelteLio.StrategyX.Common.Api.KingdomLocation __value_SatelliteLocation = Read(__obj_SatelliteLocation, reader); global::ProtoBuf.ProtoReader.EndSubItem(__readToken_SatelliteLocation, reader); if (__value_SatelliteLocation!=null) obj.SatelliteLocation = __value_SatelliteLocation; break;
					case 10: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.RpcSatelliteData(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } obj.GoldLastClaimedAt = reader.ReadInt64(); break;
					// Any field number without a case, including 9, is copied raw into obj's
					// extension data so that a later Write can reproduce it.
					default: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.RpcSatelliteData(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
				}
			}
			// Reached when the input had no fields at all; the caller then still gets a fresh
			// default instance, so this method never returns null.
			if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.RpcSatelliteData(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
			return obj;
		}
		
		/// <summary>
		/// The exact-type check throws for subclasses, because only the fields of this exact type
		/// would otherwise be written and the subclass data would be lost silently.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.RpcSatelliteList obj, global::ProtoBuf.ProtoWriter writer) {
			if (((object)obj).GetType()!= typeof(global::MelteLio.StrategyX.Common.Api.RpcSatelliteList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.RpcSatelliteList), ((object)obj).GetType());
			// A null List writes nothing. Each element becomes its own field-1 length-delimited
			// record, so three satellites give three consecutive field-1 records; StartSubItem
			// reserves the length prefix and EndSubItem fills it in after the nested Write.
			if (obj.List!=null) { var __value = obj.List; var __outer = __value; int length = __outer.Count; for (int i = 0; i < length; i++) { global::MelteLio.StrategyX.Common.Api.RpcSatelliteData __item = __value[i]; global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken __token_List = global::ProtoBuf.ProtoWriter.StartSubItem(__item, writer); Write(__item, writer); global::ProtoBuf.ProtoWriter.EndSubItem(__token_List, writer); } } global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		
		/// <summary>
		/// Reads a repeated field 1 into List, one element per length-delimited record, and keeps
		/// every other field number as extension data.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.RpcSatelliteList Read(global::MelteLio.StrategyX.Common.Api.RpcSatelliteList obj, global::ProtoBuf.ProtoReader reader) {
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
					// The existing List is reused if present, otherwise a new one is built and
					// assigned only at the end, which is what the reference comparison with the
					// original decides. TryReadFieldHeader keeps consuming while the next header
					// is still field 1; for the field order 1,1,5,1 the first two elements are
					// added here, field 5 goes to extension data, and the final 1 re-enters this
					// case and appends to the now-assigned list. Each element is read with a null
					// target, so it is always a new object.
					case 1: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.RpcSatelliteList(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } var __value_List = obj.List; var __outer_List = __value_List; if (__value_List == null) __value_List = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.RpcSatelliteData>(); int __field_List = reader.FieldNumber; do { global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.RpcSatelliteData> __item = __value_List; global::ProtoBuf.SubItemToken __readToken_List = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::MelteLio.StrategyX.Common.Api.RpcSatelliteData __value_List_0 = Read((global::MelteLio.StrategyX.Common.Api.RpcSatelliteData)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(__readToken_List, reader); __item.Add(__value_List_0); } while (reader.TryReadFieldHeader(__field_List)); global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.RpcSatelliteData> __assign_List = (object)__outer_List == (object)__value_List ? null : __value_List; if (__assign_List != null) obj.List = __assign_List; break;
					default: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.RpcSatelliteList(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
				}
			}
			// An empty input still yields an empty wrapper whose List stays as the constructor
			// left it.
			if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.RpcSatelliteList(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
			return obj;
		}
		
		private static void Write(global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor obj, global::ProtoBuf.ProtoWriter writer) {
			if (((object)obj).GetType()!= typeof(global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor)) TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor), ((object)obj).GetType());
			// Boost is omitted entirely when null, so a reader keeps its prior or default Boost;
			// Level is written unconditionally, even when it is zero.
			if (obj.Boost != null) { global::MelteLio.StrategyX.Common.Api.SimpleBoostValue __value = obj.Boost; global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken __token_Boost = global::ProtoBuf.ProtoWriter.StartSubItem(__value, writer); Write(__value, writer); global::ProtoBuf.ProtoWriter.EndSubItem(__token_Boost, writer); }  int __value_Level = obj.Level; global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(__value_Level, writer); global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		
		/// <summary>
		/// Reads Boost by merging into the current Boost value and Level as a plain Int32; field
		/// numbers other than 1 and 2 become extension data.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor Read(global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor obj, global::ProtoBuf.ProtoReader reader) {
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
					// Passing the existing Boost lets a second field-1 record merge into the first
					// instead of discarding it.
					case 1: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } global::MelteLio.StrategyX.Common.Api.SimpleBoostValue __obj_Boost = obj.Boost; global::ProtoBuf.SubItemToken __readToken_Boost = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::MelteLio.StrategyX.Common.Api.SimpleBoostValue __value_Boost = Read(__obj_Boost, reader); global::ProtoBuf.ProtoReader.EndSubItem(__readToken_Boost, reader); if (__value_Boost!=null) obj.Boost = __value_Boost; break;
					case 2: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } obj.Level = reader.ReadInt32(); break;
					default: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
				}
			}
			if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
			return obj;
		}
		
		/// <summary>
		/// Emits each bonus descriptor as its own field-1 length-delimited record, after the same
		/// exact-type check as the other writers.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.SatelliteBonusList obj, global::ProtoBuf.ProtoWriter writer) {
			if (((object)obj).GetType()!= typeof(global::MelteLio.StrategyX.Common.Api.SatelliteBonusList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.SatelliteBonusList), ((object)obj).GetType());
			// Entries keep their list order on the wire; a null List produces no records and only
			// the extension data is appended.
			if (obj.List!=null) { var __value = obj.List; var __outer = __value; int length = __outer.Count; for (int i = 0; i < length; i++) { global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor __item = __value[i]; global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken __token_List = global::ProtoBuf.ProtoWriter.StartSubItem(__item, writer); Write(__item, writer); global::ProtoBuf.ProtoWriter.EndSubItem(__token_List, writer); } } global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		
		private static global::MelteLio.StrategyX.Common.Api.SatelliteBonusList Read(global::MelteLio.StrategyX.Common.Api.SatelliteBonusList obj, global::ProtoBuf.ProtoReader reader) {
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
					// Same consecutive-record loop as the satellite list: bonus descriptors are
					// read into fresh instances and appended to the existing List, or to a new
					// list that is assigned only when none existed.
					case 1: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.SatelliteBonusList(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } var __value_List = obj.List; var __outer_List = __value_List; if (__value_List == null) __value_List = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor>(); int __field_List = reader.FieldNumber; do { global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor> __item = __value_List; global::ProtoBuf.SubItemToken __readToken_List = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor __value_List_0 = Read((global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(__readToken_List, reader); __item.Add(__value_List_0); } while (reader.TryReadFieldHeader(__field_List)); global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor> __assign_List = (object)__outer_List == (object)__value_List ? null : __value_List; if (__assign_List != null) obj.List = __assign_List; break;
					default: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.SatelliteBonusList(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
				}
			}
			if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.SatelliteBonusList(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
			return obj;
		}
		
		/// <summary>
		/// All four descriptor values are written on every call, zeros included, in field order 1
		/// to 4, so a reader always receives explicit values rather than relying on defaults.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor obj, global::ProtoBuf.ProtoWriter writer) {
			if (((object)obj).GetType()!= typeof(global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor)) TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor), ((object)obj).GetType());
			
            // GoldPerHour and SatelliteMaxDeposit are unsigned 64-bit varints, while Level and
            // SatelliteWeight are signed 32-bit; a reader must use the same widths and signedness,
            // as the matching Read below does.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt64(obj.GoldPerHour, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(obj.Level, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(obj.SatelliteWeight, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt64(obj.SatelliteMaxDeposit, writer);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		
		/// <summary>
		/// Mirrors the writer's field numbers and types exactly: 1 and 4 with ReadUInt64, 2 and 3
		/// with ReadInt32; anything else is kept as extension data.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor Read(global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor obj, global::ProtoBuf.ProtoReader reader) {
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
					case 1: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } obj.GoldPerHour = reader.ReadUInt64(); break;
					case 2: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } obj.Level = reader.ReadInt32(); break;
					case 3: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } obj.SatelliteWeight = reader.ReadInt32(); break;
					case 4: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } obj.SatelliteMaxDeposit = reader.ReadUInt64(); break;
					default: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
				}
			}
			if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
			return obj;
		}
		
		/// <summary>
		/// Writes the descriptor list as repeated field 1, one length-delimited record per
		/// SatelliteDescriptor, then the extension data.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.SatelliteDescriptorList obj, global::ProtoBuf.ProtoWriter writer) {
			if (((object)obj).GetType()!= typeof(global::MelteLio.StrategyX.Common.Api.SatelliteDescriptorList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.SatelliteDescriptorList), ((object)obj).GetType());
			// Because the nested Write emits all four fields unconditionally, every record here
			// carries explicit values, even for a descriptor whose numbers are all zero.
			if (obj.List!=null) { var __value = obj.List; var __outer = __value; int length = __outer.Count; for (int i = 0; i < length; i++) { global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor __item = __value[i]; global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken __token_List = global::ProtoBuf.ProtoWriter.StartSubItem(__item, writer); Write(__item, writer); global::ProtoBuf.ProtoWriter.EndSubItem(__token_List, writer); } } global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		
		/// <summary>
		/// Consecutive field-1 records are gathered into List, with any other field number kept as
		/// extension data.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.SatelliteDescriptorList Read(global::MelteLio.StrategyX.Common.Api.SatelliteDescriptorList obj, global::ProtoBuf.ProtoReader reader) {
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
					// Elements are appended to an existing List when one is present; the new list
					// is assigned only when obj.List started out null.
					case 1: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.SatelliteDescriptorList(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } var __value_List = obj.List; var __outer_List = __value_List; if (__value_List == null) __value_List = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor>(); int __field_List = reader.FieldNumber; do { global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor> __item = __value_List; global::ProtoBuf.SubItemToken __readToken_List = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor __value_List_0 = Read((global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(__readToken_List, reader); __item.Add(__value_List_0); } while (reader.TryReadFieldHeader(__field_List)); global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor> __assign_List = (object)__outer_List == (object)__value_List ? null : __value_List; if (__assign_List != null) obj.List = __assign_List; break;
					default: if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.SatelliteDescriptorList(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
				}
			}
			if (obj==null) { obj = new global::MelteLio.StrategyX.Common.Api.SatelliteDescriptorList(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
			return obj;
		}
		
		/// <summary>
		/// Writes an event descriptor with its enums, identifiers and weight always present, and
		/// EventLootId, EventPriceResources and EventPriceArmy only when non-null.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor obj, global::ProtoBuf.ProtoWriter writer) {
			if (((object)obj).GetType()!= typeof(global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor)) TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.SatelliteEventDescriptor), ((object)obj).GetType());
			
            // Enum values are cast to int and sent as their numeric value, so renumbering
            // SatelliteEventType or EventPriceType members changes how existing stored data is
            // read.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(((int)obj.SatelliteEventType), writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(obj.ForSatelliteLevel, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(obj.EventId, writer);
            
				// A null EventLootId omits field 4, whereas an empty string still writes field 4
				// with zero length, so a reader can tell absent from empty.
				if (obj.EventLootId!= null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(obj.EventLootId, writer); }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(obj.InternalTypeWeight, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(((int)obj.EventPriceType), writer);
            
				// The loot bag is nested as a length-delimited field 7 written by the LootBag
				// overload; a null bag leaves the field out instead of writing an empty
				// sub-message.
				if (obj.EventPriceResources!= null) { global::MelteLio.StrategyX.Common.Api.LootBag __value = obj.EventPriceResources; global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken __token_EventPriceResources = global::ProtoBuf.ProtoWriter.StartSubItem(__value, writer); Write(__value, writer); global::ProtoBuf.ProtoWriter.EndSubItem(__token_EventPriceResources, writer); }
            
				// The army price works the same way in field 8 through the ArmyState overload, so
				// an event can carry a resource price, an army price, both or neither.
				if (obj.EventPriceArmy!= null) { global::MelteLio.StrategyX.Common.Api.ArmyState __value = obj.EventPriceArmy; global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken __token_EventPriceArmy = global::ProtoBuf.ProtoWriter.StartSubItem(__value, writer); Write(__value, writer); global::ProtoBuf.ProtoWriter.EndSubItem(__token_EventPriceArmy, writer); }
            // Extension data goes last, after every known field, matching the order used by all
            // the other writers here.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
	}
}
