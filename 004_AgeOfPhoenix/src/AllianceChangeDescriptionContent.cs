/*
 * Edits the alliance description and its language. Show fills the input and language from the
 * stored alliance info only when the UI moved forward. Returning to the popup by moving back
 * through the UI history therefore keeps unsaved edits. Apply sends both to the server and closes
 * at once, without waiting for the reply.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class AllianceChangeDescriptionContent : PopupContent
{
    [Bindable]
    public string Input { get; set; }
    [Bindable]
    private AsyncSprite AllianceLanguageFlag
    {
        get { return IconPreloader.LoadLanguageIcon(_selectedLanguage); }
    }

    [Bindable]
    private string AllianceLanguageName
    {
        get { return _selectedLanguage.GetLocalizedName(); }
    }

    private LanguageKind _selectedLanguage;

    protected override void Show(object data)
    {
        if (Game.UI.Manager.GetHistoryDirection() == UIHistoryMoveDirection.Forward)
        {
            Input = State.AlliancesManager.UserAllianceInfo.AllianceDescription;
            _selectedLanguage = State.AlliancesManager.UserAllianceInfo.Language;
        }
        MakeBindReadyAndRebindAll();
        base.Show(data);
    }

    public void ChangeLanguage()
    {
        // The selector gets the language as its int value and reports the choice through
        // OnLanguageChange, which casts it back.
        Game.UI.OpenPopup(PopupId.AllianceLanguageSelectorPopup, new AllianceLanguageSelectorContent.Data()
        {
            Selected = (int)_selectedLanguage,
            OnSelectAction = OnLanguageChange
        });
    }
    private void OnLanguageChange(int selected)
    {
        _selectedLanguage = (LanguageKind)selected;
        RebindAll();
    }
    public void Apply()
    {
        // A null input sends nothing, but the popup still closes.
        if (Input != null)
        {
            Game.Rpc.ChangeAllianceDescription(new ChangeDescriptionRequest()
            {
                Text = Input,
                LanguageKind = _selectedLanguage
            }).Then((response) =>
            {
                // The callback reads Input and _selectedLanguage when the reply arrives, not the
                // values as they were sent.
                if (response.Result)
                {
                    // The text and the chosen language are both stored locally.
                    Game.State.AlliancesManager.UserAllianceInfo.AllianceDescription = Input;
                    Game.State.AlliancesManager.UserAllianceInfo.Language = _selectedLanguage;
                }
            });
        }
        this.CloseSelf();
    }
}
