/*
 * Reads and writes decor cells in the headerless layout that MapDecorCellSerializer falls back to
 * when no version header is found. The layout is a short width, a short height and an int cell
 * count. Each cell then has a short x, a short y, a float rotation, a bool flag, a short name
 * length and the prefab name at one byte per char.
 */
using System.IO;
using Map.Objects;
using Map.View;

namespace Map.Serializers
{
	public class MapDecorCellDefaultSerializer
	{
		public static byte[] ToBytes(DecorCell[] cells, short width, short height)
		{
			using (var stream = new MemoryStream())
			{
				var bw = new BinaryWriter(stream);
				bw.Write(width);
				bw.Write(height);
				bw.Write(cells.Length);
				foreach (var cell in cells)
				{
					bw.Write((short)cell.X);
					bw.Write((short)cell.Y);
					bw.Write(cell.Rotation);
					// The flag slot is written as false; FromBytes reads it into selected and does
					// nothing with it.
					bw.Write(false);
					var prefab = GetBytes(cell.Prefab);
					bw.Write((short)prefab.Length);
					bw.Write(prefab);
				}
				return stream.ToArray();
			}
		}

		public static DecorCell[,] FromBytes(byte[] bytes)
		{
			using (var stream = new MemoryStream(bytes))
			{
				var br = new BinaryReader(stream);
				short width = br.ReadInt16();
				short height = br.ReadInt16();
				var res = new DecorCell[width, height];
				var size = br.ReadInt32();
				for (int i = 0; i < size; ++i)
				{
					short x = br.ReadInt16();
					short y = br.ReadInt16();
					var rot = br.ReadSingle();
					var selected = br.ReadBoolean();
					short length = br.ReadInt16();
					// A zero length reads back as null, so null and empty prefab names both return
					// as null.
					string prefab = length > 0 ? GetString(br.ReadBytes(length)) : null;
					// Cells are placed at their own x, y. A later record with the same coordinates
					// replaces an earlier one, and grid slots with no record stay null.
					res[x, y] = new DecorCell()
					{
						X = x,
						Y = y,
						Prefab = prefab,
						Rotation = rot,
					};
				}
				return res;
			}
		}

		/// <summary>
		/// Each byte is widened to a char, the reverse of GetBytes. Only characters up to U+00FF
		/// survive the round trip: 'é' (U+00E9) does, but a character above U+00FF loses its high
		/// byte.
		/// </summary>
		private static string GetString(byte[] bytes)
		{
			var s = new char[bytes.Length];
			for (int i = 0; i < bytes.Length; i++)
				s[i] = (char)bytes[i];

			return new string(s);
		}

		private static byte[] GetBytes(string value)
		{
			if (value == null)
				return new byte[0];

			var bytes = new byte[value.Length];
			for (int i = 0; i < value.Length; i++)
				bytes[i] = (byte)value[i];
			return bytes;
		}
	}
}
