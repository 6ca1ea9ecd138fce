/*
 * Stores a full grid of background cells. The layout is width and height as shorts, then, for each
 * cell in x-major order (every y for x = 0, then x = 1, and so on), a short length and the Id at
 * one byte per char. FromBytes walks the same order and sets each cell's Point from the loop
 * indexes, since positions are not stored.
 */
using System.IO;
using Map.Objects;

namespace Map.Utils
{
	public class MapBackgroundCellSerializer
	{
		public static MapBackgroundCell[,] FromBytes(byte[] bytes)
		{
			using (var stream = new MemoryStream(bytes))
			{
				var br = new BinaryReader(stream);
				short width = br.ReadInt16();
				short height = br.ReadInt16();
				var res = new MapBackgroundCell[width, height];
				for (int x = 0; x < width; x++)
					for (int y = 0; y < height; y++)
					{
						// A zero length gives an empty Id, not null.
						int length = br.ReadInt16();
						res[x, y] = new MapBackgroundCell()
						{
							Id = GetString(br.ReadBytes(length)),
							Point = new Point(x, y),
						};
					}
				return res;
			}
		}

		public static byte[] ToBytes(MapBackgroundCell[,] cells)
		{
			using (var stream = new MemoryStream())
			{
				var bw = new BinaryWriter(stream);
				int width = cells.GetLength(0);
				int height = cells.GetLength(1);
				bw.Write((short)width);
				bw.Write((short)height);
				for (int x = 0; x < width; x++)
					for (int y = 0; y < height; y++)
					{
						// Every cell and its Id must be non-null here; GetBytes reads value.Length
						// directly.
						var item = cells[x, y];
						var bytes = GetBytes(item.Id);
						bw.Write((short)bytes.Length);
						bw.Write(bytes);
					}
				return stream.ToArray();
			}
		}

		/// <summary>
		/// Each byte is widened back to a char, so only Ids made of characters up to U+00FF
		/// round-trip unchanged.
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
			var bytes = new byte[value.Length];
			for (int i = 0; i < value.Length; i++)
				bytes[i] = (byte)value[i];
			return bytes;
		}
	}
}
