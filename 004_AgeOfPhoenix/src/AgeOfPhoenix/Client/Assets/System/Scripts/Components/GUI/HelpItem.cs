/*
 * A single help row that shows its entry's name and, when chosen, opens the help info window for
 * that entry. Init must supply the entry before the row binds.
 */
using UnityEngine;
using MelteLio.StrategyX.Common.Api;
using Binding;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class HelpItem : APropertyBindableBehaviour
    {
        HelpEntry _entry;

        #region Properties

        [Bindable]
        public string HeaderName { get { return _entry.Item; } }

        #endregion


        #region Methods

        public void Init(HelpEntry helpEntry)
        {
            _entry = helpEntry;
            MakeBindReadyAndRebindAll();
        }

        public void OpenHelpInfoTab()
        {
            // Opens tab index 0 of the HelpInfo window and passes it the stored entry.
            UI.GetTab<HelpInfoTab>(WindowId.HelpInfo, 0).Open(_entry);
        }
        #endregion
    }
}
