/*
 * Converts the ladder API objects to and from the protobuf wire format, one explicit field switch
 * per type. Each Read loops over field headers and creates its target only when the first field
 * arrives, or at the end so that an empty message still yields an object. It merges repeated
 * fields into existing lists and nested messages into existing instances, and hands any
 * unrecognised field to the object's extension store. Each Write checks the exact runtime type,
 * emits the known fields in ascending field order, then appends the stored extension data, so
 * unknown fields survive a read-write round trip. Nested messages and list elements go to the
 * matching overloads, chosen by the static argument type, which is why a null argument is cast to
 * the element type.
 */
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.Serializer
{
	public sealed partial class UnitySerializer : ProtoBuf.Meta.TypeModel
	{
		#region Read MelteLio.StrategyX.Common.Api.LadderDescriptor
		/// <summary>
		/// Merges a LadderDescriptor message into value, or into a new instance when value is null,
		/// and returns the instance that received the fields. Fields 1 to 6 map to properties, and
		/// any other number is kept as extension data instead of being rejected. Fields may arrive
		/// in any order and may repeat.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.LadderDescriptor Read(global::MelteLio.StrategyX.Common.Api.LadderDescriptor value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns zero at the end of the current message or sub-item, which
			// ends the loop; the caller's StartSubItem decides where that end lies.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				global::ProtoBuf.SubItemToken token;
				global::MelteLio.StrategyX.Common.Api.LadderDescriptorId readDescriptorId;
				// Field 1 carries the descriptor id as a nested, length-prefixed message.
				if (num == 1)
				{
					// The instance is created only when a field actually arrives, and NoteObject
					// registers it with the reader right after construction, before any property
					// is filled.
					if (object.ReferenceEquals(value, null))
					{
						value = new global::MelteLio.StrategyX.Common.Api.LadderDescriptor();
						global::ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// The current id is passed in so the nested Read merges into it rather than
					// replacing it; only a non-null result is stored, so a null outcome leaves the
					// old id in place.
					global::MelteLio.StrategyX.Common.Api.LadderDescriptorId ladderDescriptorId = value.LadderDescriptorId;
					// StartSubItem and EndSubItem must bracket the nested Read: they confine it to
					// the length-prefixed bytes of this field and return the reader to the outer
					// message afterwards.
					token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					readDescriptorId = Read(ladderDescriptorId, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (object.ReferenceEquals(readDescriptorId, null))
					{
						continue;
					}
					value.LadderDescriptorId = readDescriptorId;
				}
				else
				{
					System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptor> leagues;
					System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptor> list;
					int fieldNumber;
					if (num == 2)
					{
						if (object.ReferenceEquals(value, null))
						{
							value = new global::MelteLio.StrategyX.Common.Api.LadderDescriptor();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// list keeps the original reference so the code can tell afterwards
						// whether a new list was made. Example: Leagues already holds 2 items and
						// three field-2 entries arrive, so 3 are appended in place, the references
						// match, list becomes null and the setter is skipped; with Leagues null, a
						// new list of 3 is built and assigned.
						leagues = value.Leagues;
						list = leagues;
						if (leagues == null)
						{
							leagues = new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptor>();
						}
						// One pass consumes a run of consecutive entries with this field number;
						// TryReadFieldHeader advances only when the next header matches, otherwise
						// the outer loop handles it. A later, non-adjacent run of field 2
						// re-enters here and appends to the same list.
						fieldNumber = source.FieldNumber;
						do
						{
							System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptor> target = leagues;
							token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							// Each element is read from a null argument, so it always becomes a
							// new object; existing elements are never merged into.
							global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptor league = Read((global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptor)null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							target.Add(league);
						}
						while (source.TryReadFieldHeader(fieldNumber));
						// Non-null only when a new list was created above; an existing list was
						// filled in place and needs no setter call.
						list = ((!object.ReferenceEquals(list, leagues)) ? leagues : null);
						if (list == null)
						{
							continue;
						}
						value.Leagues = list;
					}
					else if (num == 3)
					{
						if (object.ReferenceEquals(value, null))
						{
							value = new global::MelteLio.StrategyX.Common.Api.LadderDescriptor();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Field 3 is a 64-bit integer; assignment overwrites, so if it repeats the
						// last value wins.
						long duration = source.ReadInt64();
						value.Duration = duration;
					}
					else if (num == 4)
					{
						if (object.ReferenceEquals(value, null))
						{
							value = new global::MelteLio.StrategyX.Common.Api.LadderDescriptor();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Tasks use the same append-in-place rule as the leagues list: the
						// property is set only when the list was null and had to be created.
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderTaskInfo> ladderTasks = value.LadderTasks;
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderTaskInfo> taskList = ladderTasks;
						if (ladderTasks == null)
						{
							ladderTasks = new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderTaskInfo>();
						}
						fieldNumber = source.FieldNumber;
						do
						{
							System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderTaskInfo> target = ladderTasks;
							token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							global::MelteLio.StrategyX.Common.Api.LadderTaskInfo task = Read((global::MelteLio.StrategyX.Common.Api.LadderTaskInfo)null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							target.Add(task);
						}
						while (source.TryReadFieldHeader(fieldNumber));
						taskList = ((!object.ReferenceEquals(taskList, ladderTasks)) ? ladderTasks : null);
						if (taskList == null)
						{
							continue;
						}
						value.LadderTasks = taskList;
					}
					else if (num == 5)
					{
						if (object.ReferenceEquals(value, null))
						{
							value = new global::MelteLio.StrategyX.Common.Api.LadderDescriptor();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// fieldNumber is reused here only as a scratch int for the value and has
						// no link to the field number read in the list branches.
						fieldNumber = source.ReadInt32();
						value.AverageLeaguePopulation = fieldNumber;
					}
					else if (num == 6)
					{
						if (object.ReferenceEquals(value, null))
						{
							value = new global::MelteLio.StrategyX.Common.Api.LadderDescriptor();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Same merge rule as field 2: entries are appended to the existing list,
						// and ParticipantsToLeagueRanges is set only when the list had to be
						// created.
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo> ranges = value.ParticipantsToLeagueRanges;
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo> rangeList = ranges;
						if (ranges == null)
						{
							ranges = new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo>();
						}
						fieldNumber = source.FieldNumber;
						do
						{
							System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo> target = ranges;
							token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo requirement = Read((global::MelteLio.StrategyX.Common.Api.LeagueRequirementInfo)null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							target.Add(requirement);
						}
						while (source.TryReadFieldHeader(fieldNumber));
						rangeList = ((!object.ReferenceEquals(rangeList, ranges)) ? ranges : null);
						if (rangeList != null)
						{
							value.ParticipantsToLeagueRanges = rangeList;
						}
					}
					else
					{
						// Any other field number is stored with its raw bytes as extension data,
						// which the Write overloads re-emit through AppendExtensionData, so fields
						// unknown to this code are not lost.
						if (object.ReferenceEquals(value, null))
						{
							value = new global::MelteLio.StrategyX.Common.Api.LadderDescriptor();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData(value);
					}
				}
			}
			// An empty message leaves value null through the whole loop; this block still returns
			// a fresh instance, so the method never returns null.
			if (object.ReferenceEquals(value, null))
			{
				value = new global::MelteLio.StrategyX.Common.Api.LadderDescriptor();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		#endregion

		#region Read MelteLio.StrategyX.Common.Api.LadderLeagueDescriptorList
		/// <summary>
		/// Writes every entry of List as repeated field 1, each a length-prefixed sub-message,
		/// followed by any stored extension data. A null List and an empty List both write no
		/// field, so the two cannot be told apart on the wire.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptorList value, global::ProtoBuf.ProtoWriter dest)
		{
			// Only the exact type is accepted; an instance of a subclass makes
			// ThrowUnexpectedSubtype throw before anything is written.
			if (((object)value).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptorList))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptorList), ((object)value).GetType());
			}
			System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptor> list = value.List;
			if (list != null)
			{
				System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptor> items = list;
				// The enumerator is disposed in finally so the walk ends cleanly even when a
				// nested Write throws; the list must not change during the walk, or MoveNext
				// throws InvalidOperationException.
				System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptor>.Enumerator enumerator = items.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptor current = enumerator.Current;
						// WireType.String marks a length-delimited value; StartSubItem and
						// EndSubItem together frame the nested Write's bytes with their length.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
						Write(current, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
				finally
				{
					((System.IDisposable)enumerator).Dispose();
				}
			}
			// Extension data goes last, after the known fields, so unknown fields read earlier are
			// written back unchanged.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
		}

		/// <summary>
		/// Mirrors the list Write: each field-1 entry is read as a new LadderLeagueDescriptor and
		/// appended, other fields go to extension data, and an empty message still returns a
		/// non-null instance.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptorList Read(global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptorList value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (object.ReferenceEquals(value, null))
					{
						value = new global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptorList();
						global::ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptor> list = value.List;
					System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptor> originalList = list;
					if (list == null)
					{
						list = new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptor>();
					}
					int fieldNumber = source.FieldNumber;
					do
					{
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptor> target = list;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptor item = Read((global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptor)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						target.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					// Example: List already holding 1 item plus 4 incoming entries gives 5 items
					// in the same list, and the setter is not called; a null List with 4 entries
					// gets a new list of 4 assigned.
					originalList = ((!object.ReferenceEquals(originalList, list)) ? list : null);
					if (originalList != null)
					{
						value.List = originalList;
					}
				}
				else
				{
					if (object.ReferenceEquals(value, null))
					{
						value = new global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptorList();
						global::ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
				}
			}
			// Reached with value null only when the message had no fields at all.
			if (object.ReferenceEquals(value, null))
			{
				value = new global::MelteLio.StrategyX.Common.Api.LadderLeagueDescriptorList();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		#endregion

		#region Read MelteLio.StrategyX.Common.Api.LadderDescriptorList
		/// <summary>
		/// Same layout as the league descriptor list: repeated field 1 with one LadderDescriptor
		/// sub-message per element, then extension data; null entries are not skipped by this loop.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.LadderDescriptorList value, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)value).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.LadderDescriptorList))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.LadderDescriptorList), ((object)value).GetType());
			}
			System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderDescriptor> list = value.List;
			if (list != null)
			{
				System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderDescriptor> items = list;
				System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderDescriptor>.Enumerator enumerator = items.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						global::MelteLio.StrategyX.Common.Api.LadderDescriptor current = enumerator.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
						Write(current, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
				finally
				{
					((System.IDisposable)enumerator).Dispose();
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
		}

		/// <summary>
		/// Reads back what the Write above produces; every element comes from the LadderDescriptor
		/// Read with a null argument, which builds a new instance for each.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.LadderDescriptorList Read(global::MelteLio.StrategyX.Common.Api.LadderDescriptorList value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (object.ReferenceEquals(value, null))
					{
						value = new global::MelteLio.StrategyX.Common.Api.LadderDescriptorList();
						global::ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderDescriptor> list = value.List;
					System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderDescriptor> originalList = list;
					if (list == null)
					{
						list = new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderDescriptor>();
					}
					int fieldNumber = source.FieldNumber;
					do
					{
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderDescriptor> target = list;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::MelteLio.StrategyX.Common.Api.LadderDescriptor item = Read((global::MelteLio.StrategyX.Common.Api.LadderDescriptor)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						target.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					// Set only when the list was null before this run of entries; otherwise the
					// items were already added in place.
					originalList = ((!object.ReferenceEquals(originalList, list)) ? list : null);
					if (originalList != null)
					{
						value.List = originalList;
					}
				}
				else
				{
					if (object.ReferenceEquals(value, null))
					{
						value = new global::MelteLio.StrategyX.Common.Api.LadderDescriptorList();
						global::ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
				}
			}
			if (object.ReferenceEquals(value, null))
			{
				value = new global::MelteLio.StrategyX.Common.Api.LadderDescriptorList();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		#endregion

		#region Read MelteLio.StrategyX.Common.Api.LadderLeagueInfo
		/// <summary>
		/// Emits fields 1, 2, 4, 5, 6, 7 and 8 in that order; number 3 is never written. The parent
		/// ladder id and the two lists are optional, while the int and long fields are written on
		/// every call, zero included.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo value, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)value).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo), ((object)value).GetType());
			}
			global::MelteLio.StrategyX.Common.Api.LadderId ladderId = value.ParentLadderId;
			if (ladderId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(ladderId, dest);
				Write(ladderId, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			// Ints are written as plain varints, not zigzag, so a negative TypeOfTheLeague or
			// TimeKind takes ten bytes on the wire.
			int typeOfTheLeague = value.TypeOfTheLeague;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(typeOfTheLeague, dest);
			int timeKind = value.TimeKind;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(timeKind, dest);
			// Start and end ticks are written independently; nothing here checks that the end
			// follows the start.
			long utcStartTicks = value.UTCStartTicks;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(utcStartTicks, dest);
			long utcEndTicks = value.UTCEndTicks;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(utcEndTicks, dest);
			// Each reward is a separate field-7 entry; a null or empty Rewards list emits nothing.
			System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderRewardInfo> rewards = value.Rewards;
			if (rewards != null)
			{
				System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderRewardInfo> list = rewards;
				System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderRewardInfo>.Enumerator enumerator = list.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						global::MelteLio.StrategyX.Common.Api.LadderRewardInfo current = enumerator.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken rewardToken = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
						Write(current, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(rewardToken, dest);
					}
				}
				finally
				{
					((System.IDisposable)enumerator).Dispose();
				}
			}
			// Tasks follow the rewards as repeated field 8, framed the same way.
			System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderTaskInfo> tasks = value.Tasks;
			if (tasks != null)
			{
				System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderTaskInfo> taskList = tasks;
				System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderTaskInfo>.Enumerator taskEnumerator = taskList.GetEnumerator();
				try
				{
					while (taskEnumerator.MoveNext())
					{
						global::MelteLio.StrategyX.Common.Api.LadderTaskInfo currentTask = taskEnumerator.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken taskToken = global::ProtoBuf.ProtoWriter.StartSubItem(currentTask, dest);
						Write(currentTask, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(taskToken, dest);
					}
				}
				finally
				{
					((System.IDisposable)taskEnumerator).Dispose();
				}
			}
			// Unknown fields, including any field 3 that was read in, are written after field 8.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
		}

		/// <summary>
		/// Accepts fields in any order. Field 3 has no case here, so when it appears it falls to
		/// the default branch, is kept as extension data and is re-emitted by the Write above.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo Read(global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				global::ProtoBuf.SubItemToken token;
				global::MelteLio.StrategyX.Common.Api.LadderId readLadderId;
				if (num == 1)
				{
					if (object.ReferenceEquals(value, null))
					{
						value = new global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo();
						global::ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// Merges into the existing parent id, like the descriptor id in the
					// LadderDescriptor Read; a null result leaves the old id.
					global::MelteLio.StrategyX.Common.Api.LadderId parentLadderId = value.ParentLadderId;
					token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					readLadderId = Read(parentLadderId, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (object.ReferenceEquals(readLadderId, null))
					{
						continue;
					}
					value.ParentLadderId = readLadderId;
				}
				else
				{
					System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderRewardInfo> rewards;
					System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderRewardInfo> list;
					int fieldNumber;
					if (num == 2)
					{
						if (object.ReferenceEquals(value, null))
						{
							value = new global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Scalars overwrite, so if field 2 appears twice the last value wins.
						fieldNumber = source.ReadInt32();
						value.TypeOfTheLeague = fieldNumber;
					}
					else if (num == 4)
					{
						if (object.ReferenceEquals(value, null))
						{
							value = new global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						fieldNumber = source.ReadInt32();
						value.TimeKind = fieldNumber;
					}
					else if (num == 5)
					{
						if (object.ReferenceEquals(value, null))
						{
							value = new global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						long uTCStartTicks = source.ReadInt64();
						value.UTCStartTicks = uTCStartTicks;
					}
					else if (num == 6)
					{
						if (object.ReferenceEquals(value, null))
						{
							value = new global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						long uTCEndTicks = source.ReadInt64();
						value.UTCEndTicks = uTCEndTicks;
					}
					else if (num == 7)
					{
						if (object.ReferenceEquals(value, null))
						{
							value = new global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Rewards merge like the lists above: appended in place when the list
						// exists, assigned only when a new list was built.
						rewards = value.Rewards;
						list = rewards;
						if (rewards == null)
						{
							rewards = new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderRewardInfo>();
						}
						fieldNumber = source.FieldNumber;
						do
						{
							System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderRewardInfo> target = rewards;
							token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							global::MelteLio.StrategyX.Common.Api.LadderRewardInfo reward = Read((global::MelteLio.StrategyX.Common.Api.LadderRewardInfo)null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							target.Add(reward);
						}
						while (source.TryReadFieldHeader(fieldNumber));
						list = ((!object.ReferenceEquals(list, rewards)) ? rewards : null);
						if (list == null)
						{
							continue;
						}
						value.Rewards = list;
					}
					else if (num == 8)
					{
						if (object.ReferenceEquals(value, null))
						{
							value = new global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Tasks follow the same rule as rewards, under field number 8.
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderTaskInfo> tasks = value.Tasks;
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderTaskInfo> taskList = tasks;
						if (tasks == null)
						{
							tasks = new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderTaskInfo>();
						}
						fieldNumber = source.FieldNumber;
						do
						{
							System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.LadderTaskInfo> target = tasks;
							token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							global::MelteLio.StrategyX.Common.Api.LadderTaskInfo task = Read((global::MelteLio.StrategyX.Common.Api.LadderTaskInfo)null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							target.Add(task);
						}
						while (source.TryReadFieldHeader(fieldNumber));
						taskList = ((!object.ReferenceEquals(taskList, tasks)) ? tasks : null);
						if (taskList != null)
						{
							value.Tasks = taskList;
						}
					}
					else
					{
						if (object.ReferenceEquals(value, null))
						{
							value = new global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData(value);
					}
				}
			}
			// Guarantees a non-null result for a message with no fields.
			if (object.ReferenceEquals(value, null))
			{
				value = new global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		#endregion

		#region Read MelteLio.StrategyX.Common.Api.MyLadderLeagueInfo
		/// <summary>
		/// Writes the nested league info as field 1 when present, then the participation flag and
		/// the points, both written even when false or zero, then extension data.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.MyLadderLeagueInfo value, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)value).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.MyLadderLeagueInfo))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.MyLadderLeagueInfo), ((object)value).GetType());
			}
			// Goes through the LadderLeagueInfo Write above, so its type check and field layout
			// apply to the nested object too.
			global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo ladderInfo = value.LadderInfo;
			if (ladderInfo != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(ladderInfo, dest);
				Write(ladderInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			bool isParticipating = value.IsParticipating;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(isParticipating, dest);
			// MyPoints is unsigned 64-bit and written as a plain varint, so large values take up
			// to ten bytes.
			ulong myPoints = value.MyPoints;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt64(myPoints, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
		}

		/// <summary>
		/// Reads a player's standing back; field 1 is merged into the current LadderInfo through
		/// the LadderLeagueInfo Read above.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.MyLadderLeagueInfo Read(global::MelteLio.StrategyX.Common.Api.MyLadderLeagueInfo value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (object.ReferenceEquals(value, null))
					{
						value = new global::MelteLio.StrategyX.Common.Api.MyLadderLeagueInfo();
						global::ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo ladderInfo = value.LadderInfo;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// That Read never returns null, so whenever field 1 is present LadderInfo ends
					// up set, either to the merged existing object or to a new one.
					global::MelteLio.StrategyX.Common.Api.LadderLeagueInfo readInfo = Read(ladderInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (!object.ReferenceEquals(readInfo, null))
					{
						value.LadderInfo = readInfo;
					}
				}
				else
				{
					if (num == 2)
					{
						if (object.ReferenceEquals(value, null))
						{
							value = new global::MelteLio.StrategyX.Common.Api.MyLadderLeagueInfo();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// As with the other scalars, a repeated field 2 or 3 leaves the last value
						// read.
						bool isParticipating = source.ReadBoolean();
						value.IsParticipating = isParticipating;
					}
					else if (num == 3)
					{
						if (object.ReferenceEquals(value, null))
						{
							value = new global::MelteLio.StrategyX.Common.Api.MyLadderLeagueInfo();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						ulong myPoints = source.ReadUInt64();
						value.MyPoints = myPoints;
					}
					else
					{
						if (object.ReferenceEquals(value, null))
						{
							value = new global::MelteLio.StrategyX.Common.Api.MyLadderLeagueInfo();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData(value);
					}
				}
			}
			if (object.ReferenceEquals(value, null))
			{
				value = new global::MelteLio.StrategyX.Common.Api.MyLadderLeagueInfo();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		#endregion

		#region Read MelteLio.StrategyX.Common.Api.LadderParticipantInfo
		/// <summary>
		/// Writes a participant entry: position (field 1) and points (field 2) always, the user and
		/// alliance sub-messages (fields 3 and 4) only when non-null, the gold reward (field 5)
		/// always, then extension data.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo value, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)value).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo), ((object)value).GetType());
			}
			// Position is a signed int written as a plain varint, so a negative value takes ten
			// bytes.
			int position = value.Position;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(position, dest);
			ulong points = value.Points;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt64(points, dest);
			global::MelteLio.StrategyX.Common.Api.UserShortInfo userShortInfo = value.UserShortInfo;
			if (userShortInfo != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(userShortInfo, dest);
				Write(userShortInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			// The alliance is optional; a participant without one has no field 4 on the wire.
			global::MelteLio.StrategyX.Common.Api.AllianceInfoCropped allianceShortInfo = value.AllianceShortInfo;
			if (allianceShortInfo != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken allianceToken = global::ProtoBuf.ProtoWriter.StartSubItem(allianceShortInfo, dest);
				Write(allianceShortInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(allianceToken, dest);
			}
			// RewardInGold is written even when zero, like Position and Points.
			int rewardInGold = value.RewardInGold;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(rewardInGold, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
		}
		#endregion
	}
}
