/*
 * Builds localization keys and icon names from the alliance member role's enum name, for its name,
 * description and icon sprite.
 */
namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions {
	using AgeOfPhoenix.Client.System.Scripts;
	using I2.Loc;
	using MelteLio.StrategyX.Common.Api;
	using UnityEngine;

	public static class AllianceMemberRoleEx {
		public static string GetLocalizedName (this AllianceMemberRole role) {
			// The role's name is placed into the key, so each role needs its own
			// "Role_<role>_Name" entry.
			return ScriptLocalization.Get(string.Format("Role_{0}_Name", role));
		}

		public static string GetLocalizedDesc (this AllianceMemberRole role) {
			return ScriptLocalization.Get(string.Format("Role_{0}_Desc", role));
		}

		public static AsyncSprite LoadIcon (this AllianceMemberRole role) {
			return IconPreloader.LoadExternalSprite(string.Format("roles_{0}", role.ToString()));
		}
	}
} 
