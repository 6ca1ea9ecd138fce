/*
 * Holds the bound chat input text and hands non-empty text to the OnSendMessage callback. It can
 * also append a map location tag picked in the markers tab.
 */
using UnityEngine;
using UnityEngine.Events;
using System;
using Binding;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using Map.Utils;

public class ChatBottomSendPanel : APropertyBindableBehaviour
{
    public Action<string> OnSendMessage;

    [Bindable]
    string InputMessage { get; set; }

    public void SendChatMessage()
    {
        // Null or empty input is never sent. Sending does not clear the text; ClearInputMessage
        // does that.
        if (String.IsNullOrEmpty(InputMessage))
        {
            return;
        }

        if (OnSendMessage != null)
        {
            OnSendMessage(InputMessage);
        }       
    }

    public void ClearInputMessage()
    {
        InputMessage = String.Empty;
    }

    public void AddMarkerToMessage()
    {
        Game.UI.GetTab<Kingdom_MarkersTab>(WindowId.Markers).OpenForSelect(OnSelectLOcation);
    }

    public void OnSelectLOcation(MapPoint location)
    {
        // Appends to the text rather than replacing it; for example, point (120, 45) adds <loc
        // pos=120,45>.
        InputMessage += String.Format("<loc pos={0},{1}>", location.x, location.y);
    }
}
