/*
 * Popup asking to leave the game; its Open and Show only forward to the base, and ExitGame quits
 * the application, which Unity ignores in the editor.
 */
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using UnityEngine;

public class ExitGameContent : PopupContent
{
    public override void Open(object data = null)
    {
        base.Open(data);
    }

    protected override void Show(object data)
    {
        base.Show(data);
    }

    public void ExitGame()
    {
        Application.Quit();
    }
}
