/*
 * Popup shown while a research is running, with a button leading to its description.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

public class ResearchInProcessContent : PopupContent
{
    protected override void Show(object data)
    {
        MakeBindReadyAndRebindAll();
        base.Show(data);
    }

    public void OnGoToProcessClick()
    {
        CloseSelf();
        // If no research is active, the click only closes the popup.
        if (Game.State.ResearchLab.ActiveResearch != null)
        {
            Game.UI.GetTab<GeneralInfoTab>(WindowId.GeneralInformation, (int) GeneralInfoTab.Tabs.ResearchDescription)
                .Open(Game.State.ResearchLab.ActiveResearch.Research.ResearchId, -1);
        }
    }
}
