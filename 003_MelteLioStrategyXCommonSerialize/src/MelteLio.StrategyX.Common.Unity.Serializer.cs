/*
 * Converts the game's API records to and from protobuf through paired static Write and Read
 * overloads, picked by the type of the instance argument. List records write each element as a
 * length-delimited sub-message under field 1, framed by StartSubItem and EndSubItem around the
 * element's own Write. They read it back by opening the sub-item and calling the element Read with
 * null. Every Read loops over field headers until it gets zero, creates its instance lazily,
 * registers it with NoteObject and keeps unknown fields as extension data, which Write appends
 * after the known fields. Field numbers and wire types in each Write must match the case labels in
 * its Read.
 */
namespace MelteLio.StrategyX.Common.Serializer
{
    using System;
    using System.Collections.Generic;


    using ProtoBuf;
    using ProtoBuf.Meta;


    public sealed partial class UnitySerializer : TypeModel
    {
        /// <summary>
        /// Fills or creates a snapshot from the reader. A caller may pass an existing instance to
        /// merge into, and its existing UserInfos list is appended to rather than replaced. With an
        /// empty message the loop never runs and the final block still returns a new, empty
        /// snapshot, so the result is never null.
        /// </summary>
        private static MelteLio.StrategyX.Common.Api.UserInfosListSnapshot Read(MelteLio.StrategyX.Common.Api.UserInfosListSnapshot instance, ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns zero at the end of the stream or of the enclosing
            // length-delimited sub-item, which ends the loop. A positive value is the field number
            // and is dispatched below.
            while ((num = source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        {
                            // The instance is created only once a field is seen, so a passed-in
                            // instance is kept and filled instead. NoteObject registers the new
                            // object with the reader before any child is read.
                            if (instance == null)
                            {
                                instance = new MelteLio.StrategyX.Common.Api.UserInfosListSnapshot();
                                ProtoReader.NoteObject(instance, source);
                            };

                            {
                                // __listInstance keeps the original reference so that, after
                                // reading, the code can tell whether a fresh list was made. If the
                                // instance already held a list, new elements go into it in place.
                                List<MelteLio.StrategyX.Common.Api.UserInfoCropped> __localInstance = instance.UserInfos;
                                List<MelteLio.StrategyX.Common.Api.UserInfoCropped> __listInstance = __localInstance;
                                MelteLio.StrategyX.Common.Api.UserInfoCropped __item;
                                if (__localInstance == null)
                                    __localInstance = new List<MelteLio.StrategyX.Common.Api.UserInfoCropped>();
                                // Consecutive elements of a repeated field each carry their own
                                // header with the same number. Remembering that number lets
                                // TryReadFieldHeader below consume the next header only when it
                                // matches, leaving any other header for the outer loop.
                                int _fieldNumber = source.FieldNumber;
                                do
                                {
                                    // Each element is a length-prefixed sub-message. StartSubItem
                                    // limits the reader to that element's length, so the nested
                                    // Read stops at its end, and EndSubItem closes that limit
                                    // before outer reading resumes; the pair must stay balanced.
                                    var __token = ProtoReader.StartSubItem(source);
                                    // Passing null makes the element Read create a new
                                    // UserInfoCropped for every element, so elements never share
                                    // an object.
                                    __item = Read((MelteLio.StrategyX.Common.Api.UserInfoCropped)null, source);
                                    ProtoReader.EndSubItem(__token, source);
                                    __localInstance.Add(__item);
                                }
                                while (source.TryReadFieldHeader(_fieldNumber));
                                // Example: if UserInfos was null, a new list was built, the
                                // references differ and the list is assigned. If UserInfos already
                                // held two items and three were read, the same list now holds five
                                // and no setter is called.
                                __listInstance = ReferenceEquals(__listInstance, __localInstance) ? null : __localInstance;
                                if (__listInstance != null) instance.UserInfos = __listInstance;
                                // If field 1 appears again later, after some other field, this
                                // case runs again and keeps appending to the list assigned here.
                                // Split runs of the same repeated field therefore merge into one
                                // list.
                                continue;
                            }
                        }
                    // Unknown field numbers are not dropped. AppendExtensionData copies the raw
                    // field into the instance's extension storage, and the matching Write emits it
                    // again after the known fields.
                    default:
                        if (instance == null)
                        {
                            instance = new MelteLio.StrategyX.Common.Api.UserInfosListSnapshot();
                            ProtoReader.NoteObject(instance, source);
                        };
                        source.AppendExtensionData(instance);
                        break;
                }
            // Reached when the message had no fields and no instance was passed in; callers always
            // get a non-null object back.
            if (instance == null)
            {
                instance = new MelteLio.StrategyX.Common.Api.UserInfosListSnapshot();
                ProtoReader.NoteObject(instance, source);
            };
            return instance;
        }

        /// <summary>
        /// Emits each ban entry as repeated field 1 holding a length-delimited sub-message. A null
        /// Banned list and an empty one produce the same bytes, so a reader cannot tell them apart.
        /// </summary>
        private static void Write(MelteLio.StrategyX.Common.Api.BannedUsersSnapshot instance, ProtoWriter dest)
        {
            // Only the exact type is written; a subclass instance is rejected by
            // ThrowUnexpectedSubtype. A null instance fails earlier, on GetType, with a
            // NullReferenceException.
            if (instance.GetType() != typeof(MelteLio.StrategyX.Common.Api.BannedUsersSnapshot))
                TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.BannedUsersSnapshot), instance.GetType());
            {
                List<MelteLio.StrategyX.Common.Api.BannedSnapshotEntry> _loc = instance.Banned;
                if (_loc != null)
                    foreach (MelteLio.StrategyX.Common.Api.BannedSnapshotEntry _item1 in _loc)
                    {
                        // WireType.String means length-delimited, so the header for field 1 is the
                        // single byte (1 << 3) | 2 = 0x0A, followed by the sub-message length and
                        // its bytes.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        // StartSubItem opens a length-prefixed frame, the nested Write fills the
                        // body, and EndSubItem completes the length. The three calls must stay
                        // paired in this order, or the prefix and body disagree.
                        var __token = ProtoWriter.StartSubItem(_item1, dest);
                        Write(_item1, dest);
                        ProtoWriter.EndSubItem(__token, dest);
                    }
            }

            // Extension data goes last so unknown fields captured during an earlier Read are
            // carried forward unchanged.
            ProtoWriter.AppendExtensionData(instance, dest);
        }


        /// <summary>
        /// Mirrors the UserInfosListSnapshot reader with BannedSnapshotEntry elements. An
        /// already-present Banned list is extended in place, and a new list is assigned only when
        /// the instance had none.
        /// </summary>
        private static MelteLio.StrategyX.Common.Api.BannedUsersSnapshot Read(MelteLio.StrategyX.Common.Api.BannedUsersSnapshot instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new MelteLio.StrategyX.Common.Api.BannedUsersSnapshot();
                                ProtoReader.NoteObject(instance, source);
                            };

                            {
                                List<MelteLio.StrategyX.Common.Api.BannedSnapshotEntry> __localInstance = instance.Banned;
                                List<MelteLio.StrategyX.Common.Api.BannedSnapshotEntry> __listInstance = __localInstance;
                                MelteLio.StrategyX.Common.Api.BannedSnapshotEntry __item;
                                if (__localInstance == null)
                                    __localInstance = new List<MelteLio.StrategyX.Common.Api.BannedSnapshotEntry>();
                                int _fieldNumber = source.FieldNumber;
                                do
                                {
                                    var __token = ProtoReader.StartSubItem(source);
                                    // Each entry is read into a new object, so values from one ban
                                    // entry never carry over into the next.
                                    __item = Read((MelteLio.StrategyX.Common.Api.BannedSnapshotEntry)null, source);
                                    ProtoReader.EndSubItem(__token, source);
                                    __localInstance.Add(__item);
                                }
                                while (source.TryReadFieldHeader(_fieldNumber));
                                // Same reference test as in the user list reader: assignment
                                // happens only when the list above was freshly created.
                                __listInstance = ReferenceEquals(__listInstance, __localInstance) ? null : __localInstance;
                                if (__listInstance != null) instance.Banned = __listInstance;
                                continue;
                            }
                        }
                    default:
                        if (instance == null)
                        {
                            instance = new MelteLio.StrategyX.Common.Api.BannedUsersSnapshot();
                            ProtoReader.NoteObject(instance, source);
                        };
                        source.AppendExtensionData(instance);
                        break;
                }
            if (instance == null)
            {
                instance = new MelteLio.StrategyX.Common.Api.BannedUsersSnapshot();
                ProtoReader.NoteObject(instance, source);
            };
            return instance;
        }

        /// <summary>
        /// Both fields are varints written unconditionally, even when zero. Example: UserId 5 and
        /// CleanupTime 0 become the four bytes 08 05 10 00.
        /// </summary>
        private static void Write(MelteLio.StrategyX.Common.Api.BannedSnapshotEntry instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MelteLio.StrategyX.Common.Api.BannedSnapshotEntry))
                TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.BannedSnapshotEntry), instance.GetType());
            {
                var _loc = instance.UserId;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                // WriteInt64 under WireType.Variant uses plain varint, not zigzag, so a negative
                // value always takes ten bytes on the wire.
                ProtoWriter.WriteInt64(_loc, dest);
            }

            {
                // CleanupTime is stored as a raw long with no conversion here, so its unit is
                // whatever the producer put in the property.
                var _loc = instance.CleanupTime;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt64(_loc, dest);
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }


        /// <summary>
        /// Fields may arrive in any order, and a repeated field number overwrites the earlier
        /// value, so the last UserId or CleanupTime on the wire wins. A missing field leaves the
        /// value the instance already had.
        /// </summary>
        private static MelteLio.StrategyX.Common.Api.BannedSnapshotEntry Read(MelteLio.StrategyX.Common.Api.BannedSnapshotEntry instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new MelteLio.StrategyX.Common.Api.BannedSnapshotEntry();
                                ProtoReader.NoteObject(instance, source);
                            };

                            // ReadInt64 decodes according to the wire type read with the header,
                            // so the varint written above comes back as the same long.
                            instance.UserId = source.ReadInt64();
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new MelteLio.StrategyX.Common.Api.BannedSnapshotEntry();
                                ProtoReader.NoteObject(instance, source);
                            };

                            // Field 2 is read independently of field 1, so an entry carrying only
                            // a CleanupTime still yields an object, with UserId left at its prior
                            // value.
                            instance.CleanupTime = source.ReadInt64();
                            continue;
                        }
                    default:
                        if (instance == null)
                        {
                            instance = new MelteLio.StrategyX.Common.Api.BannedSnapshotEntry();
                            ProtoReader.NoteObject(instance, source);
                        };
                        source.AppendExtensionData(instance);
                        break;
                }
            if (instance == null)
            {
                instance = new MelteLio.StrategyX.Common.Api.BannedSnapshotEntry();
                ProtoReader.NoteObject(instance, source);
            };
            return instance;
        }

        /// <summary>
        /// Writes the ids unpacked: every id gets its own field-1 varint header. Example: ids 5 and
        /// 7 become 08 05 08 07. A null list writes nothing.
        /// </summary>
        private static void Write(MelteLio.StrategyX.Common.Api.UserIdsSnapshot_Obsolete instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MelteLio.StrategyX.Common.Api.UserIdsSnapshot_Obsolete))
                TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.UserIdsSnapshot_Obsolete), instance.GetType());
            {
                List<long> _loc = instance.Ids;
                if (_loc != null)
                    foreach (long _item1 in _loc)
                    {
                        // The header is repeated for every element, which costs one extra byte per
                        // id compared with the packed layout the reader also accepts.
                        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                        ProtoWriter.WriteInt64(_item1, dest);
                    }
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }


        /// <summary>
        /// Accepts both layouts a repeated long can take on the wire, and still appends to an
        /// existing Ids list like the other readers.
        /// </summary>
        private static MelteLio.StrategyX.Common.Api.UserIdsSnapshot_Obsolete Read(MelteLio.StrategyX.Common.Api.UserIdsSnapshot_Obsolete instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new MelteLio.StrategyX.Common.Api.UserIdsSnapshot_Obsolete();
                                ProtoReader.NoteObject(instance, source);
                            };

                            List<long> __localInstance = instance.Ids;
                            List<long> __listInstance = __localInstance;
                            if (__localInstance == null)
                                __localInstance = new List<long>();
                            // A length-delimited header for field 1 means the packed form: one
                            // header and a length prefix followed by bare varints. Example: 0A 02
                            // 05 07 gives ids 5 and 7.
                            if ((WireType.String == source.WireType))
                            {
                                var __token = ProtoReader.StartSubItem(source);
                                // HasSubValue keeps returning true until the packed block's length
                                // is used up, so the count of ids comes from the byte length, not
                                // from a stored count.
                                while (ProtoReader.HasSubValue(WireType.Variant, source))
                                {
                                    __localInstance.Add(source.ReadInt64());
                                }
                                ProtoReader.EndSubItem(__token, source);
                            }
                            else
                            {
                                // Otherwise each id has its own varint header, as the Write above
                                // produces. Both branches add to the same list, so packed and
                                // unpacked runs of field 1 in one message combine.
                                int _fieldNumber = source.FieldNumber;
                                do
                                {
                                    __localInstance.Add(source.ReadInt64());
                                }
                                while (source.TryReadFieldHeader(_fieldNumber));
                            }
                            __listInstance = ReferenceEquals(__listInstance, __localInstance) ? null : __localInstance;
                            if (__listInstance != null) instance.Ids = __listInstance;
                            continue;
                        }
                    default:
                        if (instance == null)
                        {
                            instance = new MelteLio.StrategyX.Common.Api.UserIdsSnapshot_Obsolete();
                            ProtoReader.NoteObject(instance, source);
                        };
                        source.AppendExtensionData(instance);
                        break;
                }
            if (instance == null)
            {
                instance = new MelteLio.StrategyX.Common.Api.UserIdsSnapshot_Obsolete();
                ProtoReader.NoteObject(instance, source);
            };
            return instance;
        }

        /// <summary>
        /// Social ids are strings, each written under its own field-1 length-delimited header in
        /// list order. Order survives a round trip because the reader appends elements as they
        /// arrive.
        /// </summary>
        private static void Write(MelteLio.StrategyX.Common.Api.SocialIdsSnapshot instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MelteLio.StrategyX.Common.Api.SocialIdsSnapshot))
                TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.SocialIdsSnapshot), instance.GetType());
            {
                List<string> _loc = instance.Ids;
                if (_loc != null)
                    foreach (string _item1 in _loc)
                    {
                        // Each string is written as UTF-8 bytes after a length prefix; an empty
                        // string becomes the two bytes 0A 00.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        ProtoWriter.WriteString(_item1, dest);
                    }
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }


        /// <summary>
        /// Strings have no packed form, so only the header-per-element layout is read. Existing Ids
        /// are appended to exactly as in the other list readers.
        /// </summary>
        private static MelteLio.StrategyX.Common.Api.SocialIdsSnapshot Read(MelteLio.StrategyX.Common.Api.SocialIdsSnapshot instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new MelteLio.StrategyX.Common.Api.SocialIdsSnapshot();
                                ProtoReader.NoteObject(instance, source);
                            };

                            List<string> __localInstance = instance.Ids;
                            List<string> __listInstance = __localInstance;
                            if (__localInstance == null)
                                __localInstance = new List<string>();
                            int _fieldNumber = source.FieldNumber;
                            do
                            {
                                // Every matching header adds one string, so duplicates on the wire
                                // stay duplicates in the list.
                                __localInstance.Add(source.ReadString());
                            }
                            while (source.TryReadFieldHeader(_fieldNumber));
                            __listInstance = ReferenceEquals(__listInstance, __localInstance) ? null : __localInstance;
                            if (__listInstance != null) instance.Ids = __listInstance;
                            continue;
                        }
                    default:
                        if (instance == null)
                        {
                            instance = new MelteLio.StrategyX.Common.Api.SocialIdsSnapshot();
                            ProtoReader.NoteObject(instance, source);
                        };
                        source.AppendExtensionData(instance);
                        break;
                }
            if (instance == null)
            {
                instance = new MelteLio.StrategyX.Common.Api.SocialIdsSnapshot();
                ProtoReader.NoteObject(instance, source);
            };
            return instance;
        }

        /// <summary>
        /// Writes the three text fields only when non-null, then each Links and Images element as
        /// repeated fields 4 and 5, then always IsArticle. A null string and an absent field look
        /// the same on the wire, while an empty string is written as a zero-length value and comes
        /// back as empty.
        /// </summary>
        private static void Write(MelteLio.StrategyX.Common.Api.HelpEntry instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MelteLio.StrategyX.Common.Api.HelpEntry))
                TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.HelpEntry), instance.GetType());
            {
                string _loc = instance.Item;
                if (_loc != null)
                {
                    // Field numbers 1 to 6 must match the case labels in the HelpEntry reader; the
                    // fields are written in ascending order.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    ProtoWriter.WriteString(_loc, dest);
                }
            }

            {
                string _loc = instance.Parent;
                if (_loc != null)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    ProtoWriter.WriteString(_loc, dest);
                }
            }

            {
                string _loc = instance.Icon;
                if (_loc != null)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    ProtoWriter.WriteString(_loc, dest);
                }
            }

            {
                List<string> _loc = instance.Links;
                if (_loc != null)
                    foreach (string _item1 in _loc)
                    {
                        // Links and Images use separate field numbers, so their elements never mix
                        // on read even though both are plain string lists.
                        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                        ProtoWriter.WriteString(_item1, dest);
                    }
            }

            {
                List<string> _loc = instance.Images;
                if (_loc != null)
                    foreach (string _item2 in _loc)
                    {
                        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                        ProtoWriter.WriteString(_item2, dest);
                    }
            }

            {
                // IsArticle is written even when false, as the bytes 30 00, so every encoded
                // HelpEntry ends its known fields with this flag.
                var _loc = instance.IsArticle;
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(_loc, dest);
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }


        /// <summary>
        /// Same lazy-creation and merge rules as the other readers. Scalar text fields are
        /// overwritten by the last value seen, while Links and Images are appended to.
        /// </summary>
        private static MelteLio.StrategyX.Common.Api.HelpEntry Read(MelteLio.StrategyX.Common.Api.HelpEntry instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new MelteLio.StrategyX.Common.Api.HelpEntry();
                                ProtoReader.NoteObject(instance, source);
                            };

                            // The null check keeps the instance's current value if the reader
                            // yields null. Any string actually read replaces it, and a later
                            // duplicate field 1 overwrites an earlier one.
                            string value = source.ReadString();
                            if (value != null)
                                instance.Item = value;
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new MelteLio.StrategyX.Common.Api.HelpEntry();
                                ProtoReader.NoteObject(instance, source);
                            };

                            string value = source.ReadString();
                            if (value != null)
                                instance.Parent = value;
                            continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new MelteLio.StrategyX.Common.Api.HelpEntry();
                                ProtoReader.NoteObject(instance, source);
                            };

                            string value = source.ReadString();
                            if (value != null)
                                instance.Icon = value;
                            continue;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                instance = new MelteLio.StrategyX.Common.Api.HelpEntry();
                                ProtoReader.NoteObject(instance, source);
                            };

                            {
                                // An entry with no links but two images reads back with images
                                // filled and Links untouched, because field 4 never triggers this
                                // case.
                                List<string> __localInstance = instance.Links;
                                List<string> __listInstance = __localInstance;
                                if (__localInstance == null)
                                    __localInstance = new List<string>();
                                int _fieldNumber = source.FieldNumber;
                                do
                                {
                                    __localInstance.Add(source.ReadString());
                                }
                                while (source.TryReadFieldHeader(_fieldNumber));
                                __listInstance = ReferenceEquals(__listInstance, __localInstance) ? null : __localInstance;
                                if (__listInstance != null) instance.Links = __listInstance;
                                continue;
                            }
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                instance = new MelteLio.StrategyX.Common.Api.HelpEntry();
                                ProtoReader.NoteObject(instance, source);
                            };

                            {
                                List<string> __localInstance = instance.Images;
                                List<string> __listInstance = __localInstance;
                                if (__localInstance == null)
                                    __localInstance = new List<string>();
                                int _fieldNumber = source.FieldNumber;
                                do
                                {
                                    __localInstance.Add(source.ReadString());
                                }
                                while (source.TryReadFieldHeader(_fieldNumber));
                                __listInstance = ReferenceEquals(__listInstance, __localInstance) ? null : __localInstance;
                                if (__listInstance != null) instance.Images = __listInstance;
                                continue;
                            }
                        }
                    case 6:
                        {
                            if (instance == null)
                            {
                                instance = new MelteLio.StrategyX.Common.Api.HelpEntry();
                                ProtoReader.NoteObject(instance, source);
                            };

                            // A missing field 6 leaves IsArticle as it was on the instance; for a
                            // new object that is its constructed value.
                            instance.IsArticle = source.ReadBoolean();
                            continue;
                        }
                    default:
                        if (instance == null)
                        {
                            instance = new MelteLio.StrategyX.Common.Api.HelpEntry();
                            ProtoReader.NoteObject(instance, source);
                        };
                        source.AppendExtensionData(instance);
                        break;
                }
            if (instance == null)
            {
                instance = new MelteLio.StrategyX.Common.Api.HelpEntry();
                ProtoReader.NoteObject(instance, source);
            };
            return instance;
        }

        /// <summary>
        /// Same layout as BannedUsersSnapshot: each HelpEntry is a length-delimited sub-message
        /// under repeated field 1, written through the HelpEntry Write above.
        /// </summary>
        private static void Write(MelteLio.StrategyX.Common.Api.HelpEntriesList instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MelteLio.StrategyX.Common.Api.HelpEntriesList))
                TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.HelpEntriesList), instance.GetType());
            {
                List<MelteLio.StrategyX.Common.Api.HelpEntry> _loc = instance.Items;
                if (_loc != null)
                    foreach (MelteLio.StrategyX.Common.Api.HelpEntry _item1 in _loc)
                    {
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        var __token = ProtoWriter.StartSubItem(_item1, dest);
                        Write(_item1, dest);
                        ProtoWriter.EndSubItem(__token, dest);
                    }
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }


        /// <summary>
        /// Each sub-message is bounded by StartSubItem, so a HelpEntry's own fields 2 to 6 are
        /// never taken for fields of the list, even though the field numbers overlap.
        /// </summary>
        private static MelteLio.StrategyX.Common.Api.HelpEntriesList Read(MelteLio.StrategyX.Common.Api.HelpEntriesList instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new MelteLio.StrategyX.Common.Api.HelpEntriesList();
                                ProtoReader.NoteObject(instance, source);
                            };

                            {
                                List<MelteLio.StrategyX.Common.Api.HelpEntry> __localInstance = instance.Items;
                                List<MelteLio.StrategyX.Common.Api.HelpEntry> __listInstance = __localInstance;
                                MelteLio.StrategyX.Common.Api.HelpEntry __item;
                                if (__localInstance == null)
                                    __localInstance = new List<MelteLio.StrategyX.Common.Api.HelpEntry>();
                                int _fieldNumber = source.FieldNumber;
                                do
                                {
                                    var __token = ProtoReader.StartSubItem(source);
                                    // A fresh HelpEntry is built per element, so Links and Images
                                    // lists are never shared between entries.
                                    __item = Read((MelteLio.StrategyX.Common.Api.HelpEntry)null, source);
                                    ProtoReader.EndSubItem(__token, source);
                                    __localInstance.Add(__item);
                                }
                                while (source.TryReadFieldHeader(_fieldNumber));
                                __listInstance = ReferenceEquals(__listInstance, __localInstance) ? null : __localInstance;
                                if (__listInstance != null) instance.Items = __listInstance;
                                continue;
                            }
                        }
                    default:
                        if (instance == null)
                        {
                            instance = new MelteLio.StrategyX.Common.Api.HelpEntriesList();
                            ProtoReader.NoteObject(instance, source);
                        };
                        source.AppendExtensionData(instance);
                        break;
                }
            if (instance == null)
            {
                instance = new MelteLio.StrategyX.Common.Api.HelpEntriesList();
                ProtoReader.NoteObject(instance, source);
            };
            return instance;
        }

        /// <summary>
        /// Key and Value are both strings, each skipped when null. Value is kept as text and not
        /// parsed here, so interpreting the constant is left to the code that reads it.
        /// </summary>
        private static void Write(MelteLio.StrategyX.Common.Api.GeneralConstDescriptor instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MelteLio.StrategyX.Common.Api.GeneralConstDescriptor))
                TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.GeneralConstDescriptor), instance.GetType());
            {
                string _loc = instance.Key;
                if (_loc != null)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    ProtoWriter.WriteString(_loc, dest);
                }
            }

            {
                // Writing Value without Key is allowed, since each field is checked on its own.
                string _loc = instance.Value;
                if (_loc != null)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    ProtoWriter.WriteString(_loc, dest);
                }
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }


        /// <summary>
        /// A descriptor holding only field 1 keeps whatever Value the instance already held; for a
        /// new instance that is its constructed value.
        /// </summary>
        private static MelteLio.StrategyX.Common.Api.GeneralConstDescriptor Read(MelteLio.StrategyX.Common.Api.GeneralConstDescriptor instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new MelteLio.StrategyX.Common.Api.GeneralConstDescriptor();
                                ProtoReader.NoteObject(instance, source);
                            };

                            string value = source.ReadString();
                            // As in HelpEntry, a non-null string replaces the current Key, and a
                            // later duplicate field 1 wins.
                            if (value != null)
                                instance.Key = value;
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new MelteLio.StrategyX.Common.Api.GeneralConstDescriptor();
                                ProtoReader.NoteObject(instance, source);
                            };

                            string value = source.ReadString();
                            if (value != null)
                                instance.Value = value;
                            continue;
                        }
                    default:
                        if (instance == null)
                        {
                            instance = new MelteLio.StrategyX.Common.Api.GeneralConstDescriptor();
                            ProtoReader.NoteObject(instance, source);
                        };
                        source.AppendExtensionData(instance);
                        break;
                }
            if (instance == null)
            {
                instance = new MelteLio.StrategyX.Common.Api.GeneralConstDescriptor();
                ProtoReader.NoteObject(instance, source);
            };
            return instance;
        }

        /// <summary>
        /// Writes the List property as repeated length-delimited sub-messages under field 1, each
        /// framed around the GeneralConstDescriptor Write, followed by any retained extension data.
        /// A null List writes only that extension data.
        /// </summary>
        private static void Write(MelteLio.StrategyX.Common.Api.ConstsList instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MelteLio.StrategyX.Common.Api.ConstsList))
                TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.ConstsList), instance.GetType());
            {
                List<MelteLio.StrategyX.Common.Api.GeneralConstDescriptor> _loc = instance.List;
                if (_loc != null)
                    foreach (MelteLio.StrategyX.Common.Api.GeneralConstDescriptor _item1 in _loc)
                    {
                        // Header byte 0x0A again: field 1, length-delimited, one per descriptor in
                        // list order.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        var __token = ProtoWriter.StartSubItem(_item1, dest);
                        Write(_item1, dest);
                        ProtoWriter.EndSubItem(__token, dest);
                    }
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }
    }

}
