using System.Collections;

namespace Utils.Collections
{
	/// <summary>
	/// Packs a bit array into bytes, bit 0 in the lowest bit of the first byte: the layout the
	/// BitArray(byte[]) constructor reads back.
	/// </summary>
	public static class BitArrayEx
	{
		public static byte[] ToArrayByte(this BitArray array)
		{
			var bytes = new byte[(array.Length + 7) / 8];
			array.CopyTo(bytes, 0);
			return bytes;
		}
	}
}
