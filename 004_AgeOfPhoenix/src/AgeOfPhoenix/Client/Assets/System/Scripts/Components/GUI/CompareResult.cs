namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// How a boost value compares with the value it is shown against.
    /// </summary>
    public enum CompareResult
    {
        Less,
        Equals,
        More,
    }
}
