/*
 * Wraps a flat BitArray as a width-by-height grid of flags addressed by x and y.
 */
using System.Collections;

namespace Map.Objects
{
	public class BitArea
	{
		private readonly int _width;
		private readonly int _height;
		private readonly BitArray _array;

		public BitArea(int width, int height, BitArray array)
		{
			_width = width;
			_height = height;
			_array = array;
		}

		public bool this[int x, int y]
		{
			// Row-major layout: with width 4, cell (1,2) is bit 2*4+1 = 9, and an x equal to width
			// lands on the next row's first bit.
			get { return _array[y * _width + x]; }
			set { _array[y * _width + x] = value; }
		}

		public int Width
		{
			get { return _width; }
		}

		public int Height
		{
			get { return _height; }
		}

		public BitArray Array
		{
			get { return _array; }
		}
	}
}
