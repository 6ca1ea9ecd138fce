/*
 * On click, opens the counselor tasks popup, unless a UI controller is already active, in which
 * case the click is ignored.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using UnityEngine;
using UnityEngine.EventSystems;

public class CounselorBubbleButton : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        if (Game.UI.Manager.HasActiveController)
        {
            return;
        }

        Game.UI.Manager.OpenPopup(PopupId.CounselorTasksPopup, null);
    }
}
