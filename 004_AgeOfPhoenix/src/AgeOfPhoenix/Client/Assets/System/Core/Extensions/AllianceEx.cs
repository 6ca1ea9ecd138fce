/*
 * Extension methods that turn alliance data, member ranks and admission types into display strings
 * and ownership checks. Both the full and cropped alliance info types share the same "is mine"
 * test against the player's alliance id in global game state. Both null-check and return false or
 * an empty string for null input.
 */
namespace AgeOfPhoenix.Client.Assets.System.Core.Extensions {
	using AgeOfPhoenix.Client.System.Core.Extensions;
	using I2.Loc;
	using MelteLio.StrategyX.Common.Api;
	using UnityEngine;

	public static class AllianceEx {
		public static bool IsMyAlliance(this AllianceInfo info) {
			if (info == null) { return false; }

			return CheckIsMyAllaince(info.AllianceId);
		}

		public static bool IsMyAlliance(this AllianceInfoCropped info) {
			if (info == null) { return false; }

			return CheckIsMyAllaince(info.AllianceId);
		}

		private static bool CheckIsMyAllaince(AllianceId allianceId) {
			// The player's own alliance id comes from the alliances manager in Game.State, so the
			// result follows whatever alliance that manager currently holds.
			return allianceId.Equals(Game.State.AlliancesManager.UserAllianceId);
		}

		public static string GetNameWithTag(this AllianceInfo info) {
			if (info == null) { return string.Empty; }

			// Each part is passed through RemoveEndSymbol before formatting, so a tag ABC and name
			// Foo render as "[ABC] Foo".
			return string.Format("[{0}] {1}", info.AllianceTag.RemoveEndSymbol(), info.AllianceName.RemoveEndSymbol());
		}

		public static string GetNameWithTag(this AllianceInfoCropped info) {
			if (info == null) { return string.Empty; }

			return string.Format("[{0}] {1}", info.AllianceTag.RemoveEndSymbol(), info.AllianceName.RemoveEndSymbol());
		}

		public static string GetTag(this AllianceInfoCropped info) {
			return string.Format("[{0}]", info.AllianceTag.RemoveEndSymbol());
		}

		public static string GetLocalizedName(this AllianceMemberRank rank) {
			// The localization key is the enum member's name plus a suffix, so each rank needs a
			// matching "_Name" entry.
			return ScriptLocalization.Get(rank + "_Name");
		}

		public static string GetLocalizedNameSingle(this AllianceMemberRank rank) {
			return ScriptLocalization.Get(rank + "_NameSingle");
		}

		public static string GetLocalizedName(this AllianceAdmissionType admissionType) {
			// Every value other than Open gets the closed label.
			return (admissionType == AllianceAdmissionType.Open) ? ScriptLocalization.Alliance_Open_Type : ScriptLocalization.Alliance_Closed_Type;
		}

		public static AllianceInfo ToAllianceInfo(this AllianceInfoCropped infoCropped) {
			// Only banner, id, name and tag are carried over; any other AllianceInfo members keep
			// their defaults.
			return new AllianceInfo {
				AllianceBanner = infoCropped.AllianceBanner,
				AllianceId = infoCropped.AllianceId,
				AllianceName = infoCropped.AllianceName,
				AllianceTag = infoCropped.AllianceTag
			};
		}

		public static string GetKingdomName(this AllianceInfoCropped allianceInfo) {
			// The key embeds the kingdom number, for example kingdom 3 looks up "Kingdom3_Name".
			return ScriptLocalization.Get(string.Format("Kingdom{0}_Name", allianceInfo.ActualKingdom));
		}
	}
} 
