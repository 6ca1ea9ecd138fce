// Stand-in for the Tune (TUNE Marketing Console) SDK for Unity (TuneSDK): it records nothing.
namespace TuneSDK
{
    /// <summary>
    /// Attribution and in-app event measurement; every call is dropped.
    /// </summary>
    public static class Tune
    {
        public static void Init(string advertiserId, string conversionKey)
        {
        }

        public static void MeasureSession()
        {
        }

        public static void MeasureEvent(TuneEvent tuneEvent)
        {
        }

        public static void SetUserId(string userId)
        {
        }

        public static void SetGender(TuneGender gender)
        {
        }

        public static void SetAge(int age)
        {
        }

        public static void SetDeepLink(string deepLinkUrl)
        {
        }
    }

    /// <summary>
    /// A user's gender as Tune records it.
    /// </summary>
    public enum TuneGender
    {
        MALE,
        FEMALE,
        UNKNOWN
    }

    /// <summary>
    /// An in-app event.
    /// </summary>
    public struct TuneEvent
    {
        public string name;
        public double? revenue;
        public string currencyCode;
        public TuneItem[] eventItems;

        public TuneEvent(string name)
        {
            this.name = name;
            revenue = null;
            currencyCode = null;
            eventItems = null;
        }
    }

    /// <summary>
    /// An item of an event.
    /// </summary>
    public struct TuneItem
    {
        public string name;
        public string attribute1;

        public TuneItem(string name)
        {
            this.name = name;
            attribute1 = null;
        }
    }
}
