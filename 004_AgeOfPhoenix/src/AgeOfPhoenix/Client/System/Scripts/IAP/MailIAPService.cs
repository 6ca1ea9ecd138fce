/*
 * Starts a web-shop purchase by asking the server for a redirect link for a bank offer and opening
 * it with Application.OpenURL. The class is a singleton created on first use and kept across scene
 * loads. The request carries the player's IP address from Network.player, the offer's unique id
 * and the offer's localized title.
 */
using System;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using UnityEngine;
using UnityEngine.Purchasing;

namespace AgeOfPhoenix.Client.System.Scripts.IAP
{
    public class MailIAPService : MonoBehaviour
    {
        private static MailIAPService _instance;

        public static MailIAPService Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                // Creates the component on its own GameObject and keeps that object across scene
                // loads.
                _instance = (new GameObject("MailIAPService", typeof(MailIAPService))).GetComponent<MailIAPService>();
                DontDestroyOnLoad(_instance.gameObject);
                return _instance;
            }
        }

        public void InitiatePurchase(string productId, BankOffer offer, Action onAction)
        {
            MRPurchasingParams purchasingParams = new MRPurchasingParams
            {
                IpAddress = Network.player.ipAddress.ToString(),
                UniqueOfferId = offer.UniqueOfferId,
                LocalizedDescription = GetProductDescription(productId, offer)
            };
            // A failed result shows the server's error message id instead of opening a link.
            // onAction runs after either outcome, once the server has answered.
            Rpc.GetMRGShopRedirectLink(purchasingParams).Then(answer =>
            {
                if (answer.Result.Result)
                {
                    Application.OpenURL(answer.RedirectLink);
                }
                else
                {
                    UI.Manager.ShowError(answer.Result.ErrorMessageId);
                }

                if (onAction != null)
                {
                    onAction();
                }
            });
        }


        /// <summary>
        /// Uses only the offer's localized title as the description.
        /// </summary>
        private string GetProductDescription(string productId, BankOffer offer)
        {           
            return offer.GetLocalizedTitle();
        }
    }
}
