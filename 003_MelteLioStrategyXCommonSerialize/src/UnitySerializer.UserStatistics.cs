/*
 * Reads and writes player statistics messages in the protobuf wire format by hand, one Read and
 * one Write overload per message type, with calls to each other's overloads for nested messages.
 * Every Read loops over field headers and creates its target lazily, so it merges into an existing
 * instance when one is passed and returns a fresh empty one when no fields arrive. Nested messages
 * and list items are bracketed by StartSubItem and EndSubItem so that each inner read stops at its
 * length prefix. Field numbers a reader does not handle are kept as extension data, and every
 * Write appends that data last so it survives a round trip.
 */
namespace MelteLio.StrategyX.Common.Serializer
{
	using global::ProtoBuf;
	using global::ProtoBuf.Meta;
	using global::MelteLio.StrategyX.Common.Api;
	using System;
	using System.Collections.Generic;

	/// <summary>
	///     An alternative implementation of the type-model specific to the
	/// API message classes.
	/// </summary>
	public sealed partial class UnitySerializer : TypeModel
	{
		/// <summary>
		/// Merges a MyUserStatistics message from the reader into obj, or into a new instance when
		/// obj is null, and always returns a non-null result even for an empty payload.
		/// </summary>
		private static MyUserStatistics Read(MyUserStatistics obj,
			ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			// ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends
			// the loop; a message that repeats a field number simply runs that case again, and the
			// later value wins for scalars.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1:
					{
						// The instance is created on the first field seen, and every case repeats
						// this guard because any field may come first; NoteObject tells the reader
						// about the new object before any of its fields are set.
						if (obj == null)
						{
							MyUserStatistics __obj =
								new MyUserStatistics();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						// Read as a base-128 varint; for example, a maximum influence of 300
						// arrives as the bytes 0xAC 0x02 after the header byte 0x08 (field 1, wire
						// type 0).
						ulong num =
							reader.ReadUInt64();
						obj.MaximumInfluence = num;
						break;
					}
					case 2:
					{
						if (obj == null)
						{
							MyUserStatistics __obj =
								new MyUserStatistics();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						// The current ResourceStats is passed in so that a second field-2 entry
						// merges into the same object rather than replacing it.
						ResourceStatisticsList @List =
							obj
								.ResourceStats;
						// StartSubItem reads the length prefix and limits the nested read to that
						// many bytes; the token must be passed to EndSubItem after the nested
						// Read, or the outer loop would resume at the wrong position.
						SubItemToken token =
							ProtoBuf
								.ProtoReader
								.StartSubItem(
									reader);
						ResourceStatisticsList read =
							Read(@List,
								reader);
						ProtoBuf
							.ProtoReader
							.EndSubItem(
								token,
								reader);
						ResourceStatisticsList value =
							read;
						// The shown nested Read overloads never return null, so this check keeps
						// the existing value only if an overload does return null.
						if (value !=
						    null)
							obj.ResourceStats =
								value;
						break;
					}
					// Field number 3 has no case here, so a field-3 entry falls to the default
					// branch and is stored as extension data.
					case 4:
					{
						if (obj == null)
						{
							MyUserStatistics __obj =
								new MyUserStatistics();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						ResourceExchangeByKindStatisticList
							@List = obj.TradeConvoyStats;
						SubItemToken token =
							ProtoBuf
								.ProtoReader
								.StartSubItem(
									reader);
						ResourceExchangeByKindStatisticList
							read =
								Read(@List,
									reader);
						ProtoBuf
							.ProtoReader
							.EndSubItem(
								token,
								reader);
						ResourceExchangeByKindStatisticList
							value = read;
						if (value !=
						    null)
							obj.TradeConvoyStats =
								value;
						break;
					}
					case 5:
					{
						if (obj == null)
						{
							MyUserStatistics __obj =
								new MyUserStatistics();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						MilitaryStatistics
							@List = obj
								.MilitaryStats;
						SubItemToken token =
							ProtoBuf
								.ProtoReader
								.StartSubItem(
									reader);
						MilitaryStatistics
							read =
								Read(@List,
									reader);
						ProtoBuf
							.ProtoReader
							.EndSubItem(
								token,
								reader);
						MilitaryStatistics
							value = read;
						if (value !=
						    null)
							obj.MilitaryStats =
								value;
						break;
					}
					case 6:
					{
						if (obj == null)
						{
							MyUserStatistics __obj =
								new MyUserStatistics();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						AttackStatistics
							@List = obj
								.AttackStats;
						SubItemToken token =
							ProtoBuf
								.ProtoReader
								.StartSubItem(
									reader);
						AttackStatistics
							read =
								Read(@List,
									reader);
						ProtoBuf
							.ProtoReader
							.EndSubItem(
								token,
								reader);
						AttackStatistics
							value = read;
						if (value !=
						    null)
							obj.AttackStats =
								value;
						break;
					}
					case 7:
					{
						if (obj == null)
						{
							MyUserStatistics __obj =
								new MyUserStatistics();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						DefenseStatistics
							@List = obj
								.DefenseStats;
						SubItemToken token =
							ProtoBuf
								.ProtoReader
								.StartSubItem(
									reader);
						DefenseStatistics
							read =
								Read(@List,
									reader);
						ProtoBuf
							.ProtoReader
							.EndSubItem(
								token,
								reader);
						DefenseStatistics
							value = read;
						if (value !=
						    null)
							obj.DefenseStats =
								value;
						break;
					}
					case 8:
					{
						if (obj == null)
						{
							MyUserStatistics __obj =
								new MyUserStatistics();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						// Fields 8 and 9 both hold EspionageStatistics and go through the same
						// Read overload; only the field number decides which property receives the
						// result.
						EspionageStatistics
							@List = obj
								.AttackEspionageStats;
						SubItemToken token =
							ProtoBuf
								.ProtoReader
								.StartSubItem(
									reader);
						EspionageStatistics
							read =
								Read(@List,
									reader);
						ProtoBuf
							.ProtoReader
							.EndSubItem(
								token,
								reader);
						EspionageStatistics
							value = read;
						if (value !=
						    null)
							obj.AttackEspionageStats =
								value;
						break;
					}
					case 9:
					{
						if (obj == null)
						{
							MyUserStatistics __obj =
								new MyUserStatistics();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						EspionageStatistics
							@List = obj
								.DefenseEspionageStats;
						SubItemToken token =
							ProtoBuf
								.ProtoReader
								.StartSubItem(
									reader);
						EspionageStatistics
							read =
								Read(@List,
									reader);
						ProtoBuf
							.ProtoReader
							.EndSubItem(
								token,
								reader);
						EspionageStatistics
							value = read;
						if (value !=
						    null)
							obj.DefenseEspionageStats =
								value;
						break;
					}
					case 10:
					{
						if (obj == null)
						{
							MyUserStatistics __obj =
								new MyUserStatistics();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						ReinforcementsStatistics
							@List = obj
								.ReinforcementsStats;
						SubItemToken token =
							ProtoBuf
								.ProtoReader
								.StartSubItem(
									reader);
						ReinforcementsStatistics
							read =
								Read(@List,
									reader);
						ProtoBuf
							.ProtoReader
							.EndSubItem(
								token,
								reader);
						ReinforcementsStatistics
							value = read;
						if (value !=
						    null)
							obj.ReinforcementsStats =
								value;
						break;
					}
					case 11:
					{
						if (obj == null)
						{
							MyUserStatistics __obj =
								new MyUserStatistics();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						TroopByKindStatisticsList
							@List = obj
								.TroopsByKindStats;
						SubItemToken token =
							ProtoBuf
								.ProtoReader
								.StartSubItem(
									reader);
						TroopByKindStatisticsList
							read =
								Read(@List,
									reader);
						ProtoBuf
							.ProtoReader
							.EndSubItem(
								token,
								reader);
						TroopByKindStatisticsList
							value = read;
						if (value !=
						    null)
							obj.TroopsByKindStats =
								value;
						break;
					}
					// Any field number without a case, such as 3 or anything above 11, is copied
					// raw into the object's extension store; the cast throws InvalidCastException
					// if the type does not implement IExtensible.
					default:
					{
						if (obj == null)
						{
							MyUserStatistics __obj =
								new MyUserStatistics();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						reader
							.AppendExtensionData(
								(IExtensible
									) obj);
						break;
					}
				}

			// Reached with obj still null only when the message had no fields at all, as in a
			// zero-length sub-item, so callers still get an empty instance and never null.
			if (obj == null)
			{
				MyUserStatistics __obj = new MyUserStatistics();
				ProtoBuf.ProtoReader.NoteObject(__obj, reader);
				obj = __obj;
			}

			return obj;
		}

		/// <summary>
		/// Writes all five counters of a ReinforcementsStatistics as varints in ascending field
		/// order, followed by any stored extension data.
		/// </summary>
		private static void Write(ReinforcementsStatistics obj, ProtoWriter writer)
		{
			// Only the exact type is accepted; a subclass makes ThrowUnexpectedSubtype throw
			// instead of being written with fields this method does not know.
			if (obj.GetType() != typeof (ReinforcementsStatistics))
				TypeModel.ThrowUnexpectedSubtype(
					typeof (ReinforcementsStatistics),
					obj.GetType());
			{
				// Every counter is written even when it is zero, so the output always holds five
				// fields; for example, BattlesParticipatedIn of 7 becomes the header byte 0x08 and
				// then the byte 0x07.
				int num = obj.BattlesParticipatedIn;
				ProtoWriter.WriteFieldHeader(1,
					ProtoBuf.WireType.Variant, writer);
				// WriteInt32 uses plain varint encoding rather than zigzag, so under the protobuf
				// standard a negative value takes ten bytes.
				ProtoWriter.WriteInt32(num, writer);
			}
			{
				int num = obj.BattlesWon;
				ProtoWriter.WriteFieldHeader(2,
					ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			{
				int num = obj.BattlesLost;
				ProtoWriter.WriteFieldHeader(3,
					ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			{
				ulong num = obj.TroopsLost;
				ProtoWriter.WriteFieldHeader(4,
					ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteUInt64(num, writer);
			}
			{
				ulong num = obj.TroopsKilledByReinforcement;
				ProtoWriter.WriteFieldHeader(5,
					ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteUInt64(num, writer);
			}
			// Extension data is appended after the known fields, so unknown fields collected by
			// the matching Read are written back unchanged.
			ProtoWriter.AppendExtensionData(
				(IExtensible) obj, writer);
		}

		/// <summary>
		/// Mirrors the ReinforcementsStatistics writer: fields 1 to 3 are read as Int32 and 4 and 5
		/// as UInt64, and the wire types must match those the writer uses.
		/// </summary>
		private static ReinforcementsStatistics Read(
			ReinforcementsStatistics obj, ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1:
					{
						if (obj == null)
						{
							ReinforcementsStatistics
								__obj =
									new ReinforcementsStatistics
										();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						int num =
							reader.ReadInt32();
						obj.BattlesParticipatedIn =
							num;
						break;
					}
					case 2:
					{
						if (obj == null)
						{
							ReinforcementsStatistics
								__obj =
									new ReinforcementsStatistics
										();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						int num =
							reader.ReadInt32();
						obj.BattlesWon = num;
						break;
					}
					case 3:
					{
						if (obj == null)
						{
							ReinforcementsStatistics
								__obj =
									new ReinforcementsStatistics
										();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						int num =
							reader.ReadInt32();
						obj.BattlesLost = num;
						break;
					}
					case 4:
					{
						if (obj == null)
						{
							ReinforcementsStatistics
								__obj =
									new ReinforcementsStatistics
										();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						ulong num =
							reader.ReadUInt64();
						obj.TroopsLost = num;
						break;
					}
					case 5:
					{
						if (obj == null)
						{
							ReinforcementsStatistics
								__obj =
									new ReinforcementsStatistics
										();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						ulong num =
							reader.ReadUInt64();
						obj.TroopsKilledByReinforcement =
							num;
						break;
					}
					default:
					{
						if (obj == null)
						{
							ReinforcementsStatistics
								__obj =
									new ReinforcementsStatistics
										();
							ProtoBuf.ProtoReader.NoteObject(__obj,
								reader);
							obj = __obj;
						}

						reader
							.AppendExtensionData(
								(IExtensible
									) obj);
						break;
					}
				}

			if (obj == null)
			{
				ReinforcementsStatistics __obj =
					new ReinforcementsStatistics();
				ProtoBuf.ProtoReader.NoteObject(__obj, reader);
				obj = __obj;
			}

			return obj;
		}

		/// <summary>
		/// Writes each list element as its own length-delimited field-1 entry, then the two totals,
		/// then the extension data.
		/// </summary>
		private static void Write (ResourceExchangeByKindStatisticList obj,
			ProtoWriter writer)
		{
			if (obj.GetType () !=
			    typeof (ResourceExchangeByKindStatisticList))
				TypeModel.
					ThrowUnexpectedSubtype (
						typeof (ResourceExchangeByKindStatisticList
							),
						obj.GetType ());
			List<ResourceExchangeByKindStatistics>
				@List = obj.List;
			// A null list writes no field-1 entries at all, and the reader then leaves List unset;
			// an empty list gives the same bytes.
			if (@List != null)
				foreach (ResourceExchangeByKindStatistics
					 NestedObject
					 in
					 (List<ResourceExchangeByKindStatistics
					 >) @List)
				{
					// Elements are not packed: each one carries its own field-1 header with wire
					// type 2 (header byte 0x0A), so a three-element list gives three entries in
					// list order.
					ProtoWriter.
						WriteFieldHeader (
							1,
							ProtoBuf.WireType.
								String,
							writer);
					// StartSubItem reserves room for the length prefix, which EndSubItem fills in
					// once the nested Write has produced the element's bytes.
					SubItemToken SubItemToken =
						ProtoWriter.
							StartSubItem (
								NestedObject,
								writer);
					Write (NestedObject,
						writer);
					ProtoWriter.
						EndSubItem (
							SubItemToken,
							writer);
				}
			{
				// Both totals are always written; for example, TotalSent of 300 becomes the header
				// byte 0x10 and then the bytes 0xAC 0x02.
				ulong num = obj.TotalSent;
				ProtoWriter.
					WriteFieldHeader (2,
						ProtoBuf.WireType.
							Variant,
						writer);
				ProtoWriter.
					WriteUInt64 (num,
						writer);
			}
			{
				ulong num = obj.TotalReceived;
				ProtoWriter.
					WriteFieldHeader (3,
						ProtoBuf.WireType.
							Variant,
						writer);
				ProtoWriter.
					WriteUInt64 (num,
						writer);
			}
			ProtoWriter.
				AppendExtensionData (
					(IExtensible) obj,
					writer);
		}

		/// <summary>
		/// Reads the repeated field 1 into the List property, reusing an existing list, and reads
		/// the two totals as UInt64 varints.
		/// </summary>
		private static ResourceExchangeByKindStatisticList
			Read (ResourceExchangeByKindStatisticList obj,
				ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader ())
			       > 0)
				switch (fieldNumber)
				{
					case 1:
						if (obj == null)
						{
							ResourceExchangeByKindStatisticList
								__obj =
									new
										ResourceExchangeByKindStatisticList
											();
							ProtoBuf
								.ProtoReader
								.NoteObject
								(__obj,
									reader);
							obj = __obj;
						}

						// @return starts as the list already attached to obj; comparing it with
						// @List later shows whether a new list has to be attached.
						List<ResourceExchangeByKindStatistics
							>
							@List =
								obj.
									List,
							@return =
								@List;
						int num1;
						// A new list is created only when obj has none, so items from a second,
						// separate run of field-1 entries are appended to the list built by the
						// first.
						if (@List == null)
							@List =
								new
									List
										<
											ResourceExchangeByKindStatistics
											>
										();
						// The current field number is kept so that the loop below can take
						// consecutive entries with the same number in one pass.
						num1 = reader.FieldNumber;
						// Each turn reads one length-delimited element; TryReadFieldHeader
						// consumes the next header only when it matches the kept field number,
						// otherwise it leaves the header for the outer loop.
						do
						{
							List
								<
									ResourceExchangeByKindStatistics
								>
								num =
									@List;
							SubItemToken
								SubItemToken =
									ProtoBuf
										.
										ProtoReader
										.
										StartSubItem
										(
											reader);
							// Each element is read with a null target, so every entry produces its
							// own new instance instead of merging into the previous one.
							ResourceExchangeByKindStatistics
								ResourceExchangeByKindStatistics
									=
									Read
										((ResourceExchangeByKindStatistics
											) null,
											reader);
							ProtoBuf
								.
								ProtoReader
								.
								EndSubItem
								(
									SubItemToken,
									reader);
							num.Add
								(
									ResourceExchangeByKindStatistics
								);
						} while (
							reader
								.
								TryReadFieldHeader
								(
									num1));
						// If @List is the list obj already had, the items were added in place and
						// @return becomes null so nothing is reassigned; if obj.List was null,
						// @return becomes the new list and gets attached.
						@return =
							(object) @return ==
							(object) @List
								? null
								: @List;
						if (@return !=
						    null)
							obj.List =
								@return;
						break;
					// The totals are plain varints; a repeated field-2 or field-3 entry overwrites
					// the earlier value.
					case 2:
					{
						if (obj == null)
						{
							ResourceExchangeByKindStatisticList
								__obj =
									new
										ResourceExchangeByKindStatisticList
											();
							ProtoBuf
								.ProtoReader
								.NoteObject
								(__obj,
									reader);
							obj = __obj;
						}

						ulong num =
							reader
								.ReadUInt64();
						obj.TotalSent =
							num;
						break;
					}
					case 3:
					{
						if (obj == null)
						{
							ResourceExchangeByKindStatisticList
								__obj =
									new
										ResourceExchangeByKindStatisticList
											();
							ProtoBuf
								.ProtoReader
								.NoteObject
								(__obj,
									reader);
							obj = __obj;
						}

						ulong num =
							reader
								.ReadUInt64();
						obj.TotalReceived =
							num;
						break;
					}
					// Unknown field numbers are kept as extension data so that the writer above
					// can emit them again.
					default:
					{
						if (obj == null)
						{
							ResourceExchangeByKindStatisticList
								__obj =
									new
										ResourceExchangeByKindStatisticList
											();
							ProtoBuf
								.ProtoReader
								.NoteObject
								(__obj,
									reader);
							obj = __obj;
						}

						reader
							.
							AppendExtensionData
							(
								(IExtensible
									) obj);
						break;
					}
				}

			// An empty payload still yields a new instance, with List left unset and both totals
			// at their defaults.
			if (obj == null)
			{
				ResourceExchangeByKindStatisticList __obj =
					new ResourceExchangeByKindStatisticList
						();
				ProtoBuf.ProtoReader.NoteObject(__obj, reader);
				obj = __obj;
			}

			return obj;
		}

		/// <summary>
		/// Writes each ResourceChangeStatistics element as a length-delimited field-1 entry, then
		/// the extension data; this message has no scalar fields.
		/// </summary>
		private static void Write(ResourceStatisticsList obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof (ResourceStatisticsList))
				TypeModel.ThrowUnexpectedSubtype(
					typeof (ResourceStatisticsList),
					obj.GetType());
			List<ResourceChangeStatistics> @List = obj.Statistics;
			if (@List != null)
				foreach (ResourceChangeStatistics NestedObject
				         in (List<ResourceChangeStatistics>) @List)
				{
					ProtoWriter.WriteFieldHeader(1,
						ProtoBuf.WireType.String,
						writer);
					SubItemToken SubItemToken =
						ProtoWriter.StartSubItem(NestedObject,
							writer);
					Write(NestedObject, writer);
					ProtoWriter.EndSubItem(SubItemToken,
						writer);
				}
			ProtoWriter.AppendExtensionData((IExtensible) obj,
				writer);
		}

		/// <summary>
		/// Follows the same list pattern as the trade-convoy reader but fills Statistics, the only
		/// known field, so every other number becomes extension data.
		/// </summary>
		private static ResourceStatisticsList Read(ResourceStatisticsList obj,
			ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1:
						if (obj == null)
						{
							ResourceStatisticsList
								__obj =
									new ResourceStatisticsList
										();
							ProtoBuf
								.ProtoReader
								.NoteObject
								(__obj,
									reader);
							obj = __obj;
						}

						// As in the other list readers, the existing Statistics list is reused and
						// only a newly created one is attached to obj afterwards.
						List<ResourceChangeStatistics>
							@List =
								obj.
									Statistics,
							@return =
								@List;
						int num1;
						if (@List == null)
							@List =
								new
									List
										<
											ResourceChangeStatistics
											>
										();
						num1 = reader.FieldNumber;
						do
						{
							List
								<
									ResourceChangeStatistics
								>
								num =
									@List;
							SubItemToken
								SubItemToken =
									ProtoBuf
										.
										ProtoReader
										.
										StartSubItem
										(
											reader);
							ResourceChangeStatistics
								ResourceChangeStatistics
									=
									Read
										((ResourceChangeStatistics
											) null,
											reader);
							ProtoBuf
								.
								ProtoReader
								.
								EndSubItem
								(
									SubItemToken,
									reader);
							num.Add
								(
									ResourceChangeStatistics
								);
						} while (
							reader
								.
								TryReadFieldHeader
								(
									num1));
						// The reference comparison attaches the list only when it was newly
						// created; for example, with Statistics null and two field-1 entries, a
						// new two-item list is attached.
						@return =
							(object) @return ==
							(object) @List
								? null
								: @List;
						if (@return !=
						    null)
							obj.Statistics =
								@return;
						break;
					default:
					{
						if (obj == null)
						{
							ResourceStatisticsList
								__obj =
									new
										ResourceStatisticsList
											();
							ProtoBuf
								.ProtoReader
								.NoteObject
								(__obj,
									reader);
							obj = __obj;
						}

						reader
							.
							AppendExtensionData
							(
								(IExtensible
									) obj);
						break;
					}
				}

			if (obj == null)
			{
				ResourceStatisticsList __obj =
					new ResourceStatisticsList();
				ProtoBuf.ProtoReader.NoteObject(__obj, reader);
				obj = __obj;
			}

			return obj;
		}

		/// <summary>
		/// Writes each TroopByKindStatistics element as its own length-delimited field-1 entry and
		/// then any stored extension data.
		/// </summary>
		private static void Write(TroopByKindStatisticsList obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof (TroopByKindStatisticsList))
				TypeModel.ThrowUnexpectedSubtype(
					typeof (TroopByKindStatisticsList),
					obj.GetType());
			List<TroopByKindStatistics> @List = obj.List;
			if (@List != null)
				foreach (TroopByKindStatistics NestedObject in
					 (List<TroopByKindStatistics
					 >) @List)
				{
					ProtoWriter.WriteFieldHeader(1,
						ProtoBuf.WireType.String,
						writer);
					SubItemToken SubItemToken =
						ProtoWriter.StartSubItem(NestedObject,
							writer);
					Write(NestedObject, writer);
					ProtoWriter.EndSubItem(SubItemToken,
						writer);
				}
			ProtoWriter.AppendExtensionData((IExtensible) obj,
				writer);
		}

		/// <summary>
		/// Collects consecutive field-1 entries into the List property, creating the list only if
		/// it is missing, and keeps every other field number as extension data.
		/// </summary>
		private static TroopByKindStatisticsList Read(
			TroopByKindStatisticsList obj, ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1:
						if (obj == null)
						{
							TroopByKindStatisticsList
								__obj =
									new
										TroopByKindStatisticsList
											();
							ProtoBuf
								.ProtoReader
								.NoteObject
								(__obj,
									reader);
							obj = __obj;
						}

						List<TroopByKindStatistics
							>
							@List =
								obj.
									List,
							@return =
								@List;
						int num1;
						if (@List == null)
							@List =
								new
									List
										<
											TroopByKindStatistics
											>
										();
						num1 = reader.FieldNumber;
						do
						{
							List
								<
									TroopByKindStatistics
								>
								num =
									@List;
							SubItemToken
								SubItemToken =
									ProtoBuf
										.
										ProtoReader
										.
										StartSubItem
										(
											reader);
							// A null target makes every troop entry a separate new instance before
							// it is added to the list.
							TroopByKindStatistics
								TroopByKindStatistics =
									Read
										((TroopByKindStatistics
											) null,
											reader);
							ProtoBuf
								.
								ProtoReader
								.
								EndSubItem
								(
									SubItemToken,
									reader);
							num.Add
								(
									TroopByKindStatistics
								);
						} while (
							reader
								.
								TryReadFieldHeader
								(
									num1));
						// The list is attached only when it was newly created here; an existing
						// list was filled in place and needs no reassignment.
						@return =
							(object) @return ==
							(object) @List
								? null
								: @List;
						if (@return !=
						    null)
							obj.List =
								@return;
						break;
					default:
					{
						if (obj == null)
						{
							TroopByKindStatisticsList
								__obj =
									new
										TroopByKindStatisticsList
											();
							ProtoBuf
								.ProtoReader
								.NoteObject
								(__obj,
									reader);
							obj = __obj;
						}

						reader
							.
							AppendExtensionData
							(
								(IExtensible
									) obj);
						break;
					}
				}

			if (obj == null)
			{
				TroopByKindStatisticsList __obj =
					new TroopByKindStatisticsList();
				ProtoBuf.ProtoReader.NoteObject(__obj, reader);
				obj = __obj;
			}

			return obj;
		}

		/// <summary>
		/// Writes the four nested totals as optional length-delimited fields 1 to 4, then the
		/// maximal influence as a varint, then the extension data.
		/// </summary>
		private static void Write(UserProfileStatistics obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof (UserProfileStatistics))
				TypeModel.ThrowUnexpectedSubtype(
					typeof (UserProfileStatistics),
					obj.GetType());
			{
				DefenseStatistics
					TotalDefenseStatistics =
						obj.TotalDefenseStatistics;
				// A null nested object is skipped completely, with no header, so a reader sees
				// that field as absent rather than empty.
				if (TotalDefenseStatistics != null)
				{
					ProtoWriter.WriteFieldHeader(1,
						ProtoBuf.WireType.String, writer);
					SubItemToken SubItemToken =
						ProtoWriter.StartSubItem(
							TotalDefenseStatistics, writer);
					Write(TotalDefenseStatistics,
						writer);
					ProtoWriter.EndSubItem(SubItemToken,
						writer);
				}
			}
			{
				AttackStatistics
					TotalAttackStatistics =
						obj.TotalAttackStatistics;
				if (TotalAttackStatistics != null)
				{
					ProtoWriter.WriteFieldHeader(2,
						ProtoBuf.WireType.String, writer);
					SubItemToken SubItemToken =
						ProtoWriter.StartSubItem(
							TotalAttackStatistics, writer);
					Write(TotalAttackStatistics,
						writer);
					ProtoWriter.EndSubItem(SubItemToken,
						writer);
				}
			}
			{
				MilitaryStatistics
					MilitaryStatistics =
						obj.MilitaryStatistics;
				if (MilitaryStatistics != null)
				{
					ProtoWriter.WriteFieldHeader(3,
						ProtoBuf.WireType.String, writer);
					SubItemToken SubItemToken =
						ProtoWriter.StartSubItem(
							MilitaryStatistics, writer);
					Write(MilitaryStatistics, writer);
					ProtoWriter.EndSubItem(SubItemToken,
						writer);
				}
			}
			{
				// Field 4 is length-delimited like the other nested messages; its bytes come from
				// the CompressedResourceStatistics Write overload.
				CompressedResourceStatistics
					CompressedResourceStatistics =
						obj.
							CompressedResourceStatistics;
				if (CompressedResourceStatistics != null)
				{
					ProtoWriter.WriteFieldHeader(4,
						ProtoBuf.WireType.String, writer);
					SubItemToken SubItemToken =
						ProtoWriter.StartSubItem(
							CompressedResourceStatistics,
							writer);
					Write(
						CompressedResourceStatistics,
						writer);
					ProtoWriter.EndSubItem(SubItemToken,
						writer);
				}
			}
			{
				// Field 5 is always written, even when it is zero; for example, 1000 becomes the
				// header byte 0x28 and then the bytes 0xE8 0x07.
				ulong num =
					obj.MaximalRegisteredInfluence;
				ProtoWriter.WriteFieldHeader(5,
					ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteUInt64(num, writer);
			}
			// Extension data comes last, after all known fields, as in every other writer.
			ProtoWriter.AppendExtensionData(
				(IExtensible) obj, writer);
		}
	}
}
