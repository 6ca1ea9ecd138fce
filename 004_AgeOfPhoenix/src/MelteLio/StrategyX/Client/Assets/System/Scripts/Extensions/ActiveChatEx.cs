/*
 * Maps the active chat kind to an icon name, a localized tab title and a loaded icon sprite.
 * LoadIcon builds on GetIconName, and both return empty or null for unlisted kinds.
 */
namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions {
	using AgeOfPhoenix.Client.Assets.System.Core;
	using AgeOfPhoenix.Client.System.Scripts;
	using I2.Loc;
	using UnityEngine;

	public static class ActiveChatEx {
		public static string GetIconName (this ClientChatManager.ActiveChat kind) {
			switch (kind) {
				case ClientChatManager.ActiveChat.KingdomChat:
				return "chat_widget_main";
				
				case ClientChatManager.ActiveChat.AllianceChat:
				return "chat_widget_alliance";

				case ClientChatManager.ActiveChat.LanguageChat:
				// The language chat icon name is built from the chat manager's current language,
				// so it changes when that language changes.
				return "chat_widget_" + Game.State.ChatManager.Language;

				default:
				return string.Empty;
			}
		}

		public static string GetLocalizedChatName (this ClientChatManager.ActiveChat kind) {
			switch (kind) {
				case ClientChatManager.ActiveChat.KingdomChat:
				return ScriptLocalization.Chat_CommonTab;

				case ClientChatManager.ActiveChat.AllianceChat:
				return ScriptLocalization.Chat_ClanTab;

				case ClientChatManager.ActiveChat.LanguageChat:
				return ScriptLocalization.LanguageChatName;

				default:
				return string.Empty;
			}
		}

		public static AsyncSprite LoadIcon (this ClientChatManager.ActiveChat kind) {
			var name = kind.GetIconName();
			// An unlisted kind gives an empty name, so null is returned without trying a load;
			// callers must handle null.
			if (string.IsNullOrEmpty(name)) {
				return null;
			}

			return IconPreloader.LoadExternalSprite(name);
		}
	}
} 
