namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions {
	using global::System;
	using AgeOfPhoenix.Client.System.Core.Extensions;
	using MelteLio.StrategyX.Common.Api;

	/// <summary>
	/// The local day a chat message was sent on: chat lists put a day label between messages of different days.
	/// </summary>
	public static class ChatMessageEntryEx {
		public static DateTime GetDay (this ChatMessageEntry message) {
			return new DateTime(message.TimeUtcTicks, DateTimeKind.Utc).ToLocalTime().Date;
		}

		public static DateTime GetDay (this ClientChatMessageEntry message) {
			return message.GetChatMessageEntry().GetDay();
		}

		public static string GetDayStr (this ChatMessageEntry message) {
			return message.TimeUtcTicks.ToDayMonthYearString();
		}
	}
}
