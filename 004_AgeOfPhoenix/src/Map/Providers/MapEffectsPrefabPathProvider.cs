/*
 * Names the prefabs for map sky, weather and element effects. The GPU shader level is read once in
 * the constructor, and at 30 or above the full bird prefab is used, so a level of 25 selects
 * sky_birds_slowpoke. Every other path is fixed, and only the shootback path carries a folder
 * prefix.
 */
using UnityEngine;

namespace Map.Providers
{
	public class MapEffectsPrefabPathProvider
	{
		private int _shaderLevel;

		public MapEffectsPrefabPathProvider(GameContextProvider gameProvider)
		{
			_shaderLevel = SystemInfo.graphicsShaderLevel;
		}

		public string GetSkyBirdPrefabPath()
		{
			return _shaderLevel >= 30 ? "sky_birds" : "sky_birds_slowpoke";
		}

		public string GetSkyCloudPrefabPath()
		{
			return "sky_cloud";
		}

		public string GetSnowPrefabPath()
		{
			return "weather_snow";
		}

		public string GetRayPrefabPath()
		{
			return "weather_rays";
		}

		public string GetWindPrefabPath()
		{
			return "weather_wind";
		}

		public string GetTornadoPrefabPath()
		{
			return "weather_tornado";
		}

		public string GetSwordsPrefabPath()
		{
			return "element_swords";
		}

		public string GetSatelliteEventPrefabPath()
		{
			return "element_satellite_event";
		}

		public string GetActiveDepositPrefabPath()
		{
			return "element_active_deposit";
		}
		
		public string GetShootbackPrefabPath()
		{
			return "Prefabs/Effects/Shootback";
		}
	}
}
