/*
 * A chat panel that shows the messages of the active chat, with tabs to switch between chats and
 * bindable properties for the icon and the no-alliance text. Start subscribes to active-chat
 * changes, gives each tab the switch callback and marks the one that matches the current chat.
 * Whenever the widget is enabled, when a switch-screen animation ends, when a tab is picked or
 * when the active chat changes, FillMessages destroys the listed items and builds one prefab
 * instance per message in LastActiveChatMessages. OpenChatWindow opens the chat window's tab that
 * matches the current chat.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using Binding;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MelteLio.StrategyX.Client.Assets.System.Scripts.PC;

public class ClientChatWidget : APropertyBindableBehaviour {
    [SerializeField] private Transform _itemsContainer;
    [SerializeField] private Chat_MessageShort _itemPrefab;

    [SerializeField] private List<PCChatWidgetTab> _tabs = new List<PCChatWidgetTab>();
    
    /// <summary>
    /// The value is returned as Enum, and the attribute tells the binding it holds a
    /// ClientChatManager.ActiveChat.
    /// </summary>
    [Bindable(ReturnType = typeof(ClientChatManager.ActiveChat))]
    private Enum CurrentChat {
        get { return Game.State.ChatManager.CurrentActiveChat; }
    }

    private bool IsAlliance {
        get { return Game.State.ChatManager.CurrentActiveChat == ClientChatManager.ActiveChat.AllianceChat; }
    }

    [Bindable]
    private AsyncSprite ChatTypeSprite {
        get { return MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions.ActiveChatEx.LoadIcon(Game.State.ChatManager.CurrentActiveChat); }
    }

    [Bindable]
    private bool ShowNoAllianceText {
        // True only in alliance chat while the user has no alliance info.
        get { return IsAlliance && Game.State.AlliancesManager.UserAllianceInfo == null; }
    }

    private void Start() {
        Game.State.ChatManager.ListenActiveChat(Game.Lifetime, OnChatChanged);

        _tabs.ForEach(tab => {
            tab.Init(OnSwitchTab);
            // Only the tab whose ChatKind equals the current chat is shown as active.
            tab.IsActive = tab.ChatKind == Game.State.ChatManager.CurrentActiveChat;
        });

        MakeBindReadyAndRebindAll();
    }

    private void OnEnable() {
        // The list is rebuilt at once and again each time a swap-screen animation finishes, for as
        // long as the widget stays enabled.
        SwapSceneScreen.CustomOnAnimationFinished += FillMessages;
        FillMessages();
    }

    private void OnDisable() {
        SwapSceneScreen.CustomOnAnimationFinished -= FillMessages;
    }

    private void OnSwitchTab(ClientChatManager.ActiveChat kind) {
        Game.State.ChatManager.CurrentActiveChat = kind;

        // Tabs are updated after the manager is set, so the active tab follows the value just
        // stored.
        _tabs.ForEach(tab => tab.IsActive = tab.ChatKind == Game.State.ChatManager.CurrentActiveChat);

        FillMessages();
    }

    private void OnChatChanged() {
        FillMessages();

        _tabs.ForEach(tab => tab.RefreshTab());
    }

    private void FillMessages() {
        ClearContent();

        foreach (var message in Game.State.ChatManager.LastActiveChatMessages) {
            var item = Instantiate(_itemPrefab);
            item.transform.SetParent(_itemsContainer, false);
            item.gameObject.SetActive(true);
            // IsAlliance is read once per item from the current chat, so the items match the chat
            // being shown.
            item.Init(message, IsAlliance);
        }
        RebindAll();
    }

    private void ClearContent() {
        foreach (Transform msg in _itemsContainer) {
            // Destroy is carried out only at the end of the frame, so each old item is hidden
            // right away and does not show beside the new ones until then.
            msg.gameObject.SetActive(false);
            Destroy(msg.gameObject);
        }
    }

    public void OpenChatWindow() {
        // Kingdom, language and alliance chat open tabs 0, 1 and 2 of the chat window; any other
        // value opens nothing.
        switch (Game.State.ChatManager.CurrentActiveChat) {
            case ClientChatManager.ActiveChat.KingdomChat:
                Game.UI.GetTab<Chat_CommonTab>(WindowId.Chat, 0).Open();
                break;
            case ClientChatManager.ActiveChat.LanguageChat:
                Game.UI.GetTab<Chat_LanguageTab>(WindowId.Chat, 1).Open();
                break;
            case ClientChatManager.ActiveChat.AllianceChat:
                Game.UI.GetTab<Chat_AllianceTab>(WindowId.Chat, 2).Open();
                break;
        }
    }

    public void SwitchActiveChat() {
        Game.State.ChatManager.SwitchActiveChat();
        // Rebinding refreshes the bound properties, such as the chat icon and the no-alliance
        // text, for the new chat.
        RebindAll();
    }
}
