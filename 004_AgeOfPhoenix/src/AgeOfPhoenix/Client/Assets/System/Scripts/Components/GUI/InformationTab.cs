/*
 * Shows the localized game rules text in a tab, rebinding its bound text on each activation so the
 * current localization is shown.
 */
using I2.Loc;
using Binding;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class InformationTab : ATab
    {
        [Bindable]
        private string Text { get { return ScriptLocalization.Get("GameRules_Text"); } }
        protected override void ActivateCore(object data)
        {
            base.ActivateCore(data);
            MakeBindReadyAndRebindAll();
        }
    }
}
