/*
 * Converts the ladder API objects to and from protobuf wire format through private static Read and
 * Write overloads on a protobuf-net TypeModel, with one pair per message type chosen by overload
 * resolution on the instance type. Each Write emits its fields in ascending field number. It wraps
 * every nested message in a length-delimited sub-item and hands the body to the overload for that
 * nested type. Each Read loops over field headers until the enclosing sub-item or stream ends,
 * creating its target lazily and registering it with the reader before any field is applied.
 * Nested messages merge into the object the parent already holds, and repeated fields append to
 * the existing list. Unrecognised fields are kept as extension data, so a later Write emits them
 * again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using MelteLio.StrategyX.Common.Api;
namespace MelteLio.StrategyX.Common.Serializer
{
	public sealed partial class UnitySerializer : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Fills a LadderParticipantInfo from the current message: field 1 is the position, 2 the
		/// points, 3 the user summary, 4 the alliance summary and 5 the gold reward. A null
		/// instance is created on the first field, or after the loop if the message is empty, so
		/// the result is never null. A passed-in instance keeps its values for any field absent
		/// from the wire.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo Read(global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			global::ProtoBuf.SubItemToken value;
			// ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends
			// the loop; any positive value is the number of the next field.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					// Every case repeats this lazy creation so that the object exists, and is
					// registered with NoteObject for reference tracking, before its first field is
					// stored.
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo ladderParticipantInfo = (instance = new global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo());
						global::ProtoBuf.ProtoReader.NoteObject(ladderParticipantInfo, source);
					}
					// Field 1 is a varint read as a signed 32-bit value; if field 1 appears twice,
					// the later value overwrites the earlier one.
					int num2 = source.ReadInt32();
					instance.Position = num2;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo ladderParticipantInfo2 = (instance = new global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo());
						global::ProtoBuf.ProtoReader.NoteObject(ladderParticipantInfo2, source);
					}
					// Field 2 is an unsigned 64-bit varint, matching the ulong Points property, so
					// the full unsigned range round-trips.
					ulong num3 = source.ReadUInt64();
					instance.Points = num3;
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo ladderParticipantInfo3 = (instance = new global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo());
						global::ProtoBuf.ProtoReader.NoteObject(ladderParticipantInfo3, source);
					}
					// The current nested value is handed to the nested Read, so a second
					// occurrence of field 3 merges into the same object instead of replacing it.
					global::MelteLio.StrategyX.Common.Api.UserShortInfo objB = instance.UserShortInfo;
					// StartSubItem reads the length prefix and limits the nested Read to that many
					// bytes; EndSubItem must follow it to check the limit and restore the outer
					// reader's position.
					value = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::MelteLio.StrategyX.Common.Api.UserShortInfo userShortInfo = Read(objB, source);
					global::ProtoBuf.ProtoReader.EndSubItem(value, source);
					global::MelteLio.StrategyX.Common.Api.UserShortInfo objA = userShortInfo;
					// A null result leaves the property unchanged; otherwise the merged or newly
					// created object is stored.
					if (objA != null)
					{
						instance.UserShortInfo = objA;
					}
					continue;
				}
				case 4:
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo ladderParticipantInfo4 = (instance = new global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo());
						global::ProtoBuf.ProtoReader.NoteObject(ladderParticipantInfo4, source);
					}
					// Field 4 fills the AllianceShortInfo property from an AllianceInfoCropped
					// message, merging into any object already there.
					global::MelteLio.StrategyX.Common.Api.AllianceInfoCropped objB2 = instance.AllianceShortInfo;
					value = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::MelteLio.StrategyX.Common.Api.AllianceInfoCropped allianceInfoCropped = Read(objB2, source);
					global::ProtoBuf.ProtoReader.EndSubItem(value, source);
					global::MelteLio.StrategyX.Common.Api.AllianceInfoCropped objA2 = allianceInfoCropped;
					if (objA2 != null)
					{
						instance.AllianceShortInfo = objA2;
					}
					continue;
				}
				case 5:
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo ladderParticipantInfo5 = (instance = new global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo());
						global::ProtoBuf.ProtoReader.NoteObject(ladderParticipantInfo5, source);
					}
					int rewardInGold = source.ReadInt32();
					instance.RewardInGold = rewardInGold;
					continue;
				}
				}
				// Reached only when no case matched, because every case ends with continue; the
				// object is created here too, so a message holding only unknown fields still
				// yields an instance to carry them.
				if (instance == null)
				{
					global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo ladderParticipantInfo6 = (instance = new global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo());
					global::ProtoBuf.ProtoReader.NoteObject(ladderParticipantInfo6, source);
				}
				// AppendExtensionData stores the raw unknown field in the instance's extension
				// storage, and the matching Write emits it again through
				// ProtoWriter.AppendExtensionData, so unknown fields survive a read-then-write
				// round trip.
				source.AppendExtensionData(instance);
			}
			// An empty message, or a sub-item with length 0, never enters the loop; this block
			// still returns a fresh object with default values rather than null.
			if (instance == null)
			{
				global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo ladderParticipantInfo7 = (instance = new global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo());
				global::ProtoBuf.ProtoReader.NoteObject(ladderParticipantInfo7, source);
			}
			return instance;
		}
		/// <summary>
		/// Writes an AllianceLadderContributorInfo as field 1 (points), field 2 (user id) and field
		/// 3 (user summary), followed by any preserved extension data.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo instance, global::ProtoBuf.ProtoWriter dest)
		{
			// The type check is exact, so a subclass instance is rejected with an exception
			// instead of being written with only the base fields; instance must be non-null
			// because GetType is called on it directly.
			if ((object)instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo), instance.GetType());
			}
			// Points is written on every call, even when zero, because there is no default-value
			// check; for example, 300 produces header byte 0x08 (field 1 shifted left 3, wire type
			// 0) followed by the varint bytes 0xAC 0x02.
			ulong points = instance.Points;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt64(points, dest);
			global::MelteLio.StrategyX.Common.Api.UserId userId = instance.UserId;
			// A null UserId is left out entirely rather than written as an empty message, so a
			// reader keeps whatever value its target already had.
			if (userId != null)
			{
				// Wire type String marks a length-delimited value, and for field 2 it gives header
				// byte 0x12; StartSubItem reserves room for the length, which EndSubItem fills in
				// once the nested bytes are known.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(userId, dest);
				global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(userId, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			global::MelteLio.StrategyX.Common.Api.UserShortInfo userShortInfo = instance.UserShortInfo;
			if (userShortInfo != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(userShortInfo, dest);
				global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(userShortInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
			}
			// Unknown fields captured by an earlier Read are appended after the known fields.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}
		/// <summary>
		/// Reverses the Write above with the same field numbers, merging the nested UserId and
		/// UserShortInfo into existing values and never returning null.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo Read(global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			global::ProtoBuf.SubItemToken value;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo allianceLadderContributorInfo = (instance = new global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo());
						global::ProtoBuf.ProtoReader.NoteObject(allianceLadderContributorInfo, source);
					}
					ulong num2 = source.ReadUInt64();
					instance.Points = num2;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo allianceLadderContributorInfo2 = (instance = new global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo());
						global::ProtoBuf.ProtoReader.NoteObject(allianceLadderContributorInfo2, source);
					}
					// Passing the existing UserId lets repeated occurrences of field 2 merge into
					// one object.
					global::MelteLio.StrategyX.Common.Api.UserId objB = instance.UserId;
					value = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::MelteLio.StrategyX.Common.Api.UserId userId = Read(objB, source);
					global::ProtoBuf.ProtoReader.EndSubItem(value, source);
					global::MelteLio.StrategyX.Common.Api.UserId objA = userId;
					if (objA != null)
					{
						instance.UserId = objA;
					}
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo allianceLadderContributorInfo3 = (instance = new global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo());
						global::ProtoBuf.ProtoReader.NoteObject(allianceLadderContributorInfo3, source);
					}
					global::MelteLio.StrategyX.Common.Api.UserShortInfo objB2 = instance.UserShortInfo;
					value = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::MelteLio.StrategyX.Common.Api.UserShortInfo userShortInfo = Read(objB2, source);
					global::ProtoBuf.ProtoReader.EndSubItem(value, source);
					global::MelteLio.StrategyX.Common.Api.UserShortInfo objA2 = userShortInfo;
					if (objA2 != null)
					{
						instance.UserShortInfo = objA2;
					}
					continue;
				}
				}
				if (instance == null)
				{
					global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo allianceLadderContributorInfo4 = (instance = new global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo());
					global::ProtoBuf.ProtoReader.NoteObject(allianceLadderContributorInfo4, source);
				}
				source.AppendExtensionData(instance);
			}
			if (instance == null)
			{
				global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo allianceLadderContributorInfo5 = (instance = new global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo());
				global::ProtoBuf.ProtoReader.NoteObject(allianceLadderContributorInfo5, source);
			}
			return instance;
		}
		/// <summary>
		/// Writes each contributor as its own field-1 entry, which is protobuf's unpacked form of a
		/// repeated message field; no count is written, and the reader learns the length by reading
		/// entries until another field number appears.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorsList instance, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorsList))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorsList), instance.GetType());
			}
			// A null list and an empty list both produce no field-1 entries, so a reader cannot
			// tell the two apart.
			List<global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo> list = instance.List;
			if (list != null)
			{
				List<global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo>.Enumerator enumerator = list.GetEnumerator();
				// The try/finally matches a foreach over List's struct enumerator; if the list
				// changes while it is being written, MoveNext throws InvalidOperationException.
				try
				{
					while (enumerator.MoveNext())
					{
						global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo current = enumerator.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
						global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(current, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
				finally
				{
					enumerator.Dispose();
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}
		/// <summary>
		/// Rebuilds the contributor list from every field-1 entry, appending to any list the
		/// instance already holds, and never returns null.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorsList Read(global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorsList instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorsList allianceLadderContributorsList = (instance = new global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorsList());
						global::ProtoBuf.ProtoReader.NoteObject(allianceLadderContributorsList, source);
					}
					// list2 remembers which list the instance held before reading, so the code can
					// tell afterwards whether a new list was created.
					List<global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo> list = instance.List;
					List<global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo> list2 = list;
					if (list == null)
					{
						list = new List<global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo>();
					}
					// fieldNumber is 1 here; it is captured so the loop can keep consuming
					// consecutive entries with the same number without going back through the
					// switch.
					int fieldNumber = source.FieldNumber;
					// TryReadFieldHeader consumes the next header only when it carries the same
					// field number, and otherwise leaves it for the outer loop; if entries are
					// split by other fields, this case runs again and appends to the same list.
					do
					{
						List<global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo> targetList = list;
						global::ProtoBuf.SubItemToken value = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each element is read with a null target, so every entry becomes a new
						// AllianceLadderContributorInfo rather than merging into an existing one.
						global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo item = Read((global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(value, source);
						targetList.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					List<global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo> list3 = list2;
					List<global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo> list4 = list;
					// When the existing list was reused, the references are equal and nothing is
					// assigned; only a newly created list is stored. For example, a null List and
					// three entries create and assign a list of three, while an existing list of
					// two grows to five and keeps its identity.
					List<global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorInfo> objA = ((list3 == list4) ? null : list);
					if (objA != null)
					{
						instance.List = objA;
					}
					continue;
				}
				}
				if (instance == null)
				{
					global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorsList allianceLadderContributorsList2 = (instance = new global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorsList());
					global::ProtoBuf.ProtoReader.NoteObject(allianceLadderContributorsList2, source);
				}
				source.AppendExtensionData(instance);
			}
			if (instance == null)
			{
				global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorsList allianceLadderContributorsList3 = (instance = new global::MelteLio.StrategyX.Common.Api.AllianceLadderContributorsList());
				global::ProtoBuf.ProtoReader.NoteObject(allianceLadderContributorsList3, source);
			}
			return instance;
		}
		/// <summary>
		/// Writes the three MyLadderInfo scalars as varints in field order 1 to 3, always emitting
		/// them, even when they are zero.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.MyLadderInfo instance, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.MyLadderInfo))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.MyLadderInfo), instance.GetType());
			}
			// WriteInt32 sign-extends negative values, so a negative position takes ten bytes on
			// the wire, while 0 to 127 takes one.
			int myPosition = instance.MyPosition;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(myPosition, dest);
			ulong myPoints = instance.MyPoints;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt64(myPoints, dest);
			int totalParticipants = instance.TotalParticipants;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(totalParticipants, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}
		/// <summary>
		/// Reads the fields written above; a missing field keeps the value the instance already
		/// had, or the constructor default for a new object.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.MyLadderInfo Read(global::MelteLio.StrategyX.Common.Api.MyLadderInfo instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.MyLadderInfo myLadderInfo = (instance = new global::MelteLio.StrategyX.Common.Api.MyLadderInfo());
						global::ProtoBuf.ProtoReader.NoteObject(myLadderInfo, source);
					}
					// Field 1 is read as int32, matching WriteInt32 on the write side, so a
					// negative value written as a ten-byte varint reads back unchanged.
					int num2 = source.ReadInt32();
					instance.MyPosition = num2;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.MyLadderInfo myLadderInfo2 = (instance = new global::MelteLio.StrategyX.Common.Api.MyLadderInfo());
						global::ProtoBuf.ProtoReader.NoteObject(myLadderInfo2, source);
					}
					ulong num3 = source.ReadUInt64();
					instance.MyPoints = num3;
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.MyLadderInfo myLadderInfo3 = (instance = new global::MelteLio.StrategyX.Common.Api.MyLadderInfo());
						global::ProtoBuf.ProtoReader.NoteObject(myLadderInfo3, source);
					}
					// Field 3 is the total participant count, read with the same int32 varint
					// rules as the position.
					int totalParticipants = source.ReadInt32();
					instance.TotalParticipants = totalParticipants;
					continue;
				}
				}
				if (instance == null)
				{
					global::MelteLio.StrategyX.Common.Api.MyLadderInfo myLadderInfo4 = (instance = new global::MelteLio.StrategyX.Common.Api.MyLadderInfo());
					global::ProtoBuf.ProtoReader.NoteObject(myLadderInfo4, source);
				}
				source.AppendExtensionData(instance);
			}
			if (instance == null)
			{
				global::MelteLio.StrategyX.Common.Api.MyLadderInfo myLadderInfo5 = (instance = new global::MelteLio.StrategyX.Common.Api.MyLadderInfo());
				global::ProtoBuf.ProtoReader.NoteObject(myLadderInfo5, source);
			}
			return instance;
		}
		/// <summary>
		/// Writes the league type as field 1, the caller's own standing as nested field 2, and each
		/// participant as a separate field-4 entry; field 3 is never written.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.LadderRankingInfo instance, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.LadderRankingInfo))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.LadderRankingInfo), instance.GetType());
			}
			int leagueType = instance.LeagueType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(leagueType, dest);
			global::MelteLio.StrategyX.Common.Api.MyLadderInfo myLadderInfo = instance.MyLadderInfo;
			if (myLadderInfo != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(myLadderInfo, dest);
				global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(myLadderInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			// Participants are written in list order, and the Read below appends them in the same
			// order, so the ranking order is kept across the wire.
			List<global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo> participants = instance.Participants;
			if (participants != null)
			{
				List<global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo>.Enumerator enumerator = participants.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo current = enumerator.Current;
						// Field 4 with wire type String gives header byte 0x22 before each
						// participant's length prefix.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
						// Delegates to the LadderParticipantInfo overload, whose Read counterpart
						// appears at the top of this class.
						global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(current, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
					}
				}
				finally
				{
					enumerator.Dispose();
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}
		/// <summary>
		/// Only fields 1, 2 and 4 have cases, so a field 3 arriving on the wire takes the
		/// extension-data path and is kept.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.LadderRankingInfo Read(global::MelteLio.StrategyX.Common.Api.LadderRankingInfo instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			global::ProtoBuf.SubItemToken value;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.LadderRankingInfo ladderRankingInfo = (instance = new global::MelteLio.StrategyX.Common.Api.LadderRankingInfo());
						global::ProtoBuf.ProtoReader.NoteObject(ladderRankingInfo, source);
					}
					int leagueType = source.ReadInt32();
					instance.LeagueType = leagueType;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.LadderRankingInfo ladderRankingInfo3 = (instance = new global::MelteLio.StrategyX.Common.Api.LadderRankingInfo());
						global::ProtoBuf.ProtoReader.NoteObject(ladderRankingInfo3, source);
					}
					// MyLadderInfo merges into any existing object, so its scalars that are absent
					// from the wire keep their earlier values.
					global::MelteLio.StrategyX.Common.Api.MyLadderInfo objB = instance.MyLadderInfo;
					value = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::MelteLio.StrategyX.Common.Api.MyLadderInfo myLadderInfo = Read(objB, source);
					global::ProtoBuf.ProtoReader.EndSubItem(value, source);
					global::MelteLio.StrategyX.Common.Api.MyLadderInfo objA = myLadderInfo;
					if (objA != null)
					{
						instance.MyLadderInfo = objA;
					}
					continue;
				}
				case 4:
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.LadderRankingInfo ladderRankingInfo5 = (instance = new global::MelteLio.StrategyX.Common.Api.LadderRankingInfo());
						global::ProtoBuf.ProtoReader.NoteObject(ladderRankingInfo5, source);
					}
					List<global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo> list = instance.Participants;
					List<global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo> list2 = list;
					if (list == null)
					{
						list = new List<global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo>();
					}
					// fieldNumber is 4 here, so consecutive field-4 entries are read in one pass.
					int fieldNumber = source.FieldNumber;
					do
					{
						List<global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo> targetList = list;
						value = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each participant is read with a null target, so the nested Read always
						// returns a new, non-null object to add.
						global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo item = Read((global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(value, source);
						targetList.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					List<global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo> list3 = list2;
					List<global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo> list4 = list;
					// Assigned only when this read created the list; an existing list has already
					// been appended to in place.
					List<global::MelteLio.StrategyX.Common.Api.LadderParticipantInfo> objA2 = ((list3 == list4) ? null : list);
					if (objA2 != null)
					{
						instance.Participants = objA2;
					}
					continue;
				}
				}
				if (instance == null)
				{
					global::MelteLio.StrategyX.Common.Api.LadderRankingInfo ladderRankingInfo7 = (instance = new global::MelteLio.StrategyX.Common.Api.LadderRankingInfo());
					global::ProtoBuf.ProtoReader.NoteObject(ladderRankingInfo7, source);
				}
				source.AppendExtensionData(instance);
			}
			if (instance == null)
			{
				global::MelteLio.StrategyX.Common.Api.LadderRankingInfo ladderRankingInfo9 = (instance = new global::MelteLio.StrategyX.Common.Api.LadderRankingInfo());
				global::ProtoBuf.ProtoReader.NoteObject(ladderRankingInfo9, source);
			}
			return instance;
		}
		/// <summary>
		/// The notification carries only a LadderId in field 1, left out when null, so a
		/// notification with no id is written as its extension data alone.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.MyLadderPointsChangedNotification instance, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.MyLadderPointsChangedNotification))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.MyLadderPointsChangedNotification), instance.GetType());
			}
			global::MelteLio.StrategyX.Common.Api.LadderId ladderId = instance.LadderId;
			if (ladderId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(ladderId, dest);
				global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(ladderId, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}
		/// <summary>
		/// Uses the same logic as the switch-based readers, written as an if/else on field 1: any
		/// other field number goes to extension data, and an empty message still yields a new
		/// instance.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.MyLadderPointsChangedNotification Read(global::MelteLio.StrategyX.Common.Api.MyLadderPointsChangedNotification instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.MyLadderPointsChangedNotification myLadderPointsChangedNotification = (instance = new global::MelteLio.StrategyX.Common.Api.MyLadderPointsChangedNotification());
						global::ProtoBuf.ProtoReader.NoteObject(myLadderPointsChangedNotification, source);
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.MyLadderPointsChangedNotification myLadderPointsChangedNotification2 = (instance = new global::MelteLio.StrategyX.Common.Api.MyLadderPointsChangedNotification());
						global::ProtoBuf.ProtoReader.NoteObject(myLadderPointsChangedNotification2, source);
					}
					global::MelteLio.StrategyX.Common.Api.LadderId objB = instance.LadderId;
					global::ProtoBuf.SubItemToken value = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The existing LadderId is passed in, so a repeated field 1 merges into the
					// same id object.
					global::MelteLio.StrategyX.Common.Api.LadderId ladderId = Read(objB, source);
					global::ProtoBuf.ProtoReader.EndSubItem(value, source);
					global::MelteLio.StrategyX.Common.Api.LadderId objA = ladderId;
					if (objA != null)
					{
						instance.LadderId = objA;
					}
				}
			}
			if (instance == null)
			{
				global::MelteLio.StrategyX.Common.Api.MyLadderPointsChangedNotification myLadderPointsChangedNotification4 = (instance = new global::MelteLio.StrategyX.Common.Api.MyLadderPointsChangedNotification());
				global::ProtoBuf.ProtoReader.NoteObject(myLadderPointsChangedNotification4, source);
			}
			return instance;
		}
		/// <summary>
		/// Writes each cropped ladder as a separate field-1 entry in list order; a null or empty
		/// list writes only the extension data.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.CurrentLadders instance, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.CurrentLadders))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.CurrentLadders), instance.GetType());
			}
			List<global::MelteLio.StrategyX.Common.Api.LadderInfoCropped> laddersInfoCropped = instance.LaddersInfoCropped;
			if (laddersInfoCropped != null)
			{
				List<global::MelteLio.StrategyX.Common.Api.LadderInfoCropped>.Enumerator enumerator = laddersInfoCropped.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						global::MelteLio.StrategyX.Common.Api.LadderInfoCropped current = enumerator.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
						global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(current, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
				finally
				{
					enumerator.Dispose();
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}
		/// <summary>
		/// Builds the ladder list with the same create-or-append logic as the contributor-list
		/// reader; every entry is read into a new LadderInfoCropped.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.CurrentLadders Read(global::MelteLio.StrategyX.Common.Api.CurrentLadders instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (instance == null)
					{
						global::MelteLio.StrategyX.Common.Api.CurrentLadders currentLadders = (instance = new global::MelteLio.StrategyX.Common.Api.CurrentLadders());
						global::ProtoBuf.ProtoReader.NoteObject(currentLadders, source);
					}
					List<global::MelteLio.StrategyX.Common.Api.LadderInfoCropped> list = instance.LaddersInfoCropped;
					List<global::MelteLio.StrategyX.Common.Api.LadderInfoCropped> list2 = list;
					if (list == null)
					{
						list = new List<global::MelteLio.StrategyX.Common.Api.LadderInfoCropped>();
					}
					int fieldNumber = source.FieldNumber;
					do
					{
						List<global::MelteLio.StrategyX.Common.Api.LadderInfoCropped> targetList = list;
						global::ProtoBuf.SubItemToken value = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::MelteLio.StrategyX.Common.Api.LadderInfoCropped item = Read((global::MelteLio.StrategyX.Common.Api.LadderInfoCropped)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(value, source);
						targetList.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					List<global::MelteLio.StrategyX.Common.Api.LadderInfoCropped> list3 = list2;
					List<global::MelteLio.StrategyX.Common.Api.LadderInfoCropped> list4 = list;
					// Assigned only when this read created the list, because appending to an
					// existing list has already updated the instance.
					List<global::MelteLio.StrategyX.Common.Api.LadderInfoCropped> objA = ((list3 == list4) ? null : list);
					if (objA != null)
					{
						instance.LaddersInfoCropped = objA;
					}
					continue;
				}
				}
				if (instance == null)
				{
					global::MelteLio.StrategyX.Common.Api.CurrentLadders currentLadders2 = (instance = new global::MelteLio.StrategyX.Common.Api.CurrentLadders());
					global::ProtoBuf.ProtoReader.NoteObject(currentLadders2, source);
				}
				source.AppendExtensionData(instance);
			}
			if (instance == null)
			{
				global::MelteLio.StrategyX.Common.Api.CurrentLadders currentLadders3 = (instance = new global::MelteLio.StrategyX.Common.Api.CurrentLadders());
				global::ProtoBuf.ProtoReader.NoteObject(currentLadders3, source);
			}
			return instance;
		}
		/// <summary>
		/// Writes the ladder descriptor id as nested field 1, left out when null, followed by three
		/// signed 64-bit values as fields 2, 3 and 4.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.Cheaty_RegisterUpcomingLadderMsg instance, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)instance.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.Cheaty_RegisterUpcomingLadderMsg))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.Cheaty_RegisterUpcomingLadderMsg), instance.GetType());
			}
			global::MelteLio.StrategyX.Common.Api.LadderDescriptorId ladderId = instance.LadderId;
			if (ladderId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(ladderId, dest);
				global::MelteLio.StrategyX.Common.Serializer.UnitySerializer.Write(ladderId, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			// The three Int64 values are always written, in the fixed order of fields 2, 3 and 4;
			// WriteInt64 uses plain varint encoding, so a negative value takes ten bytes, and
			// field 2 has header byte 0x10.
			long uTCStartTicks = instance.UTCStartTicks;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(uTCStartTicks, dest);
			long uTCFinishTicks = instance.UTCFinishTicks;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(uTCFinishTicks, dest);
			long uTCRemoveTicks = instance.UTCRemoveTicks;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(uTCRemoveTicks, dest);
			// Extension data is appended last, after all the known fields.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}
	}
}
