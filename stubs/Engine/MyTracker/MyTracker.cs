// Stand-in for the myTracker SDK for Unity (namespace MailRu): the tracker records nothing.
using System.Collections.Generic;
using UnityEngine.Purchasing;

namespace MailRu
{
    /// <summary>
    /// A tracker of sessions, events and purchases.
    /// </summary>
    public interface IMyTracker
    {
        void SetUserId(string userId);

        void InitTracker(int bufferingPeriod);

        void TrackEvent(string name);

        void TrackEvent(string name, Dictionary<string, string> eventParams);

        void TrackPurchaseEvent(Product product, double price);
    }

    /// <summary>
    /// Makes trackers.
    /// </summary>
    public static class MyTracker
    {
        public static IMyTracker CreateTracker(string appId, bool isDebug)
        {
            return new Tracker();
        }

        /// <summary>
        /// Drops every call.
        /// </summary>
        private class Tracker : IMyTracker
        {
            public void SetUserId(string userId)
            {
            }

            public void InitTracker(int bufferingPeriod)
            {
            }

            public void TrackEvent(string name)
            {
            }

            public void TrackEvent(string name, Dictionary<string, string> eventParams)
            {
            }

            public void TrackPurchaseEvent(Product product, double price)
            {
            }
        }
    }
}
