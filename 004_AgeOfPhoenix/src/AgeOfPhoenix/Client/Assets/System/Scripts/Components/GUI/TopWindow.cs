/*
 * Shows itself through the UI manager in top-window mode and closes through CloseTopWindow,
 * notifying the manager with an opened or closed action after each.
 */
using AgeOfPhoenix.Client.Assets.System.Core;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class TopWindow : UIController
    {
        protected void Open()
        {
            Game.UI.Manager.ShowWindow(this, null, UIShowMode.TopWindow);
            Game.UI.Manager.NotifyOnUIAction(UIActionKind.TopWindowOpened, this);
        }

        public override void CloseSelf()
        {
            Game.UI.Manager.CloseTopWindow();
            Game.UI.Manager.NotifyOnUIAction(UIActionKind.TopWindowClosed, this);
        }
    }
}
