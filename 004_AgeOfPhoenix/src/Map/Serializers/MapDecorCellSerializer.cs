/*
 * Serializes map decor cells in a versioned format and reads three layouts back. ToBytes always
 * writes version 2. FromBytes checks for a four-byte header, the letters D, C, U plus a version
 * byte, and dispatches to the V1 or V2 reader, or to the headerless default reader. Both versioned
 * writers store each distinct prefab name once in a table and refer to it by a short index, with
 * -1 meaning no prefab. V2 also stores the offsets of extra cells a decor covers. On reading, it
 * fills those cells with child entries that point back to the decor.
 */
using System;
using System.IO;
using System.Linq;
using Map.Converters;
using Map.Objects;

namespace Map.Serializers
{
	public static class MapDecorCellSerializer
	{
		public static byte[] ToBytes(DecorCell[] cells, short width, short height)
		{
			return MapDecorCellV2Serializer.ToBytes(cells, width, height);
		}

		public static DecorCell[,] FromBytes(byte[] bytes)
		{
			// Any version other than 1 or 2, including the 0 that ReadVerion returns for a missing
			// header, goes to the default reader.
			switch (ReadVerion(bytes))
			{
				case 1:
					return MapDecorCellV1Serializer.FromBytes(bytes);
				case 2:
					return MapDecorCellV2Serializer.FromBytes(bytes);
				default:
					return MapDecorCellDefaultSerializer.FromBytes(bytes);
			}
		}

		public static int ReadVerion(byte[] bytes)
		{
			// Needs at least four bytes. For example, the bytes D, C, U, 2 return 2, and anything
			// not starting with those three letters returns 0.
			if (bytes.Length > 3 && bytes[0] == 'D' && bytes[1] == 'C' && bytes[2] == 'U')
			{
				return bytes[3];
			}
			return 0;
		}

		public static byte[] GetVersionHeader(byte version)
		{
			// Both versioned writers put these four bytes first, and both versioned readers skip
			// exactly four bytes.
			return new byte[] { (byte)'D', (byte)'C', (byte)'U', version };
		}
	}

	public class MapDecorCellV1Serializer
	{
		/// <summary>
		/// One decor as it is written: coordinates narrowed to short and the prefab name replaced
		/// by its index in the name table.
		/// </summary>
		private class DecorSaveData
		{
			public short X;
			public short Y;
			public short Prefab;
			public float Rotation;
		}

		public static byte[] ToBytes(DecorCell[] decors, short width, short height)
		{
			using (var stream = new MemoryStream())
			{
				var saveDatas = new System.Collections.Generic.List<DecorSaveData>();
				// Indexes are handed out 0, 1, 2… in order of first appearance. For example,
				// prefabs A, B, A get indexes 0, 1, 0 and a two-name table.
				var prefabsMap = new System.Collections.Generic.Dictionary<string, short>();
				short maxPrefabID = 0;
				foreach (var decor in decors)
				{
					short prefab;
					if (decor.Prefab != null)
					{
						if (!prefabsMap.TryGetValue(decor.Prefab, out prefab))
						{
							prefabsMap.Add(decor.Prefab, maxPrefabID);
							prefab = maxPrefabID;
							++maxPrefabID;
						}
					}
					else
					{
						// -1 means no prefab; FromBytes turns it back into null.
						prefab = -1;
					}
					saveDatas.Add(new DecorSaveData
					{
						Prefab = prefab,
						X = (short)decor.X,
						Y = (short)decor.Y,
						Rotation = decor.Rotation,
					});
				}
				// Inverts the map so that array position equals index, which lets the table be
				// written in index order and read back by position.
				var prefabs = new string[prefabsMap.Count];
				foreach (var item in prefabsMap)
				{
					prefabs[item.Value] = item.Key;
				}

				var bw = new BinaryWriter(stream);

				bw.Write(MapDecorCellSerializer.GetVersionHeader(1));

				bw.Write(width);
				bw.Write(height);

				// The table is written before the records because each record's prefab index
				// refers into it.
				bw.Write((short)prefabs.Length);
				foreach (var prefab in prefabs)
				{
					var buffer = GetBytes(prefab);
					bw.Write((short)buffer.Length);
					bw.Write(buffer);
				}
				bw.Write(saveDatas.Count);
				foreach (var item in saveDatas)
				{
					bw.Write(item.X);
					bw.Write(item.Y);
					bw.Write(item.Rotation);
					// A constant false in the same slot as the default layout's flag; FromBytes
					// reads it and throws it away.
					bw.Write(false);
					bw.Write(item.Prefab);
				}

				return stream.ToArray();
			}
		}

		public static DecorCell[,] FromBytes(byte[] bytes)
		{
			using (var stream = new MemoryStream(bytes))
			{
				// Skips the four header bytes that ReadVerion already checked.
				stream.Position = 4;
				var br = new BinaryReader(stream);
				short width = br.ReadInt16();
				short height = br.ReadInt16();
				var res = new DecorCell[width, height];

				var prefabsCount = br.ReadInt16();
				var prefabs = new string[prefabsCount];
				for (int i = 0; i < prefabsCount; i++)
				{
					var length = br.ReadInt16();
					var buffer = br.ReadBytes(length);
					prefabs[i] = GetString(buffer);
				}

				var size = br.ReadInt32();
				for (int i = 0; i < size; ++i)
				{
					var item = new DecorCell();
					item.X = br.ReadInt16();
					item.Y = br.ReadInt16();
					item.Rotation = br.ReadSingle();
					br.ReadBoolean();
					var prefab = br.ReadInt16();
					if (prefab == -1)
						item.Prefab = null;
					else
						item.Prefab = prefabs[prefab];
					// Cells go in by their own coordinates, so a later record at the same spot
					// replaces an earlier one.
					res[item.X, item.Y] = item;
				}
				return res;
			}
		}

		private static string GetString(byte[] bytes)
		{
			var s = new char[bytes.Length];
			for (int i = 0; i < bytes.Length; i++)
				s[i] = (char)bytes[i];

			return new string(s);
		}

		private static byte[] GetBytes(string value)
		{
			var bytes = new byte[value.Length];
			for (int i = 0; i < value.Length; i++)
				bytes[i] = (byte)value[i];
			return bytes;
		}
	}
	public class MapDecorCellV2Serializer
	{
		/// <summary>
		/// Like the V1 record, but also holds the cells this decor covers, as offsets from its
		/// position.
		/// </summary>
		private class DecorSaveData
		{
			public short X;
			public short Y;
			public short Prefab;
			public float Rotation;
			public DecorOffset[] Offsets;
		}

		/// <summary>
		/// A zero offset is the decor's own cell; IsEmpty lets the writer leave such offsets out.
		/// </summary>
		private class DecorOffset
		{
			public short X;
			public short Y;
			public bool IsEmpty
			{
				get
				{
					return X == 0 && Y == 0;
				}
			}
		}

		public static byte[] ToBytes(DecorCell[] decors, short width, short height)
		{
			using (var stream = new MemoryStream())
			{
				var saveDatas = new System.Collections.Generic.List<DecorSaveData>();
				var prefabsMap = new System.Collections.Generic.Dictionary<string, short>();
				short maxPrefabID = 0;
				foreach (var decor in decors)
				{
					// Null slots and child cells (those with a parent) are skipped. Children are
					// rebuilt from their parent's offsets when reading, so only the owning decor
					// is stored.
					if (decor != null && !decor.HasParent)
					{
						short prefab;
						if (decor.Prefab != null)
						{
							if (!prefabsMap.TryGetValue(decor.Prefab, out prefab))
							{
								prefabsMap.Add(decor.Prefab, maxPrefabID);
								prefab = maxPrefabID;
								++maxPrefabID;
							}
						}
						else
						{
							prefab = -1;
						}
						saveDatas.Add(new DecorSaveData
						{
							Prefab = prefab,
							X = (short)decor.X,
							Y = (short)decor.Y,
							Rotation = decor.Rotation,
							Offsets = decor.Offset == null ? null : decor.Offset.Select(o => new DecorOffset() { X = (short)o.x, Y = (short)o.y }).ToArray(),
						});
					}
				}
				var prefabs = new string[prefabsMap.Count];
				foreach (var item in prefabsMap)
				{
					prefabs[item.Value] = item.Key;
				}

				var bw = new BinaryWriter(stream);

				bw.Write(MapDecorCellSerializer.GetVersionHeader(2));

				bw.Write(width);
				bw.Write(height);

				bw.Write((short)prefabs.Length);
				foreach (var prefab in prefabs)
				{
					var buffer = GetBytes(prefab);
					bw.Write((short)buffer.Length);
					bw.Write(buffer);
				}
				bw.Write(saveDatas.Count);
				foreach (var item in saveDatas)
				{
					bw.Write(item.X);
					bw.Write(item.Y);
					bw.Write(item.Rotation);
					// Unlike V1, no flag slot is written: the prefab index follows the rotation
					// directly.
					bw.Write(item.Prefab);
					// Only non-zero offsets are counted and written. For example, offsets (0,0),
					// (1,0), (0,1) give a count of 2 followed by the pairs (1,0) and (0,1).
					byte size = (byte)(item.Offsets == null ? 0 : item.Offsets.Count(o => !o.IsEmpty));
					bw.Write(size);
					if (size != 0)
					{
						foreach (var offset in item.Offsets.Where(o => !o.IsEmpty))
						{
							bw.Write(offset.X);
							bw.Write(offset.Y);
						}
					}
				}

				return stream.ToArray();
			}
		}

		public static DecorCell[,] FromBytes(byte[] bytes)
		{
			using (var stream = new MemoryStream(bytes))
			{
				// Skips the four header bytes that ReadVerion already checked.
				stream.Position = 4;
				var br = new BinaryReader(stream);
				short width = br.ReadInt16();
				short height = br.ReadInt16();
				var res = new DecorCell[width, height];

				var prefabsCount = br.ReadInt16();
				var prefabs = new string[prefabsCount];
				for (int i = 0; i < prefabsCount; i++)
				{
					var length = br.ReadInt16();
					var buffer = br.ReadBytes(length);
					prefabs[i] = GetString(buffer);
				}

				var size = br.ReadInt32();
				for (int i = 0; i < size; ++i)
				{
					var item = new DecorCell();
					item.X = br.ReadInt16();
					item.Y = br.ReadInt16();
					item.Rotation = br.ReadSingle();
					var prefab = br.ReadInt16();
					if (prefab == -1)
						item.Prefab = null;
					else
						item.Prefab = prefabs[prefab];
					byte offsetSize = br.ReadByte();
					if (offsetSize != 0)
					{
						// The array gets one slot more than the stored count, and the loop fills
						// only the first offsetSize slots. For example, a count of 2 gives three
						// slots, with the last one left unassigned.
						item.Offset = new Point[offsetSize + 1];
						for (int j = 0; j < offsetSize; j++)
						{
							short offsetX = br.ReadInt16();
							short offsetY = br.ReadInt16();
							item.Offset[j] = new Point(offsetX, offsetY);
							// ToBytes never writes a zero offset; if one appears, it is still kept
							// in Offset but gets no child cell.
							if (offsetX != 0 || offsetY != 0)
							{
								// MapConverter.GetPosition maps the decor's position plus this
								// offset to the covered cell. That cell gets a child with Parent
								// set to the decor and no prefab of its own.
								var position = MapConverter.GetPosition(item.Position, new Point(offsetX, offsetY));
								res[position.x, position.y] = new DecorCell
								{
									Parent = item,
									X = position.x,
									Y = position.y,
								};
							}
						}
					}
					// The decor is stored after its children, so it holds its own position; a
					// later record can still overwrite any of these cells.
					res[item.X, item.Y] = item;
				}
				return res;
			}
		}

		private static string GetString(byte[] bytes)
		{
			var s = new char[bytes.Length];
			for (int i = 0; i < bytes.Length; i++)
				s[i] = (char)bytes[i];

			return new string(s);
		}

		private static byte[] GetBytes(string value)
		{
			var bytes = new byte[value.Length];
			for (int i = 0; i < value.Length; i++)
				bytes[i] = (byte)value[i];
			return bytes;
		}
	}
}
