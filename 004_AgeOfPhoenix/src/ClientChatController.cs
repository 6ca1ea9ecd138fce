/*
 * Shows the recent messages of the currently active chat as prefab items under a container, and
 * opens the chat window tab that matches that chat. The list is rebuilt from scratch when the
 * component is enabled, when the active chat changes, and when the scene swap animation finishes.
 * Each rebuild also raises a change for the bindable chat icon.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using Binding;
using UnityEngine;
using System;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions;
using MelteLio.StrategyX.Common.Api;
using Object = UnityEngine.Object;

public class ClientChatController : APropertyBindableBehaviour
{
    [SerializeField] private Transform _itemsContainer;
    [SerializeField] private Chat_MessageShort _itemPrefab;

    [Bindable(ReturnType = typeof(ClientChatManager.ActiveChat))]
    private Enum CurrentChat { get { return Game.State.ChatManager.CurrentActiveChat; } }

    private bool IsAlliance { get { return Game.State.ChatManager.CurrentActiveChat == ClientChatManager.ActiveChat.AllianceChat; } }
    
    [Bindable]
    private AsyncSprite ChatTypeSprite {get {return Game.State.ChatManager.CurrentActiveChat.LoadIcon();}}

    private void Start()
    {
        // The subscription uses the game-wide lifetime, not one tied to this component.
        Game.State.ChatManager.ListenActiveChat(Game.Lifetime, OnChatChanged);
    }

    private void OnEnable()
    {
        // Yuck, but SwapScene could not come from pool, so subscribe on it again
        SwapSceneScreen.CustomOnAnimationFinished += FillMessages;
        FillMessages();
    }

    private void OnDisable()
    {
        SwapSceneScreen.CustomOnAnimationFinished -= FillMessages;
    }

    private void OnChatChanged()
    {
        FillMessages();
    }

    private void FillMessages()
    {
        // Every rebuild discards all existing items first, so the list mirrors
        // LastActiveChatMessages instead of growing.
        ClearContent();

        foreach (var chatMessage in Game.State.ChatManager.LastActiveChatMessages)
        {
            var messageItem = Object.Instantiate(_itemPrefab);
            messageItem.transform.SetParent(_itemsContainer, false);
            messageItem.gameObject.SetActive(true);
            messageItem.Init(chatMessage, IsAlliance);
        }

        RaisePropertyChanged("ChatTypeSprite");
    }

    private void ClearContent()
    {
        // Destroy only takes effect later in the frame, so each child is deactivated first to hide
        // it at once while the new items are added beside it.
        foreach (Transform child in _itemsContainer)
        {
            child.gameObject.SetActive(false);
            Destroy(child.gameObject);
        }
    }

    public void OpenChatWindow()
    {
        // Kingdom, language and alliance chats map to tab indices 0, 1 and 2 of the chat window;
        // any other value opens nothing.
        switch (Game.State.ChatManager.CurrentActiveChat)
        {
            case ClientChatManager.ActiveChat.KingdomChat: 
                Game.UI.GetTab<Chat_CommonTab>(WindowId.Chat).Open(); break;
            case ClientChatManager.ActiveChat.LanguageChat: 
                Game.UI.GetTab<Chat_LanguageTab>(WindowId.Chat, 1).Open(); break;
            case ClientChatManager.ActiveChat.AllianceChat: 
                Game.UI.GetTab<Chat_AllianceTab>(WindowId.Chat, 2).Open(); break;
        }
    }

    public void SwitchActiveChat()
    {
        Game.State.ChatManager.SwitchActiveChat();
        RaisePropertyChanged("ChatTypeSprite"); 
    }
}
