/*
 * Routes each alliance shop kind to its own currency and data on the shared
 * Game.State.AllianceShop: Shop pairs with loyalty points and Store with prestige points. Names,
 * balances, prices, item lists and purchases all use the same two-way switch, and unlisted kinds
 * fall back to an empty string, zero, a new empty list or no action. The last two methods convert
 * between data descriptors and shop items.
 */
namespace MelteLio.StrategyX.Client.System.Scripts.Extensions {
	using AgeOfPhoenix.Client.Assets.System.Core;
	using static AgeOfPhoenix.Client.Assets.System.Core.Game;
	using I2.Loc;
	using MelteLio.StrategyX.Common.Api;
	using global::System.Collections.Generic;

	public static class AllianceShopKindEx {
		public static string Name(this AllianceShopKind kind) {
			// The title key wraps the enum name, for example a kind named Shop looks up
			// "AllianceShop_Title".
			return ScriptLocalization.Get("Alliance" + kind + "_Title");
		}

		public static string PointName(this AllianceShopKind kind) {
			switch (kind) {
				case AllianceShopKind.Shop:
					return ScriptLocalization.Get("LoyaltyPoints_Name");

				case AllianceShopKind.Store:
					return ScriptLocalization.Get("PrestigePoints_Name");
			}

			return string.Empty;
		}

		public static ulong GetUserPoints(this AllianceShopKind kind) {
			switch (kind) {
				case AllianceShopKind.Shop:
					return Game.State.AllianceShop.LoyaltyPoints;

				case AllianceShopKind.Store:
					return Game.State.AllianceShop.PrestigePoints;
			}

			return 0;
		}

		public static ulong GetItemPrice(this AllianceShopItem item, AllianceShopKind kind) {
			// A null item costs 0 in either currency.
			if (item == null) { return 0; }
			switch (kind) {
				case AllianceShopKind.Shop:
					return item.LoyaltyPointsPrice;

				case AllianceShopKind.Store:
					return item.PrestigePointsPrice;
			}

			return 0;
		}

		public static List<AllianceShopItem> GetItems(this AllianceShopKind kind) {
			switch (kind) {
				case AllianceShopKind.Shop:
					return Game.State.AllianceShop.ShopItems;

				case AllianceShopKind.Store:
					return Game.State.AllianceShop.StoreItems;
			}

			// A new list is returned on each call, so additions to it never reach the shop state.
			return new List<AllianceShopItem>();
		}

		public static void BuyItems(this AllianceShopKind kind, string itemId, ulong count) {
			switch (kind) {
				// Shop purchases go through BuyItems, while Store items go through
				// AddItemsToAllianceShop.
				case AllianceShopKind.Shop:
					Game.State.AllianceShop.BuyItems(itemId, count);
					break;
				case AllianceShopKind.Store:
					Game.State.AllianceShop.AddItemsToAllianceShop(itemId, count);
					break;
			}
		}

		public static AllianceShopItem ToAllianceShopItem(this ShopItemDescriptor item) {
			// A non-basic descriptor becomes a limited item, and Quantity always starts at 0.
			return new AllianceShopItem {
				IsLimited = !item.IsBasic,
				ItemId = item.Id,
				Quantity = 0,
				PrestigePointsPrice = item.PrestigePoints,
				LoyaltyPointsPrice = item.LoyaltyPoints
			};
		}

		public static ShopItemDescriptor ToShopItemDescriptor(this AllianceShopItem item) {
			// Looks up the descriptor in game data by item id.
			return Data.GetShopItemById(item.ItemId);
		}
	}
}
