/*
 * Lets a click on the lock image go back one step in the UI, only on PC builds, outside tutorials,
 * and not from the name and picture tab. The enabled flag is tested because a disabled behaviour's
 * public methods can still be called by event wiring.
 */
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;

public class PCUILockImage : MonoBehaviour
{
    private void Start()
    {
        if (!Game.IsPCVersion)
        {
            enabled = false;
        }
    }

    public void OnLockImageClick()
    {
        if (!enabled || Game.TutorialManager.TutorialInProgress)
        {
            return;
        }
        if (Game.UI.Manager.GetCurrentTab() is ChangeNameAndUserPicTab)
        {
            return;
        }

        Game.UI.Manager.Back();
    }
}
