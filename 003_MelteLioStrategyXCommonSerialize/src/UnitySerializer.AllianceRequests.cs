/*
 * Converts kingdom event descriptors and their lists, alliance admission, description, message and
 * expulsion requests, and alliance shop history between objects and protobuf-net streams. Every
 * Read loops over field headers until the reader reports the end of the current message. It
 * creates the target object only when it first needs one, sends each known field number to its own
 * branch, and keeps unknown fields as extension data. Every Write first requires the exact
 * declared type, then writes known fields in ascending field-number order and finishes with the
 * stored extension data. Nested messages and list elements go through same-named overloads inside
 * StartSubItem/EndSubItem pairs. Enums are mapped name by name to fixed integers, and any value
 * outside the table throws.
 */
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.Serializer
{ 
	public sealed partial class UnitySerializer : global::ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Fills obj from the current message, or a new instance when obj is null, and returns it;
		/// the result is never null. Field 1 is Id, 2 the nested Boost message, 3 DurationInHours
		/// and 4 StartWeekDay, both read as unsigned varints.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.KingdomEventDescriptor Read(MelteLio.StrategyX.Common.Api.KingdomEventDescriptor obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			// ReadFieldHeader yields 0 at the end of the message or of the enclosing sub-item,
			// which ends the loop; a field that appears twice is read twice and the later value
			// overwrites the earlier one.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					// The target is created only when the first field arrives, so an instance
					// supplied by the caller is filled in place; the same guard sits in every
					// branch because any field may come first.
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.KingdomEventDescriptor()), source);
					}
					{
						string value = source.ReadString();
						// The null check keeps an already-set Id from being overwritten with null.
						if (value != null)
						{
							obj.Id = value;
						}
					}
					continue;
				case 2:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.KingdomEventDescriptor()), source);
					}
					{
						// The current Boost is handed to the nested Read instead of being replaced
						// up front; StartSubItem and EndSubItem limit that read to the
						// length-prefixed bytes of field 2, so the inner loop stops at the
						// sub-message end.
						MelteLio.StrategyX.Common.Api.SimpleBoostValue value2 = obj.Boost;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						value2 = Read(value2, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						if (value2 != null)
						{
							obj.Boost = value2;
						}
					}
					continue;
				case 3:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.KingdomEventDescriptor()), source);
					}
					{
						uint value3 = source.ReadUInt32();
						// No range check is applied: a StartWeekDay of 9 or a DurationInHours of 0
						// is stored exactly as read.
						obj.DurationInHours = value3;
					}
					continue;
				case 4:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.KingdomEventDescriptor()), source);
					}
					{
						uint value4 = source.ReadUInt32();
						obj.StartWeekDay = value4;
					}
					continue;
				}
				// Any field number other than 1 to 4 lands here; its bytes are kept on obj through
				// IExtensible so they can be written back out later.
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.KingdomEventDescriptor()), source);
				}
				source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
			}
			// A message with no fields at all still produces a fresh descriptor, so callers such
			// as the list reader never add null.
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.KingdomEventDescriptor()), source);
			}
			return (MelteLio.StrategyX.Common.Api.KingdomEventDescriptor)obj;
		}

		/// <summary>
		/// Writes every descriptor as its own length-delimited field-1 entry. The type check
		/// rejects subclasses, since only this type's members would reach the stream.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.KingdomEventDescriptorsList obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(MelteLio.StrategyX.Common.Api.KingdomEventDescriptorsList))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.KingdomEventDescriptorsList), obj.GetType());
			}
			// A null list and an empty list both produce no field 1, so a reader cannot tell the
			// two apart.
			if (obj.Descriptors != null)
			{
				List<MelteLio.StrategyX.Common.Api.KingdomEventDescriptor> descriptors = obj.Descriptors;
				foreach (MelteLio.StrategyX.Common.Api.KingdomEventDescriptor eventDescriptor in descriptors)
				{
					// StartSubItem reserves the length prefix for field 1, and EndSubItem fills it
					// in once the descriptor's own Write has produced its bytes.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)eventDescriptor, dest);
					Write(eventDescriptor, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			// Extension data goes after the known fields, so unknown fields captured by an earlier
			// Read travel on unchanged.
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
		}

		private static MelteLio.StrategyX.Common.Api.KingdomEventDescriptorsList Read(MelteLio.StrategyX.Common.Api.KingdomEventDescriptorsList obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.KingdomEventDescriptorsList()), source);
					}
					// result holds the list that was on obj before reading; when that was null, a
					// new list is built here and only that new list is assigned back further down.
					List<MelteLio.StrategyX.Common.Api.KingdomEventDescriptor> descriptors = obj.Descriptors;
					List<MelteLio.StrategyX.Common.Api.KingdomEventDescriptor> result = descriptors;
					if (descriptors == null)
					{
						List<MelteLio.StrategyX.Common.Api.KingdomEventDescriptor> list = new List<MelteLio.StrategyX.Common.Api.KingdomEventDescriptor>();
						descriptors = list;
					}
					// TryReadFieldHeader consumes the next header only when it carries this same
					// field number. A run of three consecutive elements is therefore read in one
					// pass. A field-1 entry arriving after some other field re-enters case 1 and
					// appends to the list now held by obj.
					int fieldNumber2 = source.FieldNumber;
					do
					{
						List<MelteLio.StrategyX.Common.Api.KingdomEventDescriptor> source2 = descriptors;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each element starts from a typed null, so the element reader always
						// builds a fresh descriptor and the list never receives null.
						MelteLio.StrategyX.Common.Api.KingdomEventDescriptor item = Read((MelteLio.StrategyX.Common.Api.KingdomEventDescriptor)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						source2.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber2));
					// Trace: when Descriptors was null, result is null and differs from the new
					// list, so the new list is assigned; when a list already existed, items were
					// appended in place, result equals descriptors, becomes null, and no
					// assignment happens.
					result = ((result != descriptors) ? descriptors : null);
					if (result != null)
					{
						obj.Descriptors = result;
					}
					continue;
				}
				}
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.KingdomEventDescriptorsList()), source);
				}
				source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
			}
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.KingdomEventDescriptorsList()), source);
			}
			return (MelteLio.StrategyX.Common.Api.KingdomEventDescriptorsList)obj;
		}

		/// <summary>
		/// Field 1 is always written, even for CLOSED, which goes out as 0 instead of being
		/// omitted.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.ChangeAdmissionTypeRequest obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(MelteLio.StrategyX.Common.Api.ChangeAdmissionTypeRequest))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.ChangeAdmissionTypeRequest), obj.GetType());
			}
			MelteLio.StrategyX.Common.Api.AllianceAdmissionType allianceType = obj.AllianceType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			// CLOSED writes 0 and OPENED writes 1; any other value, such as an integer cast to the
			// enum that is not named here, reaches ThrowEnumException and the write fails.
			switch (allianceType)
			{
			case MelteLio.StrategyX.Common.Api.AllianceAdmissionType.CLOSED:
				global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case MelteLio.StrategyX.Common.Api.AllianceAdmissionType.OPENED:
				global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, allianceType);
				break;
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
		}

		private static MelteLio.StrategyX.Common.Api.ChangeAdmissionTypeRequest Read(MelteLio.StrategyX.Common.Api.ChangeAdmissionTypeRequest obj, global::ProtoBuf.ProtoReader source)
		{
			// result lives outside the loop and is copied to AllianceType only after a wire value
			// has been mapped, so a message without field 1 leaves the property as constructed.
			MelteLio.StrategyX.Common.Api.AllianceAdmissionType result = default(MelteLio.StrategyX.Common.Api.AllianceAdmissionType);
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.ChangeAdmissionTypeRequest()), source);
					}
					int value = source.ReadInt32();
					// Inverse of the write table: 0 gives CLOSED and 1 gives OPENED; a value such
					// as 2 makes ThrowEnumException throw before anything is assigned.
					switch (value)
					{
					case 0:
						result = MelteLio.StrategyX.Common.Api.AllianceAdmissionType.CLOSED;
						break;
					case 1:
						result = MelteLio.StrategyX.Common.Api.AllianceAdmissionType.OPENED;
						break;
					default:
						source.ThrowEnumException(typeof(MelteLio.StrategyX.Common.Api.AllianceAdmissionType), value);
						break;
					}
					obj.AllianceType = result;
					continue;
				}
				}
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.ChangeAdmissionTypeRequest()), source);
				}
				source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
			}
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.ChangeAdmissionTypeRequest()), source);
			}
			return (MelteLio.StrategyX.Common.Api.ChangeAdmissionTypeRequest)obj;
		}

		private static void Write(MelteLio.StrategyX.Common.Api.ChangeDescriptionRequest obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(MelteLio.StrategyX.Common.Api.ChangeDescriptionRequest))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.ChangeDescriptionRequest), obj.GetType());
			}
			// Text goes into field 1 only when non-null, while an empty string is still written as
			// a zero-length field.
			string text = obj.Text;
			if (text != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(text, dest);
			}
			MelteLio.StrategyX.Common.Api.LanguageKind languageKind = obj.LanguageKind;
			// LanguageKind is always written, even for EN, which maps to 0.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			// The wire number comes from this name table, not from the enum's own numeric values:
			// FR writes 3, BR writes 15 and VN writes 17, while any unlisted value throws.
			switch (languageKind)
			{
			case MelteLio.StrategyX.Common.Api.LanguageKind.EN:
				global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.RU:
				global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.DE:
				global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.FR:
				global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.CN:
				global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.IT:
				global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.ES:
				global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.ZH:
				global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.TR:
				global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.ID:
				global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.UK:
				global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.PL:
				global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.SV:
				global::ProtoBuf.ProtoWriter.WriteInt32(12, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.RO:
				global::ProtoBuf.ProtoWriter.WriteInt32(13, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.PT:
				global::ProtoBuf.ProtoWriter.WriteInt32(14, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.BR:
				global::ProtoBuf.ProtoWriter.WriteInt32(15, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.TH:
				global::ProtoBuf.ProtoWriter.WriteInt32(16, dest);
				break;
			case MelteLio.StrategyX.Common.Api.LanguageKind.VN:
				global::ProtoBuf.ProtoWriter.WriteInt32(17, dest);
				break;
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, languageKind);
				break;
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
		}

		private static MelteLio.StrategyX.Common.Api.ChangeDescriptionRequest Read(MelteLio.StrategyX.Common.Api.ChangeDescriptionRequest obj, global::ProtoBuf.ProtoReader source)
		{
			// Starts at the enum default, but is assigned to obj only after field 2 has been read
			// and mapped, so without field 2 LanguageKind keeps its constructed value.
			MelteLio.StrategyX.Common.Api.LanguageKind result = default(MelteLio.StrategyX.Common.Api.LanguageKind);
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.ChangeDescriptionRequest()), source);
					}
					string value = source.ReadString();
					if (value != null)
					{
						obj.Text = value;
					}
					continue;
				}
				case 2:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.ChangeDescriptionRequest()), source);
					}
					int value2 = source.ReadInt32();
					// Mirrors the write table: 3 gives FR, 7 gives ZH and 17 gives VN; 18 or a
					// negative number throws, and the property keeps its previous value.
					switch (value2)
					{
					case 0:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.EN;
						break;
					case 1:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.RU;
						break;
					case 2:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.DE;
						break;
					case 3:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.FR;
						break;
					case 4:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.CN;
						break;
					case 5:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.IT;
						break;
					case 6:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.ES;
						break;
					case 7:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.ZH;
						break;
					case 8:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.TR;
						break;
					case 9:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.ID;
						break;
					case 10:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.UK;
						break;
					case 11:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.PL;
						break;
					case 12:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.SV;
						break;
					case 13:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.RO;
						break;
					case 14:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.PT;
						break;
					case 15:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.BR;
						break;
					case 16:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.TH;
						break;
					case 17:
						result = MelteLio.StrategyX.Common.Api.LanguageKind.VN;
						break;
					default:
						source.ThrowEnumException(typeof(MelteLio.StrategyX.Common.Api.LanguageKind), value2);
						break;
					}
					obj.LanguageKind = result;
					continue;
				}
				}
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.ChangeDescriptionRequest()), source);
				}
				source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
			}
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.ChangeDescriptionRequest()), source);
			}
			return (MelteLio.StrategyX.Common.Api.ChangeDescriptionRequest)obj;
		}

		private static void Write(MelteLio.StrategyX.Common.Api.MessageToAllianceRequest obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(MelteLio.StrategyX.Common.Api.MessageToAllianceRequest))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.MessageToAllianceRequest), obj.GetType());
			}
			// Subject goes into field 1 and Body into field 2, each omitted only when null, so an
			// empty Subject still reaches the stream.
			string subject = obj.Subject;
			if (subject != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(subject, dest);
			}
			string text = obj.Body;
			if (text != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(text, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
		}

		private static MelteLio.StrategyX.Common.Api.MessageToAllianceRequest Read(MelteLio.StrategyX.Common.Api.MessageToAllianceRequest obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.MessageToAllianceRequest()), source);
					}
					// A missing field 1 or 2 leaves Subject or Body as constructed, because only a
					// non-null read value is assigned.
					string value = source.ReadString();
					if (value != null)
					{
						obj.Subject = value;
					}
					continue;
				}
				case 2:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.MessageToAllianceRequest()), source);
					}
					string value2 = source.ReadString();
					if (value2 != null)
					{
						obj.Body = value2;
					}
					continue;
				}
				}
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.MessageToAllianceRequest()), source);
				}
				source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
			}
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.MessageToAllianceRequest()), source);
			}
			return (MelteLio.StrategyX.Common.Api.MessageToAllianceRequest)obj;
		}

		private static void Write(MelteLio.StrategyX.Common.Api.ExpelMemberRequest obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(MelteLio.StrategyX.Common.Api.ExpelMemberRequest))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.ExpelMemberRequest), obj.GetType());
			}
			// MemberId is written as a nested message in field 1 through the UserId overload of
			// Write; a null MemberId omits the field entirely.
			MelteLio.StrategyX.Common.Api.UserId memberId = obj.MemberId;
			if (memberId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)memberId, dest);
				Write(memberId, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			string optionalMessage = obj.OptionalMessage;
			// Unlike the other strings in this class, an empty OptionalMessage is skipped too, so
			// "" and null both send no field 2 and read back as whatever value the object is
			// constructed with.
			if (optionalMessage != null && optionalMessage != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(optionalMessage, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
		}

		private static MelteLio.StrategyX.Common.Api.ExpelMemberRequest Read(MelteLio.StrategyX.Common.Api.ExpelMemberRequest obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.ExpelMemberRequest()), source);
					}
					// The existing MemberId is passed into the UserId reader, bounded by the
					// sub-item, and is assigned back only when the nested read returns non-null.
					MelteLio.StrategyX.Common.Api.UserId value = obj.MemberId;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					value = Read(value, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (value != null)
					{
						obj.MemberId = value;
					}
					continue;
				}
				case 2:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.ExpelMemberRequest()), source);
					}
					// A repeated field 2 replaces the earlier message; strings are not
					// concatenated.
					string value2 = source.ReadString();
					if (value2 != null)
					{
						obj.OptionalMessage = value2;
					}
					continue;
				}
				}
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.ExpelMemberRequest()), source);
				}
				source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
			}
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.ExpelMemberRequest()), source);
			}
			return (MelteLio.StrategyX.Common.Api.ExpelMemberRequest)obj;
		}

		private static void Write(MelteLio.StrategyX.Common.Api.AllianceShopHistory obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(MelteLio.StrategyX.Common.Api.AllianceShopHistory))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.AllianceShopHistory), obj.GetType());
			}
			// Same layout as the descriptor list: one length-delimited field-1 entry per event,
			// and nothing at all for a null or empty Events list.
			if (obj.Events != null)
			{
				List<MelteLio.StrategyX.Common.Api.AllianceShopEvent> events = obj.Events;
				foreach (MelteLio.StrategyX.Common.Api.AllianceShopEvent allianceShopEvent in events)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)allianceShopEvent, dest);
					Write(allianceShopEvent, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
		}

		private static MelteLio.StrategyX.Common.Api.AllianceShopHistory Read(MelteLio.StrategyX.Common.Api.AllianceShopHistory obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.AllianceShopHistory()), source);
					}
					// result keeps the Events list present before reading, so a new list is
					// assigned to obj only when none existed; otherwise elements are appended to
					// the existing list.
					List<MelteLio.StrategyX.Common.Api.AllianceShopEvent> events = obj.Events;
					List<MelteLio.StrategyX.Common.Api.AllianceShopEvent> result = events;
					if (events == null)
					{
						List<MelteLio.StrategyX.Common.Api.AllianceShopEvent> list = new List<MelteLio.StrategyX.Common.Api.AllianceShopEvent>();
						events = list;
					}
					// Consecutive field-1 entries are consumed in one loop through
					// TryReadFieldHeader; a later, separated field-1 entry comes back through case
					// 1 and is appended to the same list.
					int fieldNumber2 = source.FieldNumber;
					do
					{
						List<MelteLio.StrategyX.Common.Api.AllianceShopEvent> source2 = events;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each event is read from a typed null, so a fresh AllianceShopEvent is
						// built per element and ends up at the list's tail in wire order.
						MelteLio.StrategyX.Common.Api.AllianceShopEvent item = Read((MelteLio.StrategyX.Common.Api.AllianceShopEvent)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						source2.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber2));
					result = ((result != events) ? events : null);
					if (result != null)
					{
						obj.Events = result;
					}
					continue;
				}
				}
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.AllianceShopHistory()), source);
				}
				source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
			}
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new MelteLio.StrategyX.Common.Api.AllianceShopHistory()), source);
			}
			return (MelteLio.StrategyX.Common.Api.AllianceShopHistory)obj;
		}

		/// <summary>
		/// Writes ItemId, Quantity, IsAddedOrBought, User and TimeOfEventTicks as fields 1 to 5.
		/// Only ItemId and User are skipped, when null; the three value fields are always written
		/// even when they are zero or false.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.AllianceShopEvent obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(MelteLio.StrategyX.Common.Api.AllianceShopEvent))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.AllianceShopEvent), obj.GetType());
			}
			string itemId = obj.ItemId;
			if (itemId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(itemId, dest);
			}
			ulong quantity = obj.Quantity;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			// Quantity is an unsigned varint: 0 takes one byte after the header and 300 takes two.
			global::ProtoBuf.ProtoWriter.WriteUInt64(quantity, dest);
			bool isAddedOrBought = obj.IsAddedOrBought;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			// The boolean is sent as a varint of 0 or 1, so false still costs a header and one
			// byte.
			global::ProtoBuf.ProtoWriter.WriteBoolean(isAddedOrBought, dest);
			MelteLio.StrategyX.Common.Api.UserInfoCropped user = obj.User;
			if (user != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)user, dest);
				// User is nested through the UserInfoCropped overload of Write inside a
				// length-prefixed field 4.
				Write(user, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			long timeOfEventTicks = obj.TimeOfEventTicks;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			// Ticks are written as a plain signed varint without zigzag, so a non-negative value
			// stays compact while a negative one takes ten bytes.
			global::ProtoBuf.ProtoWriter.WriteInt64(timeOfEventTicks, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
		}
	}
}
