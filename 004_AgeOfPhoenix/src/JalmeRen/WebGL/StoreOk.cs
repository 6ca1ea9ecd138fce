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

	public class StoreOk : IStore
	{

		private readonly INativeStore _native;
		private readonly string _language = IFrameParameters.Languange;
		private IStoreCallback _store;
		private readonly Queue<Action> _queue = new Queue<Action>();
		private bool _initialized;
		private SocialId _socialId = IFrameParameters.SocialId;

		public StoreOk()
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
								if (_socialId.IsOk() && dataPrice.Currency == MelteLio.StrategyX.Common.Api.Currency.OkCoin)
								{
									var price = dataPrice.Amount;
									var sPrice = StorePriceFormatter.OKFormatPrice(price, _language);
									var md = new ProductMetadata(sPrice, sPrice, sPrice, StorePriceFormatter.OKGetCurrency(_language), (decimal)price);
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

				var metaData = _store.products.WithID(product.id).metadata;
				var payload = new Payload
				{
					code = developerPayload,
					description = metaData.localizedDescription,
					name = metaData.localizedTitle,
					price = (int)metaData.localizedPrice,
					attributes = null,
					callback = "true",
					currency = "ok",
					options = null
				};

				var json = JsonUtility.ToJson(payload);

				_native.ShowOrderBox(json, (orderId) =>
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

		[Serializable]
		public class Payload
		{
			public string description;
			public string code;
			public int price;
			public string name;
			public string options;
			public string attributes;

			public string currency = "ok";
			public string callback = "true";
		}
	}

	public class StorePriceFormatter
	{
		 

		#region Multi platform
		public static string MRGCGetCurrency()
		{
			return "RUB";
		}

		public static string MRGCFormatPrice(double price)
		{
			return String.Format("{0} {1}", price, MRGCGetCurrency());
		}
		#endregion

		#region Facebook
		public static string FBFormatPrice(double price, double usd_exchange, string currency_code)
		{
			return string.Format("{0:0.##} {1}", price * usd_exchange, currency_code);
		}
		#endregion

		#region MailRu

		public static string MailRuGetCurrency(string language)
		{
			return "мэйлик";
		}

		public static string MailRuFormatPrice(double price, string language)
		{
			return price + " " + MailRuGetCurrency(price, language);
		}

		public static string MailRuGetCurrency(double price, string language)
		{
			var numStr = ((int)price).ToString().Trim();
			int index = numStr.Length - 1;
			char lastChar = '0';
			for (int i = index; i >= 0; i--)
			{
				if (Char.IsDigit(numStr[i]))
				{
					lastChar = numStr[i];
					break;
				}
			}
			string resultStr = numStr;


			switch (lastChar)
			{
				case '0': resultStr = "мэйликов"; break;
				case '1': resultStr = "мэйлик"; break;
				case '2': resultStr = "мэйлика"; break;
				case '3': resultStr = "мэйлика"; break;
				case '4': resultStr = "мэйлика"; break;
				case '5': resultStr = "мэйликов"; break;
				case '6': resultStr = "мэйликов"; break;
				case '7': resultStr = "мэйликов"; break;
				case '8': resultStr = "мэйликов"; break;
				case '9': resultStr = "мэйликов"; break;
			}

			return resultStr;
		}

		#endregion

		#region OK

		public static string OKGetCurrency(string language)
		{
			return "OK";
		}

		public static string OKFormatPrice(double price, string language)
		{
			return price + " " + OKGetCurrency(price, language);
		}

		public static string OKGetCurrency(double price, string language)
		{
			var numStr = ((int)price).ToString().Trim();
			int index = numStr.Length - 1;
			char lastChar = '0';
			for (int i = index; i >= 0; i--)
			{
				if (Char.IsDigit(numStr[i]))
				{
					lastChar = numStr[i];
					break;
				}
			}
			string resultStr = numStr;


			switch (lastChar)
			{
				case '0': resultStr = "ОК"; break;
				case '1': resultStr = "ОК"; break;
				case '2': resultStr = "ОК"; break;
				case '3': resultStr = "ОК"; break;
				case '4': resultStr = "ОК"; break;
				case '5': resultStr = "ОК"; break;
				case '6': resultStr = "ОК"; break;
				case '7': resultStr = "ОК"; break;
				case '8': resultStr = "ОК"; break;
				case '9': resultStr = "ОК"; break;
			}

			return resultStr;
		}

		#endregion

		#region VK

		public static string VKFormatPrice(double price, string language)
		{
			return price + " " + VKGetCurrency(price, language);
		}

		public static string VKGetCurrency(string language)
		{
			return "ГОЛОС";
		}

		public static string VKGetCurrency(double price, string language)
		{
			var numStr = ((int)price).ToString().Trim();
			int index = numStr.Length - 1;
			char lastChar = '0';
			for (int i = index; i >= 0; i--)
			{
				if (Char.IsDigit(numStr[i]))
				{
					lastChar = numStr[i];
					break;
				}
			}
			string resultStr = numStr;


			switch (lastChar)
			{
				case '0': resultStr = "ГОЛОСОВ"; break;
				case '1': resultStr = "ГОЛОС"; break;
				case '2': resultStr = "ГОЛОСА"; break;
				case '3': resultStr = "ГОЛОСА"; break;
				case '4': resultStr = "ГОЛОСА"; break;
				case '5': resultStr = "ГОЛОСОВ"; break;
				case '6': resultStr = "ГОЛОСОВ"; break;
				case '7': resultStr = "ГОЛОСОВ"; break;
				case '8': resultStr = "ГОЛОСОВ"; break;
				case '9': resultStr = "ГОЛОСОВ"; break;
			}

			return resultStr;
		}

		#endregion

	}
}
#endif
