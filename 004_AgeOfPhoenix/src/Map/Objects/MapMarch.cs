/*
 * Extension helpers that test march owner and move types against one or several values. Any is a
 * linear search of the given values, so Clan.Any(Self, Clan) is true and an empty list always
 * gives false.
 */
using System;

namespace Map.Objects
{
	public static class MapMarchOwnerTypeEx
	{
		public static bool Any(this MapMarchOwnerType type, params MapMarchOwnerType[] types)
		{
			return Array.IndexOf(types, type) > -1;
		}
		
		public static bool IsSelf(this MapMarchOwnerType type)
		{
			return type == MapMarchOwnerType.Self;
		}
		
		public static bool IsEnemy(this MapMarchOwnerType type)
		{
			return type == MapMarchOwnerType.Enemy;
		}
		
		public static bool IsClan(this MapMarchOwnerType type)
		{
			return type == MapMarchOwnerType.Clan;
		}
		
		public static bool IsClanJoinAttack(this MapMarchOwnerType type)
		{
			return type == MapMarchOwnerType.ClanJoinAttack;
		}
	}
	
	public static class MarchMoveTypeEx
	{
		public static bool Any(this MarchMoveType type, params MarchMoveType[] types)
		{
			return Array.IndexOf(types, type) > -1;
		}
	}
}
