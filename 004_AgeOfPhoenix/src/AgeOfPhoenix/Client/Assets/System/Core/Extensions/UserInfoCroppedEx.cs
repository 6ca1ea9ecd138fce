namespace AgeOfPhoenix.Client.Assets.System.Core.Extensions {
	using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
	using I2.Loc;
	using MelteLio.StrategyX.Common.Api;

	/// <summary>
	/// Player-card helpers: the social ids a player has linked, the alliance punishment role, the
	/// kingdom name, and opening the player's info window.
	/// </summary>
	public static class UserInfoCroppedEx {
		public static bool IsPunishedByAlliance(this UserInfoCropped info) {
			return info.AllianceMemberRoles.Contains((int) AllianceMemberRole.PunishedRole);
		}

		/// <summary>
		/// Index in SocialIds of the first id starting with the prefix, or -1 when none does.
		/// </summary>
		public static int GetSocialIdsIndex(this UserInfoCropped info, string prefix, bool ignoreCase) {
			var comparison = ignoreCase ? global::System.StringComparison.OrdinalIgnoreCase : global::System.StringComparison.Ordinal;
			return info.SocialIds.FindIndex(id => id != null && id.StartsWith(prefix, comparison));
		}

		public static string FbId(this UserInfoCropped info) {
			return info.GetSocialId(SocialLinkKind.FB);
		}

		public static string GpId(this UserInfoCropped info) {
			return info.GetSocialId(SocialLinkKind.GooglePlayService);
		}

		public static string GcId(this UserInfoCropped info) {
			return info.GetSocialId(SocialLinkKind.GameCenter);
		}

		public static string VkId(this UserInfoCropped info) {
			return info.GetSocialId(SocialLinkKind.Vk);
		}

		public static string GetKingdomName(this UserInfoCropped info) {
			// For example, KingdomId 3 reads the term "Kingdom3_Name", as for alliances.
			return ScriptLocalization.Get(string.Format("Kingdom{0}_Name", info.KingdomId));
		}

		public static string GetKingdomName(this UserShortInfo info) {
			return ScriptLocalization.Get(string.Format("Kingdom{0}_Name", info.KingdomId));
		}

		public static void ShowInfo(this UserInfoCropped info) {
			Game.UI.GetTab<PlayerInfoTab>(WindowId.PlayerInfo).Open(info.UserId);
		}

		/// <summary>
		/// The linked id of that kind, or an empty string when the player has none.
		/// </summary>
		private static string GetSocialId(this UserInfoCropped info, SocialLinkKind kind) {
			var index = info.GetSocialIdsIndex(kind.GetSocialPrefix(), false);
			return index < 0 ? string.Empty : info.SocialIds[index];
		}
	}
}
