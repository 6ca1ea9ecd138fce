/*
 * Fixed map cell and world size values, shared as compile-time constants.
 */
namespace Map
{
	public class MapConstants
	{
		public const float MapCellSize = 2.0f;
		public const int UnityWorldWidth = 512;
		public const int UnityWorldHeight = 2048;
	}
}
