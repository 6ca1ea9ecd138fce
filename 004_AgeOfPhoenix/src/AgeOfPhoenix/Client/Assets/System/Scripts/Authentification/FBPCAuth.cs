namespace AgeOfPhoenix.Client.Assets.System.Scripts.Authentification
{
    /// <summary>
    /// Facebook sign-in of the PC build; FBService holds a field of it, which the mobile build leaves unset.
    /// </summary>
    public class FBPCAuth
    {
    }
}
