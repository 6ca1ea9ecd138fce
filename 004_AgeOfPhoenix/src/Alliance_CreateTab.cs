/*
 * Collects the name, tag, description, language and banner for a new alliance and submits them
 * with the CreateAlliance RPC. Open clears the three text fields before showing the window, but
 * the selected language and banner stay as they were. ActivateCore only randomizes a banner when
 * none is set yet. The banner editor and language selector popups report back through callbacks
 * that store the value and raise a property change so the bindings update.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts;
using UnityEngine;
using Binding;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine.UI;
using AgeOfPhoenix.Client.System.Audio;

public class Alliance_CreateTab : ATab
{
    [SerializeField]
    GenericAllianceBannerWidget _bannerWidget;

    string _allianceName = string.Empty;

    [Bindable]
    string AllianceName
    {
        get { return _allianceName; }
        set { _allianceName = value; }
    }

    string _allianceTag = string.Empty;

    [Bindable]
    string AllianceTag
    {
        get { return _allianceTag; }
        set { _allianceTag = value; }
    }

    [Bindable]
    string AllianceDesc { get; set; }
    [Bindable]
    AsyncSprite AllianceLanguageFlag { 
        // The flag is loaded from the selected language on every read, so a new language only
        // shows once AllianceLanguageFlag is raised again.
        get { return IconPreloader.LoadLanguageIcon(_selectedLanguage);}
    }

    LanguageKind _selectedLanguage;

    [Bindable]
    string AllianceLanguageName
    {
        get { return _selectedLanguage.GetLocalizedName(); } 
    }
    [Bindable]
    AllianceBanner AllianceBanner { get; set; }

    [Bindable]
    string CreateAllianceCost { get { return "1,000"; } }


    public override void Open()
    {
        _allianceName = string.Empty;
        _allianceTag = string.Empty;
        AllianceDesc = string.Empty;
        OpenWindow();
    }

    protected override void ActivateCore(object data)
    {
        // A banner chosen earlier, whether random or from the editor, survives closing and
        // reopening the tab.
        if (AllianceBanner == null)
        {
            RandomizeBanner();
        }

        MakeBindReadyAndRebindAll();
    }

    public void RandomCrest()
    {
        RandomizeBanner();
        // The auto-property does not notify by itself, so the change is raised here after the
        // banner is replaced.
        RaisePropertyChanged("AllianceBanner");
    }

    void RandomizeBanner()
    {
        // Without a banner widget the banner is left as it is, which can still be null on first
        // activation.
        if (_bannerWidget == null)
        {
            return;
        }
        AllianceBanner = _bannerWidget.GetRandomBanner();
    }

    public void EditAllianceBanner()
    {
        var data = new AllianceBannerEditorContent.Data();
        data.Banner = AllianceBanner;
        // The editor opens in create mode, starting from the current banner.
        data.IsEditMode = false;
        data.OnEndEdit = OnFinishEdit;
        Game.UI.OpenPopup(PopupId.AllianceBannerEditor, data);
    }

    void OnFinishEdit(AllianceBanner banner)
    {
        AllianceBanner = banner;
        RaisePropertyChanged("AllianceBanner");
    }

    public void ChangeLanguage()
    {
        Game.UI.OpenPopup(
            PopupId.AllianceLanguageSelectorPopup,
            new AllianceLanguageSelectorContent.Data() { 
                Selected = (int)_selectedLanguage,
                OnSelectAction = OnLanguageChange
            });
    }
    
    void OnLanguageChange(int selected)
    {
        // Change is raised for the language name and flag so the bindings show the new language.
        _selectedLanguage = (LanguageKind)selected;
        RaisePropertyChanged("AllianceLanguageName");
        RaisePropertyChanged("AllianceLanguageFlag");
    }

    public void CreateAlliance()
    {
        // Name and tag are passed by ref, so the check can rewrite them; on failure RebindAll
        // pushes the current values back to the bound fields and nothing is sent.
        if (!Game.State.AlliancesManager.CheckAllianceData(ref _allianceName, ref _allianceTag))
        {
            RebindAll();
            return;
        }

        var param = new CreateAllianceParams
            {
                AllianceBanner = AllianceBanner,
                AllianceDescription = AllianceDesc,
                AllianceName = AllianceName,
                AllianceTag = AllianceTag,
                Language = _selectedLanguage,
            };

        Game.Rpc.CreateAlliance(param).Then(
            (responce) =>
            {
                if (!responce.Response.Result)
                {
                    // Lack of gold gets its own popup; other errors go through the generic error
                    // display.
                    if (responce.Response.ErrorMessageId == ErrorMessageId.NotEnoughGold) {
                        Game.UI.OpenPopup(PopupId.NotEnoughGoldPopup);
                    } else {
                        Game.UI.Manager.ShowError(responce.Response.ErrorMessageId);           
                    }
                }
                else
                {
                    // Success only plays the gold sound here; the tab itself is not closed or
                    // reset.
                    Game.Audio.Play(AudioId.Gold);
                }
            });
    }
}
