/*
 * Turns a bank offer into display data. It picks a localized title from the offer's bundle type,
 * and finds store product metadata by mapping the offer's price tier to a product id and asking
 * the store controller for that product.
 */
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine.Purchasing;

namespace AgeOfPhoenix.Client.Assets.System.Core.Extensions
{
	public static class BankOfferEx
	{
		public static string GetLocalizedTitle(this BankOffer bankOffer)
		{
			// UndefinedBundleType returns null instead of a title. Any value not listed here throws.
			switch (bankOffer.BundleType2)
			{
				case BankBundleType2.UndefinedBundleType:
					return null;
				case BankBundleType2.MilitaryBundle:
					return ScriptLocalization.MilitaryBundle_Title;
				case BankBundleType2.CraftBundle:
					return ScriptLocalization.CraftBundle_Title;
				case BankBundleType2.EconomyBundle:
					return ScriptLocalization.EconomyBundle_Title;
				case BankBundleType2.GeneralBundle:
					return ScriptLocalization.GeneralBundle_Title;
				case BankBundleType2.BoosterBundle:
					return ScriptLocalization.BoosterBundle_Title;
				case BankBundleType2.GoldBundle:
					return ScriptLocalization.GoldBundle_Title;
				default:
					throw new global::System.ArgumentOutOfRangeException();
			}
		}

		public static ProductMetadata GetProductMetadata(this BankOffer bankOffer, IStoreController _controller)
		{
			var id = string.Empty;
			// A price tier missing from the table leaves no usable id, and the method then returns
			// null.
			GDConsts.ProductsByPrice.TryGetValue(bankOffer.PriceTier, out id);
			// Returns null when the id is null or empty, or when the controller has no product
			// with that id.
			return id != null && id.IsNotEmpty() && _controller.products.WithID(id) != null ? _controller.products.WithID(id).metadata : null;
		}
	}
}
