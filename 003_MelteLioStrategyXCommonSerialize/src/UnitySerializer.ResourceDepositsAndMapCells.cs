/*
 * Converts joint attack lists, mining marches, resource deposits, map cells and player city
 * locations to and from protobuf wire bytes using protobuf-net's ProtoWriter and ProtoReader. Each
 * Write emits a field header and then a value; nested objects go through a StartSubItem, a
 * recursive Write overload and an EndSubItem, so they become length-delimited sub-messages. Each
 * Read loops over field headers until the reader returns 0, creates its object only when the first
 * field arrives, and dispatches on the field number. Unknown field numbers are stored as extension
 * data and written back on the next Write, so they survive a round trip. Types nest:
 * ResourceDepositsOnMapSnapshot holds KingdomMapResourceCell, which holds
 * KingdomResourceContainer, which holds MarchMiningData, while MapCellsSnapshot holds
 * MapObjectWithLocation. Every StartSubItem must be paired with its EndSubItem on the same reader
 * or writer, in nesting order.
 */
using System;
using ProtoBuf.Meta;

#pragma warning disable RCS1138 // Add summary to documentation comment.
#pragma warning disable RCS1139 // Add summary element to documentation comment.
#pragma warning disable CS0612, CS0618
// ReSharper disable InvertIf
// ReSharper disable once CheckNamespace
namespace MelteLio.StrategyX.Common.Serializer
{
    public sealed partial class UnitySerializer : TypeModel
    {
		/// <summary>
		/// Decodes field 1 as a repeated list of JointAttackInfoSnapshot sub-messages and treats
		/// every other field number as extension data. When value is non-null, decoding merges into
		/// it rather than replacing it. The result is never null: a message with no fields still
		/// yields a new empty instance.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.JointAttacksListSnapshot Read(global::MelteLio.StrategyX.Common.Api.JointAttacksListSnapshot value, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			// ReadFieldHeader returns 0 at the end of the current stream or sub-message, and that
			// ends the loop.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				// Any field number other than 1 is unknown to this type, so its raw bytes are kept
				// instead of dropped.
				if (field != 1)
				{
					// The object is built only once a field is seen. The same check repeats in
					// every branch, because any branch can be the first one reached.
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.JointAttacksListSnapshot jointAttacksListSnapshot = new global::MelteLio.StrategyX.Common.Api.JointAttacksListSnapshot();
						// NoteObject registers the new instance with the reader before it is
						// filled, which keeps protobuf-net's object tracking consistent for this
						// message.
						global::ProtoBuf.ProtoReader.NoteObject(jointAttacksListSnapshot, reader);
						value = jointAttacksListSnapshot;
					}
					// The unread field is stored on value; Write calls AppendExtensionData and
					// emits it again, so those bytes round-trip unchanged.
					reader.AppendExtensionData(value);
				}
				else
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.JointAttacksListSnapshot jointAttacksListSnapshot2 = new global::MelteLio.StrategyX.Common.Api.JointAttacksListSnapshot();
						global::ProtoBuf.ProtoReader.NoteObject(jointAttacksListSnapshot2, reader);
						value = jointAttacksListSnapshot2;
					}
					// If List is already set, decoded items are appended to the existing list in
					// place. If List is null, a new list is built and assigned afterwards. Reading
					// into a populated object therefore adds items rather than replacing them.
					System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.JointAttackInfoSnapshot> list = value.List;
					System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.JointAttackInfoSnapshot> replacement = list;
					if (list == null)
					{
						list = new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.JointAttackInfoSnapshot>();
					}
					// The current field number is kept so the do-while can consume consecutive
					// headers that repeat it. With tag bytes 0x0A,len,…,0x0A,len,… both elements
					// are read in one pass.
					int fieldNumber = reader.FieldNumber;
					do
					{
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.JointAttackInfoSnapshot> target = list;
						// StartSubItem reads the length prefix and limits the reader to that many
						// bytes, so the nested Read stops at the element's end.
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// A null seed makes every element a fresh object rather than a merge into
						// a previous element.
						global::MelteLio.StrategyX.Common.Api.JointAttackInfoSnapshot jointAttackInfoSnapshot = Read((global::MelteLio.StrategyX.Common.Api.JointAttackInfoSnapshot)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(jointAttackInfoSnapshot);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// Replacement stays non-null only when a new list was built here; an existing
					// list was already filled in place and needs no reassignment. If field 1 shows
					// up again after other fields, the outer loop returns here and, since List is
					// now set, keeps appending.
					replacement = ((replacement == list) ? null : list);
					if (replacement != null)
					{
						value.List = replacement;
					}
				}
			}
			// Reached when the message had no fields at all, for example a zero-length
			// sub-message, so callers always get an instance.
			if (value == null)
			{
				global::MelteLio.StrategyX.Common.Api.JointAttacksListSnapshot jointAttacksListSnapshot3 = new global::MelteLio.StrategyX.Common.Api.JointAttacksListSnapshot();
				global::ProtoBuf.ProtoReader.NoteObject(jointAttacksListSnapshot3, reader);
				value = jointAttacksListSnapshot3;
			}
			return value;
		}

		/// <summary>
		/// Encodes AttachedAt as field 1 and the optional MiningChars as length-delimited field 3.
		/// The field numbers must match those that Read dispatches on, or values land in extension
		/// data.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.MarchMiningData value, global::ProtoBuf.ProtoWriter writer)
		{
			// Only the exact type is accepted; an instance of a derived type throws, because this
			// encoder knows only the base layout. Value must be non-null, since GetType is called
			// on it first.
			if (value.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.MarchMiningData))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.MarchMiningData), value.GetType());
			}
			long attachedAt = value.AttachedAt;
			// AttachedAt is written even when it is zero. For example, 1000 becomes header 0x08
			// followed by varint 0xE8 0x07, and a negative value takes the full ten varint bytes
			// of an Int64.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(attachedAt, writer);
			global::MelteLio.StrategyX.Common.Api.MarchMiningCharacteristics miningChars = value.MiningChars;
			// A null MiningChars writes nothing, so on reading the property keeps whatever the
			// target object already held.
			if (miningChars != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				// The writer fills in the sub-message length prefix at EndSubItem, after the
				// nested Write has produced its bytes.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(miningChars, writer);
				Write(miningChars, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// Extension data is appended after the known fields, so unknown fields captured by an
			// earlier Read are written out again.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Decodes field 1 into AttachedAt and field 3 into MiningChars; every other number, field
		/// 2 included, is kept as extension data. If a field repeats, the last scalar value wins.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.MarchMiningData Read(global::MelteLio.StrategyX.Common.Api.MarchMiningData value, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field == 1)
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.MarchMiningData marchMiningData = new global::MelteLio.StrategyX.Common.Api.MarchMiningData();
						global::ProtoBuf.ProtoReader.NoteObject(marchMiningData, reader);
						value = marchMiningData;
					}
					// The varint is read as a signed 64-bit value, matching WriteInt64 on the
					// encoding side.
					long attachedAt = reader.ReadInt64();
					value.AttachedAt = attachedAt;
				}
				else if (field != 3)
				{
					// Unknown numbers land here, because of the field != 3 test, and are stored
					// for re-emission rather than skipped.
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.MarchMiningData marchMiningData2 = new global::MelteLio.StrategyX.Common.Api.MarchMiningData();
						global::ProtoBuf.ProtoReader.NoteObject(marchMiningData2, reader);
						value = marchMiningData2;
					}
					reader.AppendExtensionData(value);
				}
				else
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.MarchMiningData marchMiningData3 = new global::MelteLio.StrategyX.Common.Api.MarchMiningData();
						global::ProtoBuf.ProtoReader.NoteObject(marchMiningData3, reader);
						value = marchMiningData3;
					}
					// The current MiningChars is passed as the seed, so a second field 3 merges
					// into the same object instead of discarding what the first one set.
					global::MelteLio.StrategyX.Common.Api.MarchMiningCharacteristics miningChars = value.MiningChars;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::MelteLio.StrategyX.Common.Api.MarchMiningCharacteristics marchMiningCharacteristics = Read(miningChars, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					global::MelteLio.StrategyX.Common.Api.MarchMiningCharacteristics readChars = marchMiningCharacteristics;
					// The property is only ever set to a non-null result, so a decode never clears
					// an existing MiningChars.
					if (readChars != null)
					{
						value.MiningChars = readChars;
					}
				}
			}
			// Covers an empty payload, such as the zero-length sub-message that a Write with no
			// MiningChars and zero extension data still cannot produce, since field 1 is always
			// written.
			if (value == null)
			{
				global::MelteLio.StrategyX.Common.Api.MarchMiningData marchMiningData4 = new global::MelteLio.StrategyX.Common.Api.MarchMiningData();
				global::ProtoBuf.ProtoReader.NoteObject(marchMiningData4, reader);
				value = marchMiningData4;
			}
			return value;
		}

		/// <summary>
		/// Writes StoredAtLocation (field 1), ResourceType (field 2), optional HideoutOf (field 4)
		/// and optional MiningMarchOnCell (field 5). Fields 1 and 2 are always present in the
		/// output.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer value, global::ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer), value.GetType());
			}
			ulong storedAtLocation = value.StoredAtLocation;
			// StoredAtLocation is an unsigned varint; for example 300 becomes header 0x08, then
			// 0xAC 0x02.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt64(storedAtLocation, writer);
			global::MelteLio.StrategyX.Common.Api.ResourceType resourceType = value.ResourceType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			// Each enum member is mapped to a fixed integer, so the wire value does not depend on
			// the member's numeric value. For example, Oil becomes header 0x10 followed by the
			// byte 0x03.
			switch (resourceType)
			{
			case global::MelteLio.StrategyX.Common.Api.ResourceType.None:
				global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case global::MelteLio.StrategyX.Common.Api.ResourceType.Iron:
				global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case global::MelteLio.StrategyX.Common.Api.ResourceType.Wood:
				global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			case global::MelteLio.StrategyX.Common.Api.ResourceType.Oil:
				global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			case global::MelteLio.StrategyX.Common.Api.ResourceType.Cobalt:
				global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
				break;
			case global::MelteLio.StrategyX.Common.Api.ResourceType.Mercury:
				global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
				break;
			case global::MelteLio.StrategyX.Common.Api.ResourceType.Uranium:
				global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
				break;
			default:
				// A ResourceType outside the seven listed members throws here, after field 2's
				// header has already been written.
				global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, resourceType);
				break;
			}
			global::MelteLio.StrategyX.Common.Api.MonsterIdWithLevel hideoutOf = value.HideoutOf;
			// One token variable serves both optional sub-messages, because each StartSubItem is
			// closed by its EndSubItem before the next opens.
			global::ProtoBuf.SubItemToken token;
			if (hideoutOf != null)
			{
				// Header for field 4, length-delimited: tag byte (4<<3)|2 = 0x22.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(hideoutOf, writer);
				Write(hideoutOf, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			global::MelteLio.StrategyX.Common.Api.MarchMiningData miningMarchOnCell = value.MiningMarchOnCell;
			if (miningMarchOnCell != null)
			{
				// Header for field 5, length-delimited: tag byte (5<<3)|2 = 0x2A.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(miningMarchOnCell, writer);
				Write(miningMarchOnCell, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Mirrors the Write above: fields 1, 2, 4 and 5 are decoded, and every other number,
		/// including 3, goes to extension data.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer Read(global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer value, global::ProtoBuf.ProtoReader reader)
		{
			// This local carries across loop iterations but is reassigned before every use, so
			// each field 2 stores only its own decoded member.
			global::MelteLio.StrategyX.Common.Api.ResourceType resourceType = global::MelteLio.StrategyX.Common.Api.ResourceType.None;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field == 1)
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer kingdomResourceContainer = new global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer();
						global::ProtoBuf.ProtoReader.NoteObject(kingdomResourceContainer, reader);
						value = kingdomResourceContainer;
					}
					ulong storedAtLocation = reader.ReadUInt64();
					value.StoredAtLocation = storedAtLocation;
				}
				else if (field == 2)
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer kingdomResourceContainer2 = new global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer();
						global::ProtoBuf.ProtoReader.NoteObject(kingdomResourceContainer2, reader);
						value = kingdomResourceContainer2;
					}
					// The raw integer is translated through a switch rather than cast, so only 0
					// to 6 are accepted.
					int rawValue = reader.ReadInt32();
					switch (rawValue)
					{
					case 0:
						resourceType = global::MelteLio.StrategyX.Common.Api.ResourceType.None;
						break;
					case 1:
						resourceType = global::MelteLio.StrategyX.Common.Api.ResourceType.Iron;
						break;
					case 2:
						resourceType = global::MelteLio.StrategyX.Common.Api.ResourceType.Wood;
						break;
					case 3:
						resourceType = global::MelteLio.StrategyX.Common.Api.ResourceType.Oil;
						break;
					case 4:
						resourceType = global::MelteLio.StrategyX.Common.Api.ResourceType.Cobalt;
						break;
					case 5:
						resourceType = global::MelteLio.StrategyX.Common.Api.ResourceType.Mercury;
						break;
					case 6:
						resourceType = global::MelteLio.StrategyX.Common.Api.ResourceType.Uranium;
						break;
					default:
						// An unrecognized number such as 7 throws, which aborts the whole decode
						// rather than storing an unknown enum value.
						reader.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.ResourceType), rawValue);
						break;
					}
					value.ResourceType = resourceType;
				}
				else if (field == 4)
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer kingdomResourceContainer3 = new global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer();
						global::ProtoBuf.ProtoReader.NoteObject(kingdomResourceContainer3, reader);
						value = kingdomResourceContainer3;
					}
					// HideoutOf is merged into its existing instance, if any, and assigned back
					// only when the nested Read returns non-null.
					global::MelteLio.StrategyX.Common.Api.MonsterIdWithLevel hideoutOf = value.HideoutOf;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::MelteLio.StrategyX.Common.Api.MonsterIdWithLevel monsterIdWithLevel = Read(hideoutOf, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					global::MelteLio.StrategyX.Common.Api.MonsterIdWithLevel hideoutOf2 = monsterIdWithLevel;
					if (hideoutOf2 != null)
					{
						value.HideoutOf = hideoutOf2;
					}
				}
				else if (field != 5)
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer kingdomResourceContainer4 = new global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer();
						global::ProtoBuf.ProtoReader.NoteObject(kingdomResourceContainer4, reader);
						value = kingdomResourceContainer4;
					}
					// Field 3 falls into this branch as an unknown field, because only 1, 2, 4 and
					// 5 have dedicated cases.
					reader.AppendExtensionData(value);
				}
				else
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer kingdomResourceContainer5 = new global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer();
						global::ProtoBuf.ProtoReader.NoteObject(kingdomResourceContainer5, reader);
						value = kingdomResourceContainer5;
					}
					// MiningMarchOnCell is decoded with the MarchMiningData Read above, seeded
					// with the current value so repeated field 5 data merges.
					global::MelteLio.StrategyX.Common.Api.MarchMiningData miningMarchOnCell = value.MiningMarchOnCell;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::MelteLio.StrategyX.Common.Api.MarchMiningData marchMiningData = Read(miningMarchOnCell, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					global::MelteLio.StrategyX.Common.Api.MarchMiningData marchMiningData2 = marchMiningData;
					if (marchMiningData2 != null)
					{
						value.MiningMarchOnCell = marchMiningData2;
					}
				}
			}
			// A container with no fields decodes to a new instance with default properties.
			if (value == null)
			{
				global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer kingdomResourceContainer6 = new global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer();
				global::ProtoBuf.ProtoReader.NoteObject(kingdomResourceContainer6, reader);
				value = kingdomResourceContainer6;
			}
			return value;
		}

		/// <summary>
		/// Encodes an optional KingdomLocation as field 1 and an optional KingdomResourceContainer
		/// as field 2, both as sub-messages.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell value, global::ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell), value.GetType());
			}
			// When At is null no bytes are written for it, so the decoded cell's At stays at the
			// new object's default.
			global::MelteLio.StrategyX.Common.Api.KingdomLocation at = value.At;
			global::ProtoBuf.SubItemToken token;
			if (at != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(at, writer);
				Write(at, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// The container is nested one level deeper, so its own MiningMarchOnCell ends up two
			// sub-message levels inside this cell.
			global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer resourceContainer = value.ResourceContainer;
			if (resourceContainer != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(resourceContainer, writer);
				Write(resourceContainer, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Decodes a map cell: field 1 to At, field 2 to ResourceContainer, and anything else to
		/// extension data.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell Read(global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell value, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field == 1)
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell kingdomMapResourceCell = new global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell();
						global::ProtoBuf.ProtoReader.NoteObject(kingdomMapResourceCell, reader);
						value = kingdomMapResourceCell;
					}
					// The existing At is used as the merge seed, so partial location data arriving
					// twice accumulates in one object.
					global::MelteLio.StrategyX.Common.Api.KingdomLocation at = value.At;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::MelteLio.StrategyX.Common.Api.KingdomLocation kingdomLocation = Read(at, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					global::MelteLio.StrategyX.Common.Api.KingdomLocation kingdomLocation2 = kingdomLocation;
					if (kingdomLocation2 != null)
					{
						value.At = kingdomLocation2;
					}
				}
				else if (field != 2)
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell kingdomMapResourceCell2 = new global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell();
						global::ProtoBuf.ProtoReader.NoteObject(kingdomMapResourceCell2, reader);
						value = kingdomMapResourceCell2;
					}
					// Any field other than 1 or 2 reaches this branch.
					reader.AppendExtensionData(value);
				}
				else
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell kingdomMapResourceCell3 = new global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell();
						global::ProtoBuf.ProtoReader.NoteObject(kingdomMapResourceCell3, reader);
						value = kingdomMapResourceCell3;
					}
					// The nested container is decoded by the KingdomResourceContainer Read, which
					// throws on an unknown ResourceType, so one bad cell fails the whole read.
					global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer resourceContainer = value.ResourceContainer;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer kingdomResourceContainer4 = Read(resourceContainer, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					global::MelteLio.StrategyX.Common.Api.KingdomResourceContainer kingdomResourceContainer5 = kingdomResourceContainer4;
					if (kingdomResourceContainer5 != null)
					{
						value.ResourceContainer = kingdomResourceContainer5;
					}
				}
			}
			if (value == null)
			{
				global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell kingdomMapResourceCell4 = new global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell();
				global::ProtoBuf.ProtoReader.NoteObject(kingdomMapResourceCell4, reader);
				value = kingdomMapResourceCell4;
			}
			return value;
		}

		/// <summary>
		/// Writes every cell of List as a separate field 1 sub-message, in list order, then any
		/// extension data.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.ResourceDepositsOnMapSnapshot value, global::ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.ResourceDepositsOnMapSnapshot))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.ResourceDepositsOnMapSnapshot), value.GetType());
			}
			System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell> list = value.List;
			// An empty list writes no field 1 at all, so a reader cannot tell it from a null list;
			// both decode to whatever List the new object starts with.
			if (list != null)
			{
				// Each element must be non-null, because the nested Write begins by calling
				// GetType on it.
				using (System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell>.Enumerator enumerator = list.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell kingdomMapResourceCell = enumerator.Current;
						// Elements are not packed: each one repeats the header, tag byte (1<<3)|2
						// = 0x0A, followed by its own length prefix.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(kingdomMapResourceCell, writer);
						Write(kingdomMapResourceCell, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Decodes repeated field 1 into List, appending to an existing list if one is already set.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.ResourceDepositsOnMapSnapshot Read(global::MelteLio.StrategyX.Common.Api.ResourceDepositsOnMapSnapshot value, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field != 1)
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.ResourceDepositsOnMapSnapshot resourceDepositsOnMapSnapshot = new global::MelteLio.StrategyX.Common.Api.ResourceDepositsOnMapSnapshot();
						global::ProtoBuf.ProtoReader.NoteObject(resourceDepositsOnMapSnapshot, reader);
						value = resourceDepositsOnMapSnapshot;
					}
					reader.AppendExtensionData(value);
				}
				else
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.ResourceDepositsOnMapSnapshot resourceDepositsOnMapSnapshot2 = new global::MelteLio.StrategyX.Common.Api.ResourceDepositsOnMapSnapshot();
						global::ProtoBuf.ProtoReader.NoteObject(resourceDepositsOnMapSnapshot2, reader);
						value = resourceDepositsOnMapSnapshot2;
					}
					System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell> list = value.List;
					System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell> replacement = list;
					if (list == null)
					{
						list = new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell>();
					}
					// The do-while drains one run of same-numbered headers; a later run, separated
					// by other fields, is handled by the outer loop on a later pass.
					int fieldNumber = reader.FieldNumber;
					do
					{
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell> target = list;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Each element starts from null, so cells never share state, and each is
						// added even if its sub-message was empty.
						global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell kingdomMapResourceCell = Read((global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(kingdomMapResourceCell);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// Reassigns List only when it was null on entry; otherwise the existing list
					// object already holds the new cells.
					replacement = ((replacement == list) ? null : list);
					if (replacement != null)
					{
						value.List = replacement;
					}
				}
			}
			if (value == null)
			{
				global::MelteLio.StrategyX.Common.Api.ResourceDepositsOnMapSnapshot resourceDepositsOnMapSnapshot3 = new global::MelteLio.StrategyX.Common.Api.ResourceDepositsOnMapSnapshot();
				global::ProtoBuf.ProtoReader.NoteObject(resourceDepositsOnMapSnapshot3, reader);
				value = resourceDepositsOnMapSnapshot3;
			}
			return value;
		}

		/// <summary>
		/// Encodes a map object as an optional location (field 1) and an optional KingdomCellObject
		/// (field 2).
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation value, global::ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation), value.GetType());
			}
			global::MelteLio.StrategyX.Common.Api.KingdomLocation location = value.Location;
			global::ProtoBuf.SubItemToken token;
			if (location != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(location, writer);
				Write(location, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// ObjectOnCell is written by its own Write overload; as with the location, a null
			// value leaves field 2 out entirely.
			global::MelteLio.StrategyX.Common.Api.KingdomCellObject objectOnCell = value.ObjectOnCell;
			if (objectOnCell != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(objectOnCell, writer);
				Write(objectOnCell, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Decodes field 1 into Location and field 2 into ObjectOnCell, each merged into its
		/// current value, with other fields kept as extension data.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation Read(global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation value, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field == 1)
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation mapObjectWithLocation = new global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation();
						global::ProtoBuf.ProtoReader.NoteObject(mapObjectWithLocation, reader);
						value = mapObjectWithLocation;
					}
					global::MelteLio.StrategyX.Common.Api.KingdomLocation location = value.Location;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::MelteLio.StrategyX.Common.Api.KingdomLocation kingdomLocation = Read(location, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					global::MelteLio.StrategyX.Common.Api.KingdomLocation kingdomLocation2 = kingdomLocation;
					if (kingdomLocation2 != null)
					{
						value.Location = kingdomLocation2;
					}
				}
				else if (field != 2)
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation mapObjectWithLocation2 = new global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation();
						global::ProtoBuf.ProtoReader.NoteObject(mapObjectWithLocation2, reader);
						value = mapObjectWithLocation2;
					}
					reader.AppendExtensionData(value);
				}
				else
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation mapObjectWithLocation3 = new global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation();
						global::ProtoBuf.ProtoReader.NoteObject(mapObjectWithLocation3, reader);
						value = mapObjectWithLocation3;
					}
					// The cell object is decoded inside the sub-message limit set by StartSubItem,
					// so it cannot read past its own length prefix.
					global::MelteLio.StrategyX.Common.Api.KingdomCellObject objectOnCell = value.ObjectOnCell;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::MelteLio.StrategyX.Common.Api.KingdomCellObject kingdomCellObject = Read(objectOnCell, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					global::MelteLio.StrategyX.Common.Api.KingdomCellObject kingdomCellObject2 = kingdomCellObject;
					if (kingdomCellObject2 != null)
					{
						value.ObjectOnCell = kingdomCellObject2;
					}
				}
			}
			if (value == null)
			{
				global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation mapObjectWithLocation4 = new global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation();
				global::ProtoBuf.ProtoReader.NoteObject(mapObjectWithLocation4, reader);
				value = mapObjectWithLocation4;
			}
			return value;
		}

		/// <summary>
		/// Writes each MapObjectWithLocation in List as repeated field 1, in the same
		/// element-per-header form as the deposits snapshot.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.MapCellsSnapshot value, global::ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.MapCellsSnapshot))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.MapCellsSnapshot), value.GetType());
			}
			System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation> list = value.List;
			if (list != null)
			{
				using (System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation>.Enumerator enumerator = list.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation mapObjectWithLocation = enumerator.Current;
						// Every element carries the tag 0x0A and its own length, so readers may
						// split the run across several do-while passes without loss.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(mapObjectWithLocation, writer);
						Write(mapObjectWithLocation, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Rebuilds List from repeated field 1, appending in wire order; with tags
		/// 0x0A,len,A,0x0A,len,B the list becomes [A, B].
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.MapCellsSnapshot Read(global::MelteLio.StrategyX.Common.Api.MapCellsSnapshot value, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field != 1)
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.MapCellsSnapshot mapCellsSnapshot = new global::MelteLio.StrategyX.Common.Api.MapCellsSnapshot();
						global::ProtoBuf.ProtoReader.NoteObject(mapCellsSnapshot, reader);
						value = mapCellsSnapshot;
					}
					reader.AppendExtensionData(value);
				}
				else
				{
					if (value == null)
					{
						global::MelteLio.StrategyX.Common.Api.MapCellsSnapshot mapCellsSnapshot2 = new global::MelteLio.StrategyX.Common.Api.MapCellsSnapshot();
						global::ProtoBuf.ProtoReader.NoteObject(mapCellsSnapshot2, reader);
						value = mapCellsSnapshot2;
					}
					System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation> list = value.List;
					System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation> replacement = list;
					if (list == null)
					{
						list = new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation>();
					}
					// Only headers with this same number extend the current run; the first
					// differing header is left for the outer ReadFieldHeader.
					int fieldNumber = reader.FieldNumber;
					do
					{
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation> target = list;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation mapObjectWithLocation = Read((global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(mapObjectWithLocation);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// If an existing list was reused, the property already points at it, so no
					// reassignment is made.
					replacement = ((replacement == list) ? null : list);
					if (replacement != null)
					{
						value.List = replacement;
					}
				}
			}
			if (value == null)
			{
				global::MelteLio.StrategyX.Common.Api.MapCellsSnapshot mapCellsSnapshot3 = new global::MelteLio.StrategyX.Common.Api.MapCellsSnapshot();
				global::ProtoBuf.ProtoReader.NoteObject(mapCellsSnapshot3, reader);
				value = mapCellsSnapshot3;
			}
			return value;
		}

		/// <summary>
		/// Encodes a player's UserId as field 1 and city KingdomLocation as field 2, both optional
		/// sub-messages, then extension data.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.UserCityLocation value, global::ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.UserCityLocation))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.UserCityLocation), value.GetType());
			}
			// UserId goes through its own Write overload; when null, field 1 is omitted.
			global::MelteLio.StrategyX.Common.Api.UserId userId = value.UserId;
			global::ProtoBuf.SubItemToken token;
			if (userId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(userId, writer);
				Write(userId, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// CityLocation uses the same KingdomLocation encoder as map cells and map objects, so
			// all locations share one wire layout.
			global::MelteLio.StrategyX.Common.Api.KingdomLocation cityLocation = value.CityLocation;
			if (cityLocation != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(cityLocation, writer);
				Write(cityLocation, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// Fields stored by an earlier Read of this type are written back after the known ones.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}
	}
}

#pragma warning restore CS0612, CS0618
#pragma warning restore RCS1138 // Add summary to documentation comment.
#pragma warning restore RCS1139 // Add summary element to documentation comment.
