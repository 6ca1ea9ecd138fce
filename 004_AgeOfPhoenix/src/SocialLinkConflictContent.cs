/*
 * Popup shown when a social login is already linked to another game account: it shows the linked
 * account and the local one side by side and lets the user keep either. The caller passes
 * SocialData with the server response and the provider. Show colours the two widgets by influence,
 * builds a LinkedUser for the local account from current game state, selects local by default and
 * opens.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;

public class SocialLinkConflictContent : PopupContent
{
    public class SocialData
    {
        public readonly LinkedUserResponse resp;
        public readonly SocialLinkKind socialProvider;
        public SocialData(LinkedUserResponse response, SocialLinkKind provider)
        {
            resp = response;
            socialProvider = provider;
        }

    }
    [Binding.Bindable]
    private bool LocalDataIsSelected { get; set; }

    [Binding.Bindable(ReturnType = typeof(SocialManager.SocialProvider))]
    private System.Enum SocialPrivider { get { return _data.socialProvider; } }

    [UnityEngine.SerializeField]
    LinkedUserWidget _fbData;
    [UnityEngine.SerializeField]
    LinkedUserWidget _localData;

    SocialData _data;

    protected override void Show(object data)
    {
        _data = data as SocialData;
        if (_data == null)
            return;

        // Strict comparison: linked 5000 against local 3000 marks linked green and local red; on a
        // tie of 3000 each, local is green.
        if (_data.resp.LinkedUser.Influence > (long) Game.State.Inventory.Influence.Count)
        {
            _fbData.ColorTag = "green";
            _localData.ColorTag = "red";
        }
        else
        {
            _fbData.ColorTag = "red";
            _localData.ColorTag = "green";
        }

        _fbData.Init(_data.resp.LinkedUser);

        // Only the creation and link dates come from the response; every other field is taken from
        // the local game state.
        var localUserData = new LinkedUser()
        {
            Name = Game.State.StartUserInfo.UserName,
            CitadelLevel = Game.State.City.GetEffectiveLevelOfBuilding(BuildingType.Citadel),
            DateUserCreated = _data.resp.MyDateUserCreated,
            DateUserLinked = _data.resp.MyDateUserLinked,
            Influence = (long)Game.State.Inventory.Influence.Count,
            Kingdom = Game.State.MapManager.Context.CurrentKingdomId,
            UserId = Game.State.StartUserInfo.UserId
        };

        _localData.Init(localUserData);

        LocalDataIsSelected = true;

        MakeBindReadyAndRebindAll();
        base.Show(data);
    }

    /// <summary>
    /// Re-links the provider to this account; on success the popup closes, otherwise the error id
    /// from the result is shown and the popup stays open.
    /// </summary>
    public void RewriteLinkedData()
    {
        Game.State.SocialManager.LinkService(_data.socialProvider).Then(res =>
        {
            if(res.Result)
                CloseSelf();
            else
                Game.UI.Manager.ShowError(res.ErrorMessageId);
        });
    }

    public void RestoreLinkedData()
    {
        Game.State.SocialManager.StartRestoringProcess(_data.socialProvider);
    }

    public void SetLocalSelected()
    {
        LocalDataIsSelected = true;
        // The name string must match the property name for bound views to refresh.
        RaisePropertyChanged("LocalDataIsSelected");
    }

    public void SetFbSelected()
    {
        LocalDataIsSelected = false;
        RaisePropertyChanged("LocalDataIsSelected");
    }
}
