namespace AgeOfPhoenix.Client.System.Core.Extensions
{
    /// <summary>
    /// The category a boost is grouped under in the workshop's gem list, in the order the groups are shown.
    /// </summary>
    public enum BoostType
    {
        Military,
        Research,
        Economy,
        Undefined,
    }
}
