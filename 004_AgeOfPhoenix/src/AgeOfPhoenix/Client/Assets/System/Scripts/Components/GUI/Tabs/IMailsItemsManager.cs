namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    /// <summary>
    /// Marks a mail tab whose items are checked, marked read and deleted together.
    /// </summary>
    public interface IMailsItemsManager
    {
    }
}
