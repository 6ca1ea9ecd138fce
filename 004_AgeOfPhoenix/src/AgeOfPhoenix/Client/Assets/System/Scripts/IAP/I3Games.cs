/*
 * Holds two constants, a store name string and an integer app id, with no behaviour.
 */
namespace AgeOfPhoenix.Client.Assets.System.Scripts.IAP
{
    public class I3Games
    {
        public const string StoreName = "i3";
        public const int app_id = 16;
    }
}
