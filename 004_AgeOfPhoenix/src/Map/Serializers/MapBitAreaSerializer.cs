/*
 * Packs a bit area into bytes and reads it back. The layout is a width int, a height int, then the
 * bit array's packed bytes. Reading treats every byte after the two ints as bit data.
 */
using System.Collections;
using System.IO;
using Map.Objects;
using Utils.Collections;

namespace Map.Serializers
{
	public class MapBitAreaSerializer
	{
		public static byte[] ToBytes(int width, int height, BitArray array)
		{
			using (var stream = new MemoryStream())
			{
				var bw = new BinaryWriter(stream);
				bw.Write(width);
				bw.Write(height);
				bw.Write(array.ToArrayByte());
				return stream.ToArray();
			}
		}

		public static BitArea FromBytes(byte[] bytes)
		{
			using (var stream = new MemoryStream(bytes))
			{
				var br = new BinaryReader(stream);
				int width = br.ReadInt32();
				int height = br.ReadInt32();
				// A BitArray built from bytes holds eight bits per byte, so its length is a
				// multiple of eight. For example, 2 remaining bytes become 16 bits, whatever width
				// times height is.
				var bitBytes = br.ReadBytes((int)(stream.Length - stream.Position));
				return new BitArea(width, height, new BitArray(bitBytes));
			}
		}
	}
}
