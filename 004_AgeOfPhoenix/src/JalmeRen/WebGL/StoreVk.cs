#if UNITY_WEBGL && !UNITY_EDITOR
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;

namespace JalmeRen.WebGL
{
	public class StoreVk : IStore
	{

		private readonly INativeStore _native;
		private readonly string _language = IFrameParameters.Languange;
		private IStoreCallback _store;
		private readonly Queue<Action> _queue = new Queue<Action>();
		private bool _initialized;
		private SocialId _socialId = IFrameParameters.SocialId;

		public StoreVk()
		{
			_native = new FakeNativeStore();
		}


		public void Initialize(IStoreCallback callback)
		{
			Debug.Log("[WEBGL_STORE] " + GetType().Name + ":" + MethodBase.GetCurrentMethod().Name + ": BEGIN");

			_store = callback;
			_native.Initialize(OnInitializeHandler);

			Debug.Log("[WEBGL_STORE] " + GetType().Name + ":" + MethodBase.GetCurrentMethod().Name + ": END");
		}

		public void RetrieveProducts(ReadOnlyCollection<ProductDefinition> products)
		{
			Execute(() =>
			{
				Debug.Log("[WEBGL_STORE] " + GetType().Name + ":" + MethodBase.GetCurrentMethod().Name + ": BEGIN");

				var g2ps = new Dictionary<string, MelteLio.StrategyX.Common.Api.PriceTier>();
				foreach (var item in MelteLio.StrategyX.Common.GD.GDConsts.ProductsByPrice)
				{
					g2ps[item.Value] = item.Key;
				}

				var list = new List<ProductDescription>();
				foreach (var product in products)
				{
					MelteLio.StrategyX.Common.Api.PriceTier priceTier;
					if (g2ps.TryGetValue(product.id, out priceTier))
					{
						var tierData = AgeOfPhoenix.Client.Assets.System.Core.Game.Data.GetPriceDataByTier(priceTier);
						if (tierData != null && tierData.Prices != null)
						{
							foreach (var dataPrice in tierData.Prices)
							{
                                if (_socialId.IsVK() && dataPrice.Currency == MelteLio.StrategyX.Common.Api.Currency.Vk)
								{
									var price = dataPrice.Amount;
									var sPrice = StorePriceFormatter.VKFormatPrice(price, _language);
									var md = new ProductMetadata(sPrice, sPrice, sPrice, StorePriceFormatter.VKGetCurrency(_language), (decimal)price);
									var productDescription = new ProductDescription(product.id, md);
									list.Add(productDescription);
								}
							}
						}
					}
				}

				_store.OnProductsRetrieved(list);

				Debug.Log("[WEBGL_STORE] " + GetType().Name + ":" + MethodBase.GetCurrentMethod().Name + ": END");
			}, MethodBase.GetCurrentMethod().Name);
		}

		public void Purchase(ProductDefinition product, string developerPayload)
		{
			Execute(() =>
			{
				Debug.Log("[WEBGL_STORE] " + GetType().Name + ":" + MethodBase.GetCurrentMethod().Name + ": BEGIN");
				Debug.Log(GetType().Name + " Purchase, developerPayload: " + developerPayload);

				Screen.fullScreen = false;

				_native.ShowOrderBox(developerPayload, (orderId) =>
				{
					_store.OnPurchaseSucceeded(product.id, string.Empty, orderId);
				}, (type, error, code) =>
				{
					_store.OnPurchaseFailed(new PurchaseFailureDescription(product.id, type == OrderFailType.Internal ? PurchaseFailureReason.UserCancelled : code.GetBy(), error));
				});

				Debug.Log("[WEBGL_STORE] " + GetType().Name + ":" + MethodBase.GetCurrentMethod().Name + ": END");
			}, MethodBase.GetCurrentMethod().Name);
		}

		public void FinishTransaction(ProductDefinition product, string transactionId)
		{
			Execute(() =>
			{
				Debug.Log("[WEBGL_STORE] " + GetType().Name + ":" + MethodBase.GetCurrentMethod().Name + ", productId:" + product.id + ", transactionId:" + transactionId);
			}, MethodBase.GetCurrentMethod().Name);
		}

		private void Execute(Action action, string message)
		{
			_queue.Enqueue(action);
			if (_initialized)
			{
				while (_queue.Count > 0)
				{
					_queue.Dequeue().Invoke();
				}
			}
			else
			{
				Debug.Log("[WEBGL_STORE] add to queue: " + message);
			}
		}

		private void OnInitializeHandler()
		{
			_initialized = true;
			Execute(() => { }, "store initialized");
		}
	}
}
#endif
