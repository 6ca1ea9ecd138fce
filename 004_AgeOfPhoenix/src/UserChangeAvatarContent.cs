/*
 * Lets the user pick an avatar, either one sprite for each UserAvatarKind value or the social
 * profile picture, and applies the choice through an inventory card widget. Show loads the
 * sprites, builds one clickable widget per sprite, highlights the stored AvatarId and sets up the
 * card. Clicks update _selectedIndex, Avatar and IsSocialAvatarSelected. Applying the card calls
 * ChangeUserAvatar. When nothing has changed it just closes; otherwise it sends the choice to the
 * server and stores it locally only after a successful reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using JetBrains.Annotations;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Окно для смены аватара пользователя.
/// </summary>
public class UserChangeAvatarContent : PopupContent
{
    #region Sheets / Consts / Fields

    public class Data
    {
        /// <summary>
        /// Invoked after the popup closes, both when nothing changed and after a successful change.
        /// </summary>
        public UnityAction OnCloseEvent;
    }

    [SerializeField]
    private GenericBindableWidget _avatarItemPrefab;
    [SerializeField]
    private Transform _avatarsContainer;

    [SerializeField] private GenericItemWidget ChangeUserAvatarItem;

    private InventoryItem _item;
    /// <summary>
    /// Running counter that SetupAvatar uses to compare each widget's position with _selectedIndex.
    /// It is reset to 0 before the widgets are rebuilt.
    /// </summary>
    private int _index;
    /// <summary>
    /// Index into avatarsList of the chosen sprite. It starts from the stored AvatarId and is sent
    /// as the avatar number.
    /// </summary>
    private int _selectedIndex;
    private Data _data;
    private List<AsyncSprite> avatarsList = new List<AsyncSprite>();

    #endregion

    #region Constructors / Destructors
    #endregion

    #region Properties

    [Bindable]
    private AsyncSprite Avatar { get; set; }

    [UsedImplicitly, Bindable]
    private string FacebookAvatar
    {
        get { return Game.State.SocialManager.ProfilePhotoUrl; }
    }

    [UsedImplicitly, Bindable]
    private UserInfoCropped UserInfo
    {
        get { return Game.State.StartUserInfo;  }
    }

    [UsedImplicitly, Bindable]
    private bool IsFBLinked
    {
        get
        {
            return Game.State.SocialManager.IsFacebookLinked;
        }
    }

    [UsedImplicitly, Bindable]
    private bool IsSocialAvatarSelected { get; set; }

    #endregion

    protected override void Show(object data)
    {
        _data = data as Data;
        _selectedIndex = Game.State.AvatarId;

        IsSocialAvatarSelected = false;
        
        avatarsList = new List<AsyncSprite>();
        // Enum.GetValues returns the values sorted by their underlying value, so avatarsList[i]
        // belongs to the i-th kind in that order.
        foreach (var avatarKind in Enum.GetValues(typeof(UserAvatarKind)))
            avatarsList.Add(IconPreloader.LoadExternalSprite(avatarKind.ToString()));
        
        _index = 0;
        _avatarsContainer.RefillItems(_avatarItemPrefab, avatarsList, SetupAvatar);

        Game.State.Inventory.OnListenInventoryChanged(LifetimeDefinition.Lifetime, OnInventoryChanged_UpdateState);
        
        
        InitCard();
        // AvatarId is used directly as a list index, so it must lie within 0..avatarsList.Count-1.
        Avatar = avatarsList[_selectedIndex];
                
        MakeBindReadyAndRebindAll();
        
        // When the stored avatar is the social icon, that option is marked selected after the
        // first rebind.
        if (Game.State.StartUserInfo.UserAvatarInfo.UseSocialIcon)
        {
            IsSocialAvatarSelected = true;
            RaisePropertyChanged("IsSocialAvatarSelected");
        }
        base.Show(data);
    }

    private void InitCard()
    {
        _item = Game.State.Inventory.GetEx(ItemKind.CardChangePlayerAvatar.ToString());
        ChangeUserAvatarItem.Init(_item, false);
        ChangeUserAvatarItem.ApplyAction = itemId =>
        {
            ChangeUserAvatar();
        };
        // The buy option is shown only when the user owns no avatar-change card.
        ChangeUserAvatarItem.BuyVisible = _item.Count == 0;
        ChangeUserAvatarItem.MakeBindReadyAndRebindAll();
    }

    #region Listeners
    
    private void SetupAvatar(GenericBindableWidget widget, AsyncSprite sprite)
    {
        widget.SetValue("Icon", sprite);

        // While the social icon is in use, no grid widget is highlighted.
        if (!Game.State.StartUserInfo.UserAvatarInfo.UseSocialIcon)
            widget.SetValue("Highlighted", _index == _selectedIndex);

        // The closure captures the sprite, and OnClickAvatar finds its index by reference in
        // avatarsList.
        widget.Click += () => OnClickAvatar(sprite);
        _index++;
    }

    private void OnInventoryChanged_UpdateState(InventoryItems items)
    {
        if(items.Items.Any(item => item.Kind == ItemKind.CardChangePlayerAvatar || item.Kind == ItemKind.CardChangePlayerAvatar))
            InitCard();
    }

    private void OnClickAvatar(AsyncSprite sprite)
    {
        var index = avatarsList.IndexOf(sprite);

        // Widgets are matched to sprites by child order. Example: clicking the third sprite gives
        // index 2, so only widgets[2] is highlighted.
        var widgets = _avatarsContainer.GetComponentsInChildren<GenericBindableWidget>();
        for (var i = 0; i < widgets.Length; i++)
        {
            var item = widgets[i];
            item.SetValue("Highlighted", index == i);
            item.MakeBindReadyAndRebindAll();
        }

        _selectedIndex = index;
        Avatar = sprite;
        RaisePropertyChanged("Avatar");

        IsSocialAvatarSelected = false;
        RaisePropertyChanged("IsSocialAvatarSelected");
    }

    public void OnClickSocialAvatar()
    {
        // Removes the grid highlight but keeps _selectedIndex, so that index is still sent as
        // Avatar together with UseSocialIcon true.
        var selectedWidget = _avatarsContainer.GetComponentsInChildren<GenericBindableWidget>()[_selectedIndex];
        selectedWidget.SetValue("Highlighted", false);
        selectedWidget.MakeBindReadyAndRebindAll();

        IsSocialAvatarSelected = true;
        RaisePropertyChanged("IsSocialAvatarSelected");
    }

    private void ChangeUserAvatar()
    {
        // When neither the avatar index nor the social flag differs from the stored state, the
        // popup closes without a server call.
        if (Game.State.AvatarId == _selectedIndex
            && Game.State.StartUserInfo.UserAvatarInfo.UseSocialIcon == IsSocialAvatarSelected)
        {
            CloseSelf();
            if (_data != null && _data.OnCloseEvent != null)
                _data.OnCloseEvent.Invoke();
            return;
        }

        var selectedAvatarInfo = new UserAvatarInfo
        {
            Avatar = (uint)_selectedIndex,
            UseSocialIcon = IsSocialAvatarSelected
        };
        Game.Rpc.
            ChangePlayerAvatar(selectedAvatarInfo).
            Then(ans =>
                 {
                     if (ans.Result)
                     {
                         // Local state changes only after the server confirms. On failure the
                         // popup stays open and shows the error.
                         Game.State.StartUserInfo.UserAvatarInfo = selectedAvatarInfo;
                         CloseSelf();
                         if (_data != null && _data.OnCloseEvent != null)
                             _data.OnCloseEvent.Invoke();
                     }
                     else
                     {
                         Game.UI.Manager.ShowError(ans.ErrorMessageId);
                     }
                 });
    }
    #endregion
}
