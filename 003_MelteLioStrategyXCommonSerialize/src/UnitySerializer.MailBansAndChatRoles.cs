/*
 * Converts the game's social message types (private mail notices, ban requests, banned and
 * favourite user lists, chat roles and chat abuse reports) to and from the protobuf wire format
 * through protobuf-net's ProtoWriter and ProtoReader. Each type has a Write/Read pair of
 * overloads. Write emits every set field with its field number and wire type, and nests a child
 * message by calling the matching Write overload between StartSubItem and EndSubItem. Read loops
 * over field headers, switches on the field number and recurses into the matching Read overload
 * for child messages, either merging into an instance passed in or creating one lazily.
 * Unrecognised fields are captured on read and appended again on write, so they are carried
 * through a read-write cycle.
 */
namespace MelteLio.StrategyX.Common.Serializer
{
	using System;
	using MelteLio.StrategyX.Common.Api;
	public sealed partial class UnitySerializer : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Writes fields 1 to 5 in field-number order. The tick count is written on every call,
		/// even when it is zero. The strings and user ids are left out when null, so a later Read
		/// makes no assignment for them and the target keeps its existing values.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.PrivateMailNotification value, ProtoBuf.ProtoWriter writer)
		{
			// Only the exact type is accepted: a derived instance throws here instead of being
			// written with just the base-class fields.
			if(((object)value).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.PrivateMailNotification))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.PrivateMailNotification), ((object)value).GetType());
			}
			{ // TimeUtcTicks
				System.Int64 tmp = value.TimeUtcTicks;
				// Field 1 is a signed varint written by WriteInt64, so small positive tick counts
				// are short on the wire while a negative value always takes ten bytes.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Varint, writer);
				ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
			}
			{ // Text
				System.String tmp = value.Text;
				// A null string is left out entirely rather than written as empty. An empty string
				// is still written, as a zero-length field 2.
				if(tmp != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(tmp, writer);
				}
			}
			{ // FromUserId
				global::MelteLio.StrategyX.Common.Api.UserId tmp = value.FromUserId;
				if(tmp != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					// The nested UserId is length-prefixed; the token returned here must be handed
					// to EndSubItem after the nested Write so the writer can close the sub-item
					// and fill in its length.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					// Overload resolution on the static type picks the UserId Write in this class,
					// which applies its own exact-type check and field layout.
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			{ // ToUserId
				global::MelteLio.StrategyX.Common.Api.UserId tmp = value.ToUserId;
				if(tmp != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			{ // FromUserName
				System.String tmp = value.FromUserName;
				if(tmp != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(tmp, writer);
				}
			}
			// Re-emits any fields this instance captured as unknown during an earlier Read, after
			// all known fields.
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}
		/// <summary>
		/// Merges into value when it is non-null, otherwise builds a new instance. The loop runs
		/// until ReadFieldHeader returns 0, which marks the end of the stream or of the enclosing
		/// sub-item. Fields may arrive in any order or repeat; a repeated scalar field overwrites
		/// the earlier value, and a repeated message field merges into it.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.PrivateMailNotification Read(global::MelteLio.StrategyX.Common.Api.PrivateMailNotification value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while((field = reader.ReadFieldHeader()) > 0)
			{
				switch(field)
				{
					case 1:
					{
						// The instance is created on the first field seen, whatever its number,
						// and NoteObject registers it with the reader as the object being built.
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.PrivateMailNotification();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// Assigned unconditionally; a zero on the wire sets TimeUtcTicks to 0
						// rather than leaving an earlier value.
						System.Int64 tmp = reader.ReadInt64();
						value.TimeUtcTicks = tmp;
						break;
					}
					case 2:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.PrivateMailNotification();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						System.String tmp = reader.ReadString();
						// Only a non-null result is assigned, so Text changes only when field 2
						// actually carried a string.
						if(tmp != null)
						{
							value.Text = tmp;
						}
						break;
					}
					case 3:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.PrivateMailNotification();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// Passing the current FromUserId lets the nested Read merge the incoming
						// fields into that object; if it is null, the nested Read creates a new
						// UserId.
						global::MelteLio.StrategyX.Common.Api.UserId tmp = value.FromUserId;
						// StartSubItem reads the length prefix and confines the nested Read to
						// those bytes; EndSubItem then moves the reader to the end of the sub-item
						// so the outer loop resumes at the next field.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						global::MelteLio.StrategyX.Common.Api.UserId newItem = Read((global::MelteLio.StrategyX.Common.Api.UserId)tmp, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						// The nested Read never returns null, so this assigns either the merged
						// existing object or the fresh one.
						if(newItem != null)
						{
							value.FromUserId = newItem;
						}
						break;
					}
					case 4:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.PrivateMailNotification();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// Same merge pattern as field 3, applied to the recipient id.
						global::MelteLio.StrategyX.Common.Api.UserId tmp = value.ToUserId;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						global::MelteLio.StrategyX.Common.Api.UserId newItem = Read((global::MelteLio.StrategyX.Common.Api.UserId)tmp, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if(newItem != null)
						{
							value.ToUserId = newItem;
						}
						break;
					}
					case 5:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.PrivateMailNotification();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// Same rule as Text: only a non-null string replaces FromUserName.
						System.String tmp = reader.ReadString();
						if(tmp != null)
						{
							value.FromUserName = tmp;
						}
						break;
					}
					default:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.PrivateMailNotification();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// Any other field number, for example a field 6, is stored on the object
						// instead of being discarded, and Write later appends it again unchanged.
						reader.AppendExtensionData(value);
						break;
					}
				}
			}
			// A message with no fields at all still yields a non-null instance, so callers of Read
			// never receive null.
			if(value == null)
			{
				value = new global::MelteLio.StrategyX.Common.Api.PrivateMailNotification();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
			}
		/// <summary>
		/// Field 1 is the nested UserId of the user to ban and field 2 the comment; both are
		/// optional and skipped when null.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.BanUserRequest value, ProtoBuf.ProtoWriter writer)
		{
			if(((object)value).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.BanUserRequest))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.BanUserRequest), ((object)value).GetType());
			}
			{ // User
				global::MelteLio.StrategyX.Common.Api.UserId tmp = value.User;
				if(tmp != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			{ // Comment
				System.String tmp = value.Comment;
				if(tmp != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(tmp, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}
		/// <summary>
		/// Same merge-or-create loop as the mail notice; an empty message produces a BanUserRequest
		/// with both properties left as they were on the new instance.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.BanUserRequest Read(global::MelteLio.StrategyX.Common.Api.BanUserRequest value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while((field = reader.ReadFieldHeader()) > 0)
			{
				switch(field)
				{
					case 1:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.BanUserRequest();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// The existing User, if any, is passed down so repeated field-1
						// occurrences merge into one UserId rather than replacing it.
						global::MelteLio.StrategyX.Common.Api.UserId tmp = value.User;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						global::MelteLio.StrategyX.Common.Api.UserId newItem = Read((global::MelteLio.StrategyX.Common.Api.UserId)tmp, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if(newItem != null)
						{
							value.User = newItem;
						}
						break;
					}
					case 2:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.BanUserRequest();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// Comment is replaced only when a string was read; two field-2 entries
						// leave the later string in place.
						System.String tmp = reader.ReadString();
						if(tmp != null)
						{
							value.Comment = tmp;
						}
						break;
					}
					default:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.BanUserRequest();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						reader.AppendExtensionData(value);
						break;
					}
				}
			}
			if(value == null)
			{
				value = new global::MelteLio.StrategyX.Common.Api.BanUserRequest();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
			}
		/// <summary>
		/// Same layout as the ban request, except that field 1 nests a UserInfoCropped instead of a
		/// UserId.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.BannedUser value, ProtoBuf.ProtoWriter writer)
		{
			if(((object)value).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.BannedUser))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.BannedUser), ((object)value).GetType());
			}
			{ // User
				global::MelteLio.StrategyX.Common.Api.UserInfoCropped tmp = value.User;
				if(tmp != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			{ // Comment
				System.String tmp = value.Comment;
				if(tmp != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(tmp, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}
		/// <summary>
		/// Reads a banned entry; a missing field 1 leaves User unset and a missing field 2 leaves
		/// Comment unset.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.BannedUser Read(global::MelteLio.StrategyX.Common.Api.BannedUser value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while((field = reader.ReadFieldHeader()) > 0)
			{
				switch(field)
				{
					case 1:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.BannedUser();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// Merges into the current User object when one exists, creating a
						// UserInfoCropped only when it is null.
						global::MelteLio.StrategyX.Common.Api.UserInfoCropped tmp = value.User;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						global::MelteLio.StrategyX.Common.Api.UserInfoCropped newItem = Read((global::MelteLio.StrategyX.Common.Api.UserInfoCropped)tmp, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if(newItem != null)
						{
							value.User = newItem;
						}
						break;
					}
					case 2:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.BannedUser();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						System.String tmp = reader.ReadString();
						if(tmp != null)
						{
							value.Comment = tmp;
						}
						break;
					}
					default:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.BannedUser();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						reader.AppendExtensionData(value);
						break;
					}
				}
			}
			if(value == null)
			{
				value = new global::MelteLio.StrategyX.Common.Api.BannedUser();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
			}
		/// <summary>
		/// The list is written as repeated field-1 records, one length-prefixed BannedUser per
		/// element in list order. Three users produce three records. A null list and an empty list
		/// both write nothing and cannot be told apart on the wire.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.BannedUsersList value, ProtoBuf.ProtoWriter writer)
		{
			if(((object)value).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.BannedUsersList))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.BannedUsersList), ((object)value).GetType());
			}
			{ // Users
				System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BannedUser> tmp = value.Users;
				if(tmp != null)
				{
					foreach(var subItem in tmp)
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, writer);
						// Each element goes through the BannedUser Write, so its own type check
						// and field layout apply to every entry.
						Write(subItem, writer);
						ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}
		/// <summary>
		/// Reads repeated BannedUser entries into Users, appending to an existing list rather than
		/// replacing it.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.BannedUsersList Read(global::MelteLio.StrategyX.Common.Api.BannedUsersList value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while((field = reader.ReadFieldHeader()) > 0)
			{
				switch(field)
				{
					case 1:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.BannedUsersList();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// newList keeps the original reference so the code can later tell whether
						// a fresh list had to be made.
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BannedUser> oldList = value.Users;
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BannedUser> newList = oldList;
						// A new list is built only when Users was null; otherwise entries are
						// appended in place to the caller's list.
						if(oldList == null) oldList = new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BannedUser>();
						// The current field number is remembered so that TryReadFieldHeader below
						// consumes the next header only while it repeats this same field.
						int lastField = reader.FieldNumber;
						// Consecutive field-1 records are gathered in one pass. A field-1 record
						// that comes after some other field re-enters this case, finds Users
						// already set and appends to the same list.
						do
						{
							System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BannedUser> list = oldList;
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each element is read from null, so every entry is a new BannedUser
							// and never merges with one already in the list.
							global::MelteLio.StrategyX.Common.Api.BannedUser newItem = Read((global::MelteLio.StrategyX.Common.Api.BannedUser)null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list.Add(newItem);
						} while(reader.TryReadFieldHeader(lastField));
						// Example: if Users was null, oldList is the new list and newList is null,
						// the references differ and the new list is assigned. If Users already
						// existed, both references match, newList becomes null and no assignment
						// is needed because the items were added in place.
						newList = (ReferenceEquals(newList, oldList) ? null : oldList);
						if(newList != null)
						{
							value.Users = newList;
						}
						break;
					}
					default:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.BannedUsersList();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						reader.AppendExtensionData(value);
						break;
					}
				}
			}
			if(value == null)
			{
				value = new global::MelteLio.StrategyX.Common.Api.BannedUsersList();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
			}
		/// <summary>
		/// Same repeated field-1 encoding as the banned list, with UserInfoCropped elements; null
		/// and empty lists both produce no field-1 records.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.FavoriteUsersList value, ProtoBuf.ProtoWriter writer)
		{
			if(((object)value).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.FavoriteUsersList))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.FavoriteUsersList), ((object)value).GetType());
			}
			{ // Users
				System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UserInfoCropped> tmp = value.Users;
				if(tmp != null)
				{
					foreach(var subItem in tmp)
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, writer);
						Write(subItem, writer);
						ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}
		/// <summary>
		/// Reads favourite users with the same append-in-place rule as the banned list: an existing
		/// Users list is extended, and a null one is replaced by a new list.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.FavoriteUsersList Read(global::MelteLio.StrategyX.Common.Api.FavoriteUsersList value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while((field = reader.ReadFieldHeader()) > 0)
			{
				switch(field)
				{
					case 1:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.FavoriteUsersList();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UserInfoCropped> oldList = value.Users;
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UserInfoCropped> newList = oldList;
						if(oldList == null) oldList = new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UserInfoCropped>();
						// Remembers field 1 so the do-while loop below reads only the adjacent
						// repeats of it.
						int lastField = reader.FieldNumber;
						do
						{
							System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UserInfoCropped> list = oldList;
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							// Every element is read into a fresh UserInfoCropped; existing list
							// entries are never merged.
							global::MelteLio.StrategyX.Common.Api.UserInfoCropped newItem = Read((global::MelteLio.StrategyX.Common.Api.UserInfoCropped)null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list.Add(newItem);
						} while(reader.TryReadFieldHeader(lastField));
						// Assigns the list only when it was newly created here; an existing list
						// has already received its items.
						newList = (ReferenceEquals(newList, oldList) ? null : oldList);
						if(newList != null)
						{
							value.Users = newList;
						}
						break;
					}
					default:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.FavoriteUsersList();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						reader.AppendExtensionData(value);
						break;
					}
				}
			}
			if(value == null)
			{
				value = new global::MelteLio.StrategyX.Common.Api.FavoriteUsersList();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
			}
		/// <summary>
		/// Both fields are written on every call: the user id as a varint, even when 0, and the
		/// role as an Int32 varint. A role value that is not one of the five named members, for
		/// example a cast from an undefined number, throws through ThrowEnumException.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.UserChatRole value, ProtoBuf.ProtoWriter writer)
		{
			if(((object)value).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.UserChatRole))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.UserChatRole), ((object)value).GetType());
			}
			{ // UserId
				System.Int64 tmp = value.UserId;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Varint, writer);
				ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
			}
			{ // ChatRole
				global::MelteLio.StrategyX.Common.Api.ChatRoleKind tmp = value.ChatRole;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Varint, writer);
				// Each member is written as its own underlying number, so the wire value always
				// equals the enum's numeric value.
				switch(((global::MelteLio.StrategyX.Common.Api.ChatRoleKind)tmp))
				{
					case global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Member:
						ProtoBuf.ProtoWriter.WriteInt32((int)global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Member, writer);
						break;
					case global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Moderator:
						ProtoBuf.ProtoWriter.WriteInt32((int)global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Moderator, writer);
						break;
					case global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Admin:
						ProtoBuf.ProtoWriter.WriteInt32((int)global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Admin, writer);
						break;
					case global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Guest:
						ProtoBuf.ProtoWriter.WriteInt32((int)global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Guest, writer);
						break;
					case global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Kicked:
						ProtoBuf.ProtoWriter.WriteInt32((int)global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Kicked, writer);
						break;
					default:
						ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp);
						break;
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}
		/// <summary>
		/// Reads the user id and the role. The role is accepted only when its number matches one of
		/// the five named members.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.UserChatRole Read(global::MelteLio.StrategyX.Common.Api.UserChatRole value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while((field = reader.ReadFieldHeader()) > 0)
			{
				switch(field)
				{
					case 1:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.UserChatRole();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// A zero user id is assigned like any other value; there is no default to
						// skip.
						System.Int64 tmp = reader.ReadInt64();
						value.UserId = tmp;
						break;
					}
					case 2:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.UserChatRole();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						global::MelteLio.StrategyX.Common.Api.ChatRoleKind tmp;
						// The varint is read as Int32 and checked against the known members; any
						// other number goes to ThrowEnumException.
						int rawValue = reader.ReadInt32();
						switch(rawValue)
						{
							case (int)global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Member:
								tmp = global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Member;
								break;
							case (int)global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Moderator:
								tmp = global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Moderator;
								break;
							case (int)global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Admin:
								tmp = global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Admin;
								break;
							case (int)global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Guest:
								tmp = global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Guest;
								break;
							case (int)global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Kicked:
								tmp = global::MelteLio.StrategyX.Common.Api.ChatRoleKind.Kicked;
								break;
							default:
								reader.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.ChatRoleKind), rawValue);
								continue;
						}
						// Reached only when the number matched a known member.
						value.ChatRole = tmp;
						break;
					}
					default:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.UserChatRole();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						reader.AppendExtensionData(value);
						break;
					}
				}
			}
			if(value == null)
			{
				value = new global::MelteLio.StrategyX.Common.Api.UserChatRole();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
			}
		/// <summary>
		/// Field 1 holds repeated Blame entries, field 2 the nested UserInfoCropped, field 3 the
		/// raw InfoPayload bytes and field 4 a nested BoolAck. Every field is skipped when null.
		/// </summary>
		private static void Write(global::MelteLio.StrategyX.Common.Api.ChatBlame value, ProtoBuf.ProtoWriter writer)
		{
			if(((object)value).GetType() != typeof(global::MelteLio.StrategyX.Common.Api.ChatBlame))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.ChatBlame), ((object)value).GetType());
			}
			{ // Blames
				System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.Blame> tmp = value.Blames;
				if(tmp != null)
				{
					foreach(var subItem in tmp)
					{
						// As with the user lists, each Blame becomes its own length-prefixed
						// field-1 record.
						ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, writer);
						Write(subItem, writer);
						ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
			{ // UserInfo
				global::MelteLio.StrategyX.Common.Api.UserInfoCropped tmp = value.UserInfo;
				if(tmp != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			{ // InfoPayload
				System.Byte[] tmp = value.InfoPayload;
				if(tmp != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					// The bytes are written length-prefixed and unchanged. An empty array is still
					// written as a zero-length field, because only null is skipped.
					ProtoBuf.ProtoWriter.WriteBytes(tmp, writer);
				}
			}
			{ // Result
				global::MelteLio.StrategyX.Common.Api.BoolAck tmp = value.Result;
				if(tmp != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}
		/// <summary>
		/// Reads repeated Blame entries, the user info, the payload bytes and the result, merging
		/// each into the existing value when there is one.
		/// </summary>
		private static global::MelteLio.StrategyX.Common.Api.ChatBlame Read(global::MelteLio.StrategyX.Common.Api.ChatBlame value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while((field = reader.ReadFieldHeader()) > 0)
			{
				switch(field)
				{
					case 1:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.ChatBlame();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// Same append-in-place list handling as the user lists: an existing Blames
						// list is extended and a null one is replaced by a new list.
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.Blame> oldList = value.Blames;
						System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.Blame> newList = oldList;
						if(oldList == null) oldList = new System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.Blame>();
						int lastField = reader.FieldNumber;
						do
						{
							System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.Blame> list = oldList;
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each Blame is read from null, so it is a new object that never
							// merges with earlier entries.
							global::MelteLio.StrategyX.Common.Api.Blame newItem = Read((global::MelteLio.StrategyX.Common.Api.Blame)null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list.Add(newItem);
						} while(reader.TryReadFieldHeader(lastField));
						newList = (ReferenceEquals(newList, oldList) ? null : oldList);
						if(newList != null)
						{
							value.Blames = newList;
						}
						break;
					}
					case 2:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.ChatBlame();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// An existing UserInfo object is passed down so repeated field-2 records
						// merge into it.
						global::MelteLio.StrategyX.Common.Api.UserInfoCropped tmp = value.UserInfo;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						global::MelteLio.StrategyX.Common.Api.UserInfoCropped newItem = Read((global::MelteLio.StrategyX.Common.Api.UserInfoCropped)tmp, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if(newItem != null)
						{
							value.UserInfo = newItem;
						}
						break;
					}
					case 3:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.ChatBlame();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// AppendBytes joins the incoming bytes onto the current payload. If
						// InfoPayload already holds 4 bytes and the field carries 3, the result is
						// a 7-byte array. If InfoPayload is null, the result is just the 3
						// incoming bytes.
						System.Byte[] tmp = ProtoBuf.ProtoReader.AppendBytes(value.InfoPayload, reader);
						if(tmp != null)
						{
							value.InfoPayload = tmp;
						}
						break;
					}
					case 4:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.ChatBlame();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// Merges into the existing BoolAck when there is one, so repeated field-4
						// records combine into one result object.
						global::MelteLio.StrategyX.Common.Api.BoolAck tmp = value.Result;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						global::MelteLio.StrategyX.Common.Api.BoolAck newItem = Read((global::MelteLio.StrategyX.Common.Api.BoolAck)tmp, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if(newItem != null)
						{
							value.Result = newItem;
						}
						break;
					}
					default:
					{
						if(value == null)
						{
							value = new global::MelteLio.StrategyX.Common.Api.ChatBlame();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						reader.AppendExtensionData(value);
						break;
					}
				}
			}
			// Makes sure an empty ChatBlame message still returns an instance, with the lists and
			// payload left unset.
			if(value == null)
			{
				value = new global::MelteLio.StrategyX.Common.Api.ChatBlame();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
			}
	}
}
