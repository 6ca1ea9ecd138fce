/*
 * Hooks the title's buttons in Start: back calls the UI manager's Back with true, and close closes
 * all open UI.
 */
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Core;
using UnityEngine.EventSystems;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

public class TitleBlock : PopupTitleBlock
{
	//------- Serilize fields ------ 
	[SerializeField] Button _backButton;

	protected override void Start () 
	{
        _backButton.onClick.AddListener(() => { Game.UI.Manager.Back(true); });
        _closeButton.onClick.AddListener(() => { Game.UI.Manager.CloseAll(); });
    }
}
