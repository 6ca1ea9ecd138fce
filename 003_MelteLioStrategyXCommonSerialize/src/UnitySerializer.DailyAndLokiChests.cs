/*
 * Hand-written protobuf-net read and write routines, as part of the UnitySerializer type model,
 * for booster card lists, two chest state records, a chest snapshot, two chest descriptor kinds
 * with their lists, and daily bonus data. Each Write checks the exact runtime type and emits the
 * known fields with their field numbers and wire types. Message-valued members are nested between
 * StartSubItem and EndSubItem tokens, and stored extension data is appended last. Each Read loops
 * over field headers until the current message ends, creates the target lazily and registers it
 * with NoteObject, and routes unrecognised field numbers into extension data. Nested members and
 * list elements go through the overloaded Write and Read for their own type, so a record is
 * handled recursively.
 */
using MelteLio.StrategyX.Common.Api;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace MelteLio.StrategyX.Common.Serializer
{
	public sealed partial class UnitySerializer : TypeModel
	{
		/// <summary>
		/// Emits each element of List as its own length-delimited field 1 entry, so three cards
		/// give three field 1 entries rather than one packed block. A null List writes no field at
		/// all. value itself must not be null, because GetType is called on it first.
		/// </summary>
		private static void Write(ActiveBoosterCardDataList value, ProtoWriter writer)
		{
			// An exact type match is required, so a derived instance is reported through
			// ThrowUnexpectedSubtype rather than being written as the base record.
			if(value.GetType() != typeof(ActiveBoosterCardDataList))
			{
				ThrowUnexpectedSubtype(typeof(ActiveBoosterCardDataList), value.GetType());
			}
			List<ActiveBoosterCardData> list = value.List;
			if(list != null)
			{
				foreach(ActiveBoosterCardData item in list)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					// StartSubItem and EndSubItem bracket the nested write so that the element's
					// length prefix covers exactly the bytes the element Write produced. The two
					// calls must stay paired around it.
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					UnitySerializer.Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			// Extension data goes after the known fields, so fields that this code does not
			// recognise, kept by Read, are written back out.
			ProtoWriter.AppendExtensionData(value, writer);
		}
		/// <summary>
		/// Merges into value when one is passed, otherwise builds a new instance. The result is
		/// never null: an empty message skips the loop and reaches the fallback creation at the
		/// end.
		/// </summary>
		private static ActiveBoosterCardDataList Read(ActiveBoosterCardDataList value, ProtoReader reader)
		{
			int num;
			// ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends
			// the loop. Fields may arrive in any order.
			while((num = reader.ReadFieldHeader()) > 0)
			{
				if(num != 1)
				{
					// Instances are created only when the first field arrives, and NoteObject is
					// called right away so the reader knows the object before any nested content
					// is read.
					if(value == null)
					{
						ActiveBoosterCardDataList created = new ActiveBoosterCardDataList();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Any field number other than 1 is stored as extension data on the object, to
					// be replayed by Write.
					reader.AppendExtensionData(value);
				}
				else
				{
					if(value == null)
					{
						ActiveBoosterCardDataList created2 = new ActiveBoosterCardDataList();
						ProtoReader.NoteObject(created2, reader);
						value = created2;
					}
					List<ActiveBoosterCardData> items;
					// list keeps the original reference so that the code can later tell whether a
					// new list had to be made.
					List<ActiveBoosterCardData> list = items = value.List;
					if(items == null)
					{
						items = new List<ActiveBoosterCardData>();
					}
					// The do-while consumes a run of consecutive field 1 entries in one pass,
					// because TryReadFieldHeader only advances when the next header carries the
					// same field number. A different field ends the run and goes back to the outer
					// loop. A later run enters this branch again and appends to the list now
					// stored on value.
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<ActiveBoosterCardData> target = items;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Each element is read with null, so every element is a new object rather
						// than a merge into an existing one.
						ActiveBoosterCardData item = UnitySerializer.Read((ActiveBoosterCardData)null, reader);
						ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while(reader.TryReadFieldHeader(fieldNumber));
					// The property is assigned only when a new list was created; otherwise the
					// elements were appended in place. Example: with List null and two field 1
					// entries, items is a new two-element list and gets stored; with an existing
					// one-element list, that list grows to three and no assignment happens.
					list = ((list == items) ? null : items);
					if(list != null)
					{
						value.List = list;
					}
				}
			}
			// Reached only for an empty message, so the caller always gets an instance.
			if(value == null)
			{
				ActiveBoosterCardDataList result = new ActiveBoosterCardDataList();
				ProtoReader.NoteObject(result, reader);
				value = result;
			}
			return value;
		}
		/// <summary>
		/// Writes OpenTimer as nested field 1 only when it is set, then CanClaim as varint field 2
		/// every time, even when false. The stream therefore always carries an explicit CanClaim.
		/// </summary>
		private static void Write(LokiChestState value, ProtoWriter writer)
		{
			if(value.GetType() != typeof(LokiChestState))
			{
				ThrowUnexpectedSubtype(typeof(LokiChestState), value.GetType());
			}
			TimerId openTimer = value.OpenTimer;
			if(openTimer != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(openTimer, writer);
				UnitySerializer.Write(openTimer, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			bool canClaim = value.CanClaim;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(canClaim, writer);
			ProtoWriter.AppendExtensionData(value, writer);
		}
		/// <summary>
		/// Field 1 fills OpenTimer, field 2 fills CanClaim, and any other number goes to extension
		/// data.
		/// </summary>
		private static LokiChestState Read(LokiChestState value, ProtoReader reader)
		{
			int num;
			while((num = reader.ReadFieldHeader()) > 0)
			{
				if(num != 1)
				{
					if(num != 2)
					{
						if(value == null)
						{
							LokiChestState result = new LokiChestState();
							ProtoReader.NoteObject(result, reader);
							value = result;
						}
						reader.AppendExtensionData(value);
					}
					else
					{
						if(value == null)
						{
							LokiChestState created = new LokiChestState();
							ProtoReader.NoteObject(created, reader);
							value = created;
						}
						bool canClaim = reader.ReadBoolean();
						value.CanClaim = canClaim;
					}
				}
				else
				{
					if(value == null)
					{
						LokiChestState created2 = new LokiChestState();
						ProtoReader.NoteObject(created2, reader);
						value = created2;
					}
					// The current OpenTimer is passed to the nested Read, so a timer already on
					// value is merged into rather than replaced. The property is set only when
					// that Read returns non-null.
					TimerId openTimer = value.OpenTimer;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					TimerId openTimer2 = UnitySerializer.Read(openTimer, reader);
					ProtoReader.EndSubItem(token, reader);
					openTimer = openTimer2;
					if(openTimer != null)
					{
						value.OpenTimer = openTimer;
					}
				}
			}
			if(value == null)
			{
				LokiChestState result2 = new LokiChestState();
				ProtoReader.NoteObject(result2, reader);
				value = result2;
			}
			return value;
		}
		/// <summary>
		/// Writes only CanClaim, under field number 2, always, even when false. No field 1 is
		/// produced here.
		/// </summary>
		private static void Write(DailyChestState value, ProtoWriter writer)
		{
			if(value.GetType() != typeof(DailyChestState))
			{
				ThrowUnexpectedSubtype(typeof(DailyChestState), value.GetType());
			}
			bool canClaim = value.CanClaim;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(canClaim, writer);
			ProtoWriter.AppendExtensionData(value, writer);
		}
		/// <summary>
		/// Only field 2 is recognised. Every other number, including 1, is kept as extension data
		/// and written back by Write after field 2.
		/// </summary>
		private static DailyChestState Read(DailyChestState value, ProtoReader reader)
		{
			int num;
			while((num = reader.ReadFieldHeader()) > 0)
			{
				if(num != 2)
				{
					if(value == null)
					{
						DailyChestState result = new DailyChestState();
						ProtoReader.NoteObject(result, reader);
						value = result;
					}
					reader.AppendExtensionData(value);
				}
				else
				{
					if(value == null)
					{
						DailyChestState created = new DailyChestState();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					bool canClaim = reader.ReadBoolean();
					value.CanClaim = canClaim;
				}
			}
			if(value == null)
			{
				DailyChestState result2 = new DailyChestState();
				ProtoReader.NoteObject(result2, reader);
				value = result2;
			}
			return value;
		}
		/// <summary>
		/// Field numbers start at 3. DLoot goes out as nested field 3 when not null, LNextNumber as
		/// varint field 4 always, including zero, and LTimerId as nested field 5 when not null.
		/// </summary>
		private static void Write(ChestsSnap value, ProtoWriter writer)
		{
			if(value.GetType() != typeof(ChestsSnap))
			{
				ThrowUnexpectedSubtype(typeof(ChestsSnap), value.GetType());
			}
			LootBag dLoot = value.DLoot;
			if(dLoot != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(dLoot, writer);
				UnitySerializer.Write(dLoot, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			int lNextNumber = value.LNextNumber;
			// A plain int32 varint sign-extends negatives, so a negative LNextNumber takes ten
			// bytes, while 0 to 127 take one.
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(lNextNumber, writer);
			TimerId lTimerId = value.LTimerId;
			if(lTimerId != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(lTimerId, writer);
				UnitySerializer.Write(lTimerId, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
			ProtoWriter.AppendExtensionData(value, writer);
		}
		/// <summary>
		/// Known fields are 3, 4 and 5. Numbers 1, 2 and any others fall through to extension data.
		/// </summary>
		private static ChestsSnap Read(ChestsSnap value, ProtoReader reader)
		{
			int num;
			while((num = reader.ReadFieldHeader()) > 0)
			{
				if(num != 3)
				{
					if(num != 4)
					{
						if(num != 5)
						{
							if(value == null)
							{
								ChestsSnap result = new ChestsSnap();
								ProtoReader.NoteObject(result, reader);
								value = result;
							}
							reader.AppendExtensionData(value);
						}
						else
						{
							if(value == null)
							{
								ChestsSnap created = new ChestsSnap();
								ProtoReader.NoteObject(created, reader);
								value = created;
							}
							// LTimerId is merged the same way as a nested timer elsewhere: the
							// existing value is read into, and it is stored back only when
							// non-null.
							TimerId lTimerId = value.LTimerId;
							SubItemToken token = ProtoReader.StartSubItem(reader);
							TimerId timerId = UnitySerializer.Read(lTimerId, reader);
							ProtoReader.EndSubItem(token, reader);
							lTimerId = timerId;
							if(lTimerId != null)
							{
								value.LTimerId = lTimerId;
							}
						}
					}
					else
					{
						if(value == null)
						{
							ChestsSnap created2 = new ChestsSnap();
							ProtoReader.NoteObject(created2, reader);
							value = created2;
						}
						int lNextNumber = reader.ReadInt32();
						value.LNextNumber = lNextNumber;
					}
				}
				else
				{
					if(value == null)
					{
						ChestsSnap created3 = new ChestsSnap();
						ProtoReader.NoteObject(created3, reader);
						value = created3;
					}
					// DLoot is passed to the nested Read for merging, and it is assigned only when
					// that Read returns an object.
					LootBag dLoot = value.DLoot;
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					LootBag lootBag = UnitySerializer.Read(dLoot, reader);
					ProtoReader.EndSubItem(token2, reader);
					LootBag lootBag2 = lootBag;
					if(lootBag2 != null)
					{
						value.DLoot = lootBag2;
					}
				}
			}
			if(value == null)
			{
				ChestsSnap result2 = new ChestsSnap();
				ProtoReader.NoteObject(result2, reader);
				value = result2;
			}
			return value;
		}
		/// <summary>
		/// Id and LootId go out as length-delimited strings in fields 1 and 2, but only when not
		/// null, so a null string and a missing field look the same to a reader. MinsToOpen is
		/// always written as an unsigned varint in field 3.
		/// </summary>
		private static void Write(LokiChestsDescriptor value, ProtoWriter writer)
		{
			if(value.GetType() != typeof(LokiChestsDescriptor))
			{
				ThrowUnexpectedSubtype(typeof(LokiChestsDescriptor), value.GetType());
			}
			string id = value.Id;
			if(id != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(id, writer);
			}
			string lootId = value.LootId;
			if(lootId != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(lootId, writer);
			}
			uint minsToOpen = value.MinsToOpen;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(minsToOpen, writer);
			ProtoWriter.AppendExtensionData(value, writer);
		}
		/// <summary>
		/// Strings are assigned only for a non-null ReadString result, so a value already on a
		/// passed-in instance stays unless the stream supplies a replacement.
		/// </summary>
		private static LokiChestsDescriptor Read(LokiChestsDescriptor value, ProtoReader reader)
		{
			int num;
			while((num = reader.ReadFieldHeader()) > 0)
			{
				if(num != 1)
				{
					if(num != 2)
					{
						if(num != 3)
						{
							if(value == null)
							{
								LokiChestsDescriptor result = new LokiChestsDescriptor();
								ProtoReader.NoteObject(result, reader);
								value = result;
							}
							reader.AppendExtensionData(value);
						}
						else
						{
							if(value == null)
							{
								LokiChestsDescriptor created = new LokiChestsDescriptor();
								ProtoReader.NoteObject(created, reader);
								value = created;
							}
							// ReadUInt32 mirrors the WriteUInt32 in Write, so the full unsigned
							// range round trips, for example 4000000000 minutes.
							uint minsToOpen = reader.ReadUInt32();
							value.MinsToOpen = minsToOpen;
						}
					}
					else
					{
						if(value == null)
						{
							LokiChestsDescriptor created2 = new LokiChestsDescriptor();
							ProtoReader.NoteObject(created2, reader);
							value = created2;
						}
						string lootId = reader.ReadString();
						if(lootId != null)
						{
							value.LootId = lootId;
						}
					}
				}
				else
				{
					if(value == null)
					{
						LokiChestsDescriptor created3 = new LokiChestsDescriptor();
						ProtoReader.NoteObject(created3, reader);
						value = created3;
					}
					string id = reader.ReadString();
					if(id != null)
					{
						value.Id = id;
					}
				}
			}
			if(value == null)
			{
				LokiChestsDescriptor result2 = new LokiChestsDescriptor();
				ProtoReader.NoteObject(result2, reader);
				value = result2;
			}
			return value;
		}
		/// <summary>
		/// Uses the same layout as the booster list: one field 1 sub-item per descriptor, nothing
		/// when Descriptors is null, then extension data.
		/// </summary>
		private static void Write(LokiChestsDescriptorsList value, ProtoWriter writer)
		{
			if(value.GetType() != typeof(LokiChestsDescriptorsList))
			{
				ThrowUnexpectedSubtype(typeof(LokiChestsDescriptorsList), value.GetType());
			}
			List<LokiChestsDescriptor> descriptors = value.Descriptors;
			if(descriptors != null)
			{
				foreach(LokiChestsDescriptor current in descriptors)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					UnitySerializer.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoWriter.AppendExtensionData(value, writer);
		}
		/// <summary>
		/// Mirrors the booster list Read. Consecutive field 1 entries are collected in one pass,
		/// each into a new descriptor, and Descriptors is assigned only when it was null on entry.
		/// </summary>
		private static LokiChestsDescriptorsList Read(LokiChestsDescriptorsList value, ProtoReader reader)
		{
			int num;
			while((num = reader.ReadFieldHeader()) > 0)
			{
				if(num != 1)
				{
					if(value == null)
					{
						LokiChestsDescriptorsList created = new LokiChestsDescriptorsList();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.AppendExtensionData(value);
				}
				else
				{
					if(value == null)
					{
						LokiChestsDescriptorsList created2 = new LokiChestsDescriptorsList();
						ProtoReader.NoteObject(created2, reader);
						value = created2;
					}
					List<LokiChestsDescriptor> items;
					List<LokiChestsDescriptor> list = items = value.Descriptors;
					if(items == null)
					{
						items = new List<LokiChestsDescriptor>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<LokiChestsDescriptor> target = items;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						LokiChestsDescriptor item = UnitySerializer.Read((LokiChestsDescriptor)null, reader);
						ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while(reader.TryReadFieldHeader(fieldNumber));
					list = ((list == items) ? null : items);
					if(list != null)
					{
						value.Descriptors = list;
					}
				}
			}
			if(value == null)
			{
				LokiChestsDescriptorsList result = new LokiChestsDescriptorsList();
				ProtoReader.NoteObject(result, reader);
				value = result;
			}
			return value;
		}
		/// <summary>
		/// Uses the same repeated field 1 layout, with DailyChestsDescriptor elements written
		/// through their own Write.
		/// </summary>
		private static void Write(DailyChestsDescriptorsList value, ProtoWriter writer)
		{
			if(value.GetType() != typeof(DailyChestsDescriptorsList))
			{
				ThrowUnexpectedSubtype(typeof(DailyChestsDescriptorsList), value.GetType());
			}
			List<DailyChestsDescriptor> descriptors = value.Descriptors;
			if(descriptors != null)
			{
				foreach(DailyChestsDescriptor current in descriptors)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					UnitySerializer.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoWriter.AppendExtensionData(value, writer);
		}
		/// <summary>
		/// Reads each field 1 entry as a new DailyChestsDescriptor and appends it. An existing
		/// Descriptors list on value is extended in place rather than replaced.
		/// </summary>
		private static DailyChestsDescriptorsList Read(DailyChestsDescriptorsList value, ProtoReader reader)
		{
			int num;
			while((num = reader.ReadFieldHeader()) > 0)
			{
				if(num != 1)
				{
					if(value == null)
					{
						DailyChestsDescriptorsList created = new DailyChestsDescriptorsList();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.AppendExtensionData(value);
				}
				else
				{
					if(value == null)
					{
						DailyChestsDescriptorsList created2 = new DailyChestsDescriptorsList();
						ProtoReader.NoteObject(created2, reader);
						value = created2;
					}
					List<DailyChestsDescriptor> items;
					List<DailyChestsDescriptor> list = items = value.Descriptors;
					if(items == null)
					{
						items = new List<DailyChestsDescriptor>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<DailyChestsDescriptor> target = items;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						DailyChestsDescriptor item = UnitySerializer.Read((DailyChestsDescriptor)null, reader);
						ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while(reader.TryReadFieldHeader(fieldNumber));
					list = ((list == items) ? null : items);
					if(list != null)
					{
						value.Descriptors = list;
					}
				}
			}
			if(value == null)
			{
				DailyChestsDescriptorsList result = new DailyChestsDescriptorsList();
				ProtoReader.NoteObject(result, reader);
				value = result;
			}
			return value;
		}
		/// <summary>
		/// Carries the same string fields 1 and 2 as the other descriptor kind but has no field 3,
		/// so Read keeps a field 3 from the stream as extension data and this method writes it back
		/// after Id and LootId.
		/// </summary>
		private static void Write(DailyChestsDescriptor value, ProtoWriter writer)
		{
			if(value.GetType() != typeof(DailyChestsDescriptor))
			{
				ThrowUnexpectedSubtype(typeof(DailyChestsDescriptor), value.GetType());
			}
			string id = value.Id;
			if(id != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(id, writer);
			}
			string lootId = value.LootId;
			if(lootId != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(lootId, writer);
			}
			ProtoWriter.AppendExtensionData(value, writer);
		}
		/// <summary>
		/// Field 1 fills Id and field 2 fills LootId, each only when non-null. Anything else is
		/// kept as extension data.
		/// </summary>
		private static DailyChestsDescriptor Read(DailyChestsDescriptor value, ProtoReader reader)
		{
			int num;
			while((num = reader.ReadFieldHeader()) > 0)
			{
				if(num != 1)
				{
					if(num != 2)
					{
						if(value == null)
						{
							DailyChestsDescriptor result = new DailyChestsDescriptor();
							ProtoReader.NoteObject(result, reader);
							value = result;
						}
						reader.AppendExtensionData(value);
					}
					else
					{
						if(value == null)
						{
							DailyChestsDescriptor created = new DailyChestsDescriptor();
							ProtoReader.NoteObject(created, reader);
							value = created;
						}
						string lootId = reader.ReadString();
						if(lootId != null)
						{
							value.LootId = lootId;
						}
					}
				}
				else
				{
					if(value == null)
					{
						DailyChestsDescriptor created2 = new DailyChestsDescriptor();
						ProtoReader.NoteObject(created2, reader);
						value = created2;
					}
					string id = reader.ReadString();
					if(id != null)
					{
						value.Id = id;
					}
				}
			}
			if(value == null)
			{
				DailyChestsDescriptor result2 = new DailyChestsDescriptor();
				ProtoReader.NoteObject(result2, reader);
				value = result2;
			}
			return value;
		}
		/// <summary>
		/// Fields 1, 2 and 4 are written unconditionally: CurrentDay and CurrentWeek as int32
		/// varints, and CanCheckInToday as a boolean varint. Number 3 is not produced here.
		/// </summary>
		private static void Write(DailyBonusesData value, ProtoWriter writer)
		{
			if(value.GetType() != typeof(DailyBonusesData))
			{
				ThrowUnexpectedSubtype(typeof(DailyBonusesData), value.GetType());
			}
			int currentDay = value.CurrentDay;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(currentDay, writer);
			bool canCheckInToday = value.CanCheckInToday;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(canCheckInToday, writer);
			int currentWeek = value.CurrentWeek;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(currentWeek, writer);
			ProtoWriter.AppendExtensionData(value, writer);
		}
		/// <summary>
		/// Number 3 is not among the known fields. If it appears, it is stored as extension data
		/// and re-emitted by Write after field 4, which changes field order on a round trip; the
		/// read loop accepts any order.
		/// </summary>
		private static DailyBonusesData Read(DailyBonusesData value, ProtoReader reader)
		{
			int num;
			while((num = reader.ReadFieldHeader()) > 0)
			{
				if(num != 1)
				{
					if(num != 2)
					{
						if(num != 4)
						{
							if(value == null)
							{
								DailyBonusesData result = new DailyBonusesData();
								ProtoReader.NoteObject(result, reader);
								value = result;
							}
							reader.AppendExtensionData(value);
						}
						else
						{
							if(value == null)
							{
								DailyBonusesData created = new DailyBonusesData();
								ProtoReader.NoteObject(created, reader);
								value = created;
							}
							int currentWeek = reader.ReadInt32();
							value.CurrentWeek = currentWeek;
						}
					}
					else
					{
						if(value == null)
						{
							DailyBonusesData created2 = new DailyBonusesData();
							ProtoReader.NoteObject(created2, reader);
							value = created2;
						}
						bool canCheckInToday = reader.ReadBoolean();
						value.CanCheckInToday = canCheckInToday;
					}
				}
				else
				{
					if(value == null)
					{
						DailyBonusesData created3 = new DailyBonusesData();
						ProtoReader.NoteObject(created3, reader);
						value = created3;
					}
					int currentDay = reader.ReadInt32();
					value.CurrentDay = currentDay;
				}
			}
			// Fallback for an empty message. Values that were never sent keep whatever the
			// parameterless constructor sets.
			if(value == null)
			{
				DailyBonusesData result2 = new DailyBonusesData();
				ProtoReader.NoteObject(result2, reader);
				value = result2;
			}
			return value;
		}
	}
}
