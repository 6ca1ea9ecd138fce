/*
 * Popup content whose Open only forwards to the base PopupContent.Open.
 */
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

public class NotEnoughGemsContent : PopupContent
{
    public override void Open(object data = null)
    {
        base.Open(data);
    }
}
