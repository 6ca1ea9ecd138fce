/*
 * Converts the game's shared API types to and from protobuf-net's wire format by hand, with one
 * static Write and one static Read overload per type, chosen by the static type of the first
 * argument. Message writers emit numbered fields. Nested messages are framed between StartSubItem
 * and EndSubItem and handed to the overload for their type. Readers loop over field headers until
 * the current message or sub-item ends, creating the target object lazily and merging into any
 * instance passed in. Unrecognised fields are kept as extension data so they go back out on the
 * next write. Enum values outside the listed cases raise an exception in both directions rather
 * than passing through as raw numbers.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.Serializer
{
	public sealed partial class UnitySerializer : TypeModel
	{
		
		/// <summary>
		/// Reads a rarity from a varint that the caller has already positioned, its field header
		/// having been consumed. The result comes only from the number read: 0 gives Common and
		/// each step up gives the next rarity through 6, Unique. For example, reading 4 returns
		/// Legendary.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.ItemRarityKind Read(MelteLio.StrategyX.Common.Api.ItemRarityKind value, ProtoReader source)
		{
			int number = source.ReadInt32();
			switch (number)
			{
				case 0: return MelteLio.StrategyX.Common.Api.ItemRarityKind.Common;
				case 1: return MelteLio.StrategyX.Common.Api.ItemRarityKind.Uncommon;
				case 2: return MelteLio.StrategyX.Common.Api.ItemRarityKind.Rare;
				case 3: return MelteLio.StrategyX.Common.Api.ItemRarityKind.Epic;
				case 4: return MelteLio.StrategyX.Common.Api.ItemRarityKind.Legendary;
				case 5: return MelteLio.StrategyX.Common.Api.ItemRarityKind.Mythical;
				case 6: return MelteLio.StrategyX.Common.Api.ItemRarityKind.Unique;
				// Any number outside 0 to 6, negative ones included, goes to the reader's enum
				// exception. The return after it only satisfies the compiler's need for a value on
				// every path.
				default:
					source.ThrowEnumException(typeof (MelteLio.StrategyX.Common.Api.ItemRarityKind), number);
					return default(MelteLio.StrategyX.Common.Api.ItemRarityKind);
			}
		}
		/// <summary>
		/// Writes the message kind as its own field 1 with varint wire type. Each case casts the
		/// matched member back to int, so the number on the wire is the enum's own underlying value
		/// and changes if that value is redefined.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.RpcMessageType value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
			switch (value)
			{
				case MelteLio.StrategyX.Common.Api.RpcMessageType.Notification: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.RpcMessageType.Notification, dest); break;
				case MelteLio.StrategyX.Common.Api.RpcMessageType.Request: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.RpcMessageType.Request, dest); break;
				case MelteLio.StrategyX.Common.Api.RpcMessageType.Response: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.RpcMessageType.Response, dest); break;
				// A value outside the three listed members, such as an arbitrary int cast to the
				// enum, is refused here and never written.
				default: ProtoWriter.ThrowEnumException(dest, value); break;
			}
		}
		/// <summary>
		/// Maps the varint back through the same three members that Write accepts, so anything
		/// Write can emit reads back to the same value. Other numbers throw.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.RpcMessageType Read(MelteLio.StrategyX.Common.Api.RpcMessageType value, ProtoReader source)
		{
			int number = source.ReadInt32();
			switch (number)
			{
				case (int)MelteLio.StrategyX.Common.Api.RpcMessageType.Notification: return MelteLio.StrategyX.Common.Api.RpcMessageType.Notification;
				case (int)MelteLio.StrategyX.Common.Api.RpcMessageType.Request: return MelteLio.StrategyX.Common.Api.RpcMessageType.Request;
				case (int)MelteLio.StrategyX.Common.Api.RpcMessageType.Response: return MelteLio.StrategyX.Common.Api.RpcMessageType.Response;
				default:
					source.ThrowEnumException(typeof (MelteLio.StrategyX.Common.Api.RpcMessageType), number);
					return default(MelteLio.StrategyX.Common.Api.RpcMessageType);
			}
		}
		/// <summary>
		/// Writes a building type as field 1. Only the twenty-one members listed below are
		/// accepted, and each is written as its own underlying integer.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.BuildingType value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
			switch (value)
			{
				case MelteLio.StrategyX.Common.Api.BuildingType.Empty: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Empty, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building100: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building100, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building101: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building101, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building102: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building102, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building103: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building103, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building104: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building104, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building105: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building105, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building200: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building200, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building201: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building201, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building202: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building202, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building203: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building203, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building204: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building204, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building300: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building300, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building301: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building301, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building302: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building302, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building303: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building303, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building400: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building400, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building401: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building401, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building402: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building402, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building403: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building403, dest); break;
				case MelteLio.StrategyX.Common.Api.BuildingType.Building404: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.BuildingType.Building404, dest); break;
				// A value not matched by a listed case throws instead of being written. A member
				// added to the enum must also be added here and in Read below, or it will fail on
				// the wire.
				default: ProtoWriter.ThrowEnumException(dest, value); break;
			}
		}
		/// <summary>
		/// Inverse of the Write above. The case labels compare against the enum's own values, so
		/// this stays in step with Write as long as both switches list the same members.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.BuildingType Read(MelteLio.StrategyX.Common.Api.BuildingType value, ProtoReader source)
		{
			int number = source.ReadInt32();
			switch (number)
			{
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Empty: return MelteLio.StrategyX.Common.Api.BuildingType.Empty;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building100: return MelteLio.StrategyX.Common.Api.BuildingType.Building100;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building101: return MelteLio.StrategyX.Common.Api.BuildingType.Building101;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building102: return MelteLio.StrategyX.Common.Api.BuildingType.Building102;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building103: return MelteLio.StrategyX.Common.Api.BuildingType.Building103;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building104: return MelteLio.StrategyX.Common.Api.BuildingType.Building104;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building105: return MelteLio.StrategyX.Common.Api.BuildingType.Building105;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building200: return MelteLio.StrategyX.Common.Api.BuildingType.Building200;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building201: return MelteLio.StrategyX.Common.Api.BuildingType.Building201;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building202: return MelteLio.StrategyX.Common.Api.BuildingType.Building202;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building203: return MelteLio.StrategyX.Common.Api.BuildingType.Building203;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building204: return MelteLio.StrategyX.Common.Api.BuildingType.Building204;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building300: return MelteLio.StrategyX.Common.Api.BuildingType.Building300;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building301: return MelteLio.StrategyX.Common.Api.BuildingType.Building301;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building302: return MelteLio.StrategyX.Common.Api.BuildingType.Building302;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building303: return MelteLio.StrategyX.Common.Api.BuildingType.Building303;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building400: return MelteLio.StrategyX.Common.Api.BuildingType.Building400;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building401: return MelteLio.StrategyX.Common.Api.BuildingType.Building401;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building402: return MelteLio.StrategyX.Common.Api.BuildingType.Building402;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building403: return MelteLio.StrategyX.Common.Api.BuildingType.Building403;
				case (int)MelteLio.StrategyX.Common.Api.BuildingType.Building404: return MelteLio.StrategyX.Common.Api.BuildingType.Building404;
				// An unknown building number, for instance from a peer whose enum has more
				// members, throws here rather than producing an undefined enum value.
				default:
					source.ThrowEnumException(typeof (MelteLio.StrategyX.Common.Api.BuildingType), number);
					return default(MelteLio.StrategyX.Common.Api.BuildingType);
			}
		}
		/// <summary>
		/// Writes a boost request as up to two optional fields followed by any retained unknown
		/// fields. obj must not be null, because GetType is called on it right away.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.BoostRequest obj, ProtoWriter dest)
		{
			// Only the exact BoostRequest type is accepted. A derived instance throws, because
			// this writer knows only the base fields and would silently drop the rest.
			if (obj.GetType() != typeof(MelteLio.StrategyX.Common.Api.BoostRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.BoostRequest), obj.GetType());
			SubItemToken tok;
			// A null TimerId writes no field at all, so the reader leaves the property as the
			// constructor set it.
			if (obj.TimerId != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				// The sub-item token frames the nested TimerId as a length-delimited block. Its
				// content is produced by the TimerId overload of Write, and EndSubItem must run
				// with the same token to close that frame.
				tok = ProtoWriter.StartSubItem(obj.TimerId, dest);
				Write(obj.TimerId, dest);
				ProtoWriter.EndSubItem(tok, dest);

			}
			// Field 2 is written only when InventoryId is non-null. An empty string is still
			// written, as a zero-length value.
			if (obj.InventoryId != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(obj.InventoryId, dest);
			}
			// Writes back fields that an earlier Read stored as extension data on this object.
			// This lets a message pass through unchanged even when it carries fields this code
			// does not know.
			ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Reads a BoostRequest, merging into obj when one is passed and creating one otherwise.
		/// The loop stops when ReadFieldHeader returns zero, which marks the end of the current
		/// message or sub-item.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.BoostRequest Read(MelteLio.StrategyX.Common.Api.BoostRequest obj, ProtoReader source)
		{
			SubItemToken tok;
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1:
						// The object is created only when the first field arrives, and NoteObject
						// registers it with the reader so that reference tracking sees it before
						// nested content is read.
						if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.BoostRequest(), source);
						tok = ProtoReader.StartSubItem(source);
						MelteLio.StrategyX.Common.Api.TimerId timerid1;
						// The current TimerId is passed in so that its overload can merge into it.
						// The returned instance is assigned only when non-null, which keeps an
						// existing value in place.
						var x0 = Read(obj.TimerId, source);
						ProtoReader.EndSubItem(tok, source);
						timerid1 = x0;
						if (timerid1 != null) obj.TimerId = timerid1;
						break;
					case 2:
						if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.BoostRequest(), source);
						// A repeated field 2 overwrites the earlier string, so the last occurrence
						// wins.
						var x1 = source.ReadString();
						if (x1 != null) obj.InventoryId = x1;
						break;
					// Any other field number is stored on the object as extension data instead of
					// being skipped. Write then re-emits it.
					default:
						if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.BoostRequest(), source);
						source.AppendExtensionData(obj);
						break;
				}
			// For empty input, a zero-length sub-item for example, the loop never runs. This line
			// still returns a fresh default BoostRequest and never null.
			if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.BoostRequest(), source);
			return obj;
		}
		/// <summary>
		/// Writes a timer kind as field 1 varint. Only the eighteen listed members are accepted,
		/// each as its own underlying integer.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.TimerKind value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
			switch (value)
			{
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerBuild: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerBuild, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerUpgrade: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerUpgrade, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerDestroy: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerDestroy, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TotalEfficiencyBoostTimer: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TotalEfficiencyBoostTimer, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerFood: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerFood, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerMetal: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerMetal, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerOil: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerOil, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerBuilGenerateLabTime: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerBuilGenerateLabTime, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerBuilGenerateFarmTime: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerBuilGenerateFarmTime, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerBuilGenerateMinesTime: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerBuilGenerateMinesTime, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerBuilGenerateOilRefineryTime: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerBuilGenerateOilRefineryTime, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerTotalEfficiencyBoostTimer: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerTotalEfficiencyBoostTimer, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerAttackBoostTimer: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerAttackBoostTimer, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerDefenceBoostTimer: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerDefenceBoostTimer, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerSearchResourcesBoostTimer: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerSearchResourcesBoostTimer, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerResearch: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerResearch, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerRespaw: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerRespaw, dest); break;
				case MelteLio.StrategyX.Common.Api.TimerKind.TimerBoostCommon: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.TimerKind.TimerBoostCommon, dest); break;
				// An unlisted value throws here. Read below must list the same members, or values
				// written by one side will be refused by the other.
				default: ProtoWriter.ThrowEnumException(dest, value); break;
			}
		}
		/// <summary>
		/// Maps a varint, whose field header the caller has already read, back to a timer kind
		/// using the same member list as Write. Any other number throws through the reader.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.TimerKind Read(MelteLio.StrategyX.Common.Api.TimerKind value, ProtoReader source)
		{
			int number = source.ReadInt32();
			switch (number)
			{
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerBuild: return MelteLio.StrategyX.Common.Api.TimerKind.TimerBuild;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerUpgrade: return MelteLio.StrategyX.Common.Api.TimerKind.TimerUpgrade;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerDestroy: return MelteLio.StrategyX.Common.Api.TimerKind.TimerDestroy;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TotalEfficiencyBoostTimer: return MelteLio.StrategyX.Common.Api.TimerKind.TotalEfficiencyBoostTimer;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerFood: return MelteLio.StrategyX.Common.Api.TimerKind.TimerFood;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerMetal: return MelteLio.StrategyX.Common.Api.TimerKind.TimerMetal;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerOil: return MelteLio.StrategyX.Common.Api.TimerKind.TimerOil;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerBuilGenerateLabTime: return MelteLio.StrategyX.Common.Api.TimerKind.TimerBuilGenerateLabTime;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerBuilGenerateFarmTime: return MelteLio.StrategyX.Common.Api.TimerKind.TimerBuilGenerateFarmTime;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerBuilGenerateMinesTime: return MelteLio.StrategyX.Common.Api.TimerKind.TimerBuilGenerateMinesTime;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerBuilGenerateOilRefineryTime: return MelteLio.StrategyX.Common.Api.TimerKind.TimerBuilGenerateOilRefineryTime;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerTotalEfficiencyBoostTimer: return MelteLio.StrategyX.Common.Api.TimerKind.TimerTotalEfficiencyBoostTimer;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerAttackBoostTimer: return MelteLio.StrategyX.Common.Api.TimerKind.TimerAttackBoostTimer;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerDefenceBoostTimer: return MelteLio.StrategyX.Common.Api.TimerKind.TimerDefenceBoostTimer;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerSearchResourcesBoostTimer: return MelteLio.StrategyX.Common.Api.TimerKind.TimerSearchResourcesBoostTimer;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerResearch: return MelteLio.StrategyX.Common.Api.TimerKind.TimerResearch;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerRespaw: return MelteLio.StrategyX.Common.Api.TimerKind.TimerRespaw;
				case (int)MelteLio.StrategyX.Common.Api.TimerKind.TimerBoostCommon: return MelteLio.StrategyX.Common.Api.TimerKind.TimerBoostCommon;
				default:
					source.ThrowEnumException(typeof (MelteLio.StrategyX.Common.Api.TimerKind), number);
					return default(MelteLio.StrategyX.Common.Api.TimerKind);
			}
		}
		/// <summary>
		/// Writes research progress as three fields: the nested research, its state, and an
		/// optional timer. obj must be non-null and of exactly this type.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.ResearchInfo obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(MelteLio.StrategyX.Common.Api.ResearchInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.ResearchInfo), obj.GetType());
			SubItemToken tok;
			// Field 1 is skipped when Research is null. Otherwise the ResearchWithLevel overload
			// writes it inside a length-delimited sub-item.
			if (obj.Research != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				tok = ProtoWriter.StartSubItem(obj.Research, dest);
				Write(obj.Research, dest);
				ProtoWriter.EndSubItem(tok, dest);

			}
			// Unlike the reference fields, State is always written, even when it holds its default
			// value, so every encoded ResearchInfo carries field 2.
			ProtoWriter.WriteFieldHeader(2, WireType.Varint, dest);
			switch (obj.State)
			{
				case MelteLio.StrategyX.Common.Api.ResearchState.Progress: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.ResearchState.Progress, dest); break;
				case MelteLio.StrategyX.Common.Api.ResearchState.Completed: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.ResearchState.Completed, dest); break;
				// Only Progress and Completed can be written. Any other State value throws in the
				// middle of the message, after field 1 has already been written to dest.
				default: ProtoWriter.ThrowEnumException(dest, obj.State); break;
			}
			// Field 3 follows the same null-skip and sub-item framing as field 1, and uses the
			// TimerId overload.
			if (obj.TimerId != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				tok = ProtoWriter.StartSubItem(obj.TimerId, dest);
				Write(obj.TimerId, dest);
				ProtoWriter.EndSubItem(tok, dest);

			}
			ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Reads a ResearchInfo field by field, in whatever order the fields arrive, merging into
		/// obj when it is given. Fields that are absent keep their current or constructor values.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.ResearchInfo Read(MelteLio.StrategyX.Common.Api.ResearchInfo obj, ProtoReader source)
		{
			SubItemToken tok;
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1:
						if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.ResearchInfo(), source);
						tok = ProtoReader.StartSubItem(source);
						MelteLio.StrategyX.Common.Api.ResearchWithLevel researchwithlevel1;
						// The existing Research object is passed to its reader so that data can be
						// merged into it, and it is replaced only when a non-null result comes
						// back.
						var x0 = Read(obj.Research, source);
						ProtoReader.EndSubItem(tok, source);
						researchwithlevel1 = x0;
						if (researchwithlevel1 != null) obj.Research = researchwithlevel1;
						break;
					case 2:
						if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.ResearchInfo(), source);
						// Seeded with the default so the variable is assigned on every path. On
						// the default branch the reader throws before the assignment, so an
						// unknown state never reaches obj.State.
						MelteLio.StrategyX.Common.Api.ResearchState researchstate1 = default(MelteLio.StrategyX.Common.Api.ResearchState);
						int stateNumber = source.ReadInt32();
						switch (stateNumber)
						{
							// Only the two states that Write can emit are accepted, which keeps
							// the round trip symmetric.
							case (int)MelteLio.StrategyX.Common.Api.ResearchState.Progress: researchstate1 = MelteLio.StrategyX.Common.Api.ResearchState.Progress; break;
							case (int)MelteLio.StrategyX.Common.Api.ResearchState.Completed: researchstate1 = MelteLio.StrategyX.Common.Api.ResearchState.Completed; break;
							default: source.ThrowEnumException(typeof (MelteLio.StrategyX.Common.Api.ResearchState), stateNumber); break;
						}
						obj.State = researchstate1;
						break;
					case 3:
						if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.ResearchInfo(), source);
						tok = ProtoReader.StartSubItem(source);
						MelteLio.StrategyX.Common.Api.TimerId timerid1;
						// Same merge rule as field 1, this time applied to TimerId: the current
						// value is passed in and a null result leaves it untouched.
						var x1 = Read(obj.TimerId, source);
						ProtoReader.EndSubItem(tok, source);
						timerid1 = x1;
						if (timerid1 != null) obj.TimerId = timerid1;
						break;
					// Unrecognised fields are kept as extension data so that a later Write can
					// send them on.
					default:
						if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.ResearchInfo(), source);
						source.AppendExtensionData(obj);
						break;
				}
			// An empty message still yields a new ResearchInfo whose State is the enum's default
			// value.
			if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.ResearchInfo(), source);
			return obj;
		}
		/// <summary>
		/// Writes the research list as a repeated field 1, one length-delimited entry per element,
		/// without packing. A null list and an empty list both produce no field-1 entries at all.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.UserResearches obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(MelteLio.StrategyX.Common.Api.UserResearches)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.UserResearches), obj.GetType());
			if (obj.Researches != null)
			{
				System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.ResearchInfo> list = obj.Researches;
				// Each element is framed separately and written by the ResearchInfo overload, so
				// the list order on the wire matches the list order in memory.
				foreach (var subitem in list)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					var tok = ProtoWriter.StartSubItem(subitem, dest);
					Write(subitem, dest);
					ProtoWriter.EndSubItem(tok, dest);
				}
			}
			// Unknown fields retained from an earlier read are appended after the list entries.
			ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Reads a UserResearches object. Every occurrence of field 1 adds to the Researches list,
		/// and all other fields go to extension data.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.UserResearches Read(MelteLio.StrategyX.Common.Api.UserResearches obj, ProtoReader source)
		{
			SubItemToken tok;
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1:
						if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.UserResearches(), source);
						// Reuses the object's current list when it has one, so the entries read
						// here are appended to existing ones rather than replacing them.
						System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.ResearchInfo> researches1 = obj.Researches;
						if (researches1 == null) 
							researches1 = new System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.ResearchInfo>();
						// Saves the field number so that the loop below can keep consuming
						// consecutive entries of the same field without going back to the outer
						// switch.
						int fieldno2 = source.FieldNumber;
						do
						{
							var list7 = researches1;
							tok = ProtoReader.StartSubItem(source);
							// Each element is read with null, so every entry becomes a brand-new
							// ResearchInfo and never merges into an earlier one.
							var x8 = Read((MelteLio.StrategyX.Common.Api.ResearchInfo)null, source);
							ProtoReader.EndSubItem(tok, source);
							// Whatever the reader returns is added, and for an empty sub-item that
							// is a default ResearchInfo rather than null.
							list7.Add(x8);
						}
						while (source.TryReadFieldHeader(fieldno2));
						// If the items went into the object's own list, they are already in place
						// and the assignment is skipped. Only a newly created list is stored. For
						// example, the sequence field 1, field 1, field 5, field 1 first stores a
						// new two-item list, then sends field 5 to extension data, and then
						// appends the third item to that stored list.
						researches1 = (object)researches1 == (object)obj.Researches ? null : researches1;
						if (researches1 != null) obj.Researches = researches1;
						break;
					default:
						if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.UserResearches(), source);
						source.AppendExtensionData(obj);
						break;
				}
			// With no fields at all, the result is a new UserResearches whose list is whatever its
			// constructor sets.
			if (obj == null) ProtoReader.NoteObject(obj = new MelteLio.StrategyX.Common.Api.UserResearches(), source);
			return obj;
		}
		/// <summary>
		/// Writes a research change as the nested ResearchInfo in field 1 and the action in field
		/// 2. obj must be non-null and of exactly this type.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.ResearchChangedNotification obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(MelteLio.StrategyX.Common.Api.ResearchChangedNotification)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.ResearchChangedNotification), obj.GetType());
			SubItemToken tok;
			// A null ResearchInfo omits field 1 entirely. A reader then sees only the action and
			// any extension data.
			if (obj.ResearchInfo != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				tok = ProtoWriter.StartSubItem(obj.ResearchInfo, dest);
				Write(obj.ResearchInfo, dest);
				ProtoWriter.EndSubItem(tok, dest);

			}
			// The action is always written, default value included, so a receiver can always tell
			// Add, Update and Remove apart.
			ProtoWriter.WriteFieldHeader(2, WireType.Varint, dest);
			switch (obj.ResearchAction)
			{
				case MelteLio.StrategyX.Common.Api.ResearchAction.Add: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.ResearchAction.Add, dest); break;
				case MelteLio.StrategyX.Common.Api.ResearchAction.Update: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.ResearchAction.Update, dest); break;
				case MelteLio.StrategyX.Common.Api.ResearchAction.Remove: ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.ResearchAction.Remove, dest); break;
				// An action outside the three listed members throws. By then field 1 may already
				// be in dest, so the output is incomplete after a failure.
				default: ProtoWriter.ThrowEnumException(dest, obj.ResearchAction); break;
			}
			// Unknown fields from an earlier read of this object are written last, after the known
			// fields.
			ProtoWriter.AppendExtensionData(obj, dest);
		}
	}
	
}
