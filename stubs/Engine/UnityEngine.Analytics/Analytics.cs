// Stand-in for UnityEngine.Analytics (Unity 5.5/5.6 Unity Analytics): records nothing and reports success.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    /// <summary>
    /// A user's gender as Unity Analytics takes it.
    /// </summary>
    public enum Gender
    {
        Male = 0,
        Female = 1,
        Unknown = 2
    }

    /// <summary>
    /// The outcome of an analytics call.
    /// </summary>
    public enum AnalyticsResult
    {
        Ok = 0,
        NotInitialized = 1,
        AnalyticsDisabled = 2
    }

    /// <summary>
    /// Unity Analytics: every call is dropped.
    /// </summary>
    public static class Analytics
    {
        public static AnalyticsResult SetUserId(string userId)
        {
            return AnalyticsResult.Ok;
        }

        public static AnalyticsResult SetUserBirthYear(int birthYear)
        {
            return AnalyticsResult.Ok;
        }

        public static AnalyticsResult SetUserGender(Gender gender)
        {
            return AnalyticsResult.Ok;
        }

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            return AnalyticsResult.Ok;
        }

        public static AnalyticsResult Transaction(string productId, decimal amount, string currency, string receiptPurchaseData, string signature)
        {
            return AnalyticsResult.Ok;
        }
    }
}
