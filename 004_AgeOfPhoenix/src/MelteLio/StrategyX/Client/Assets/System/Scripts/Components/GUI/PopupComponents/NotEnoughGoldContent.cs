/*
 * Popup shown when gold is lacking, with a button that leads to the bank.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Client.System.Scripts.Components.GUI.Tabs;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents
{
    public class NotEnoughGoldContent : PopupContent
    {
        public void OnGoToBankClick()
        {
            // The popup closes before the bank window's Offers tab is opened.
            this.CloseSelf();
            Game.UI.GetTab<Bank_Tab>(WindowId.BankOffers, (int) Bank_Tab.Tabs.Offers).Open();
        }
    }
}
