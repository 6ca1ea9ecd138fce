using MelteLio.StrategyX.Common.Api;
using UnityEngine.Purchasing;

namespace MelteLio.StrategyX.Client.Assets.MRGService
{
    /// <summary>
    /// The game's link to the MRGS services, which register the player and track purchases. The MRGS
    /// SDK is not part of this build, so nothing is sent.
    /// </summary>
    public class MRGService
    {
        private static readonly MRGService _instance = new MRGService();

        public static MRGService Instance
        {
            get { return _instance; }
        }

        public void RegisterUser(string userId)
        {
        }

        public void TrackPurchase(PurchaseEventArgs eventArgs, BankOffer bankOffer, double priceInUSD)
        {
        }
    }
}
