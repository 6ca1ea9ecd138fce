/*
 * Shows one social account link entry (icon, localized name, email and link time) and sends link,
 * unlink and restore requests to the social manager for this widget's link kind. Init takes the
 * kind from the service info and rebinds. With null it returns early, so the serialized kind
 * stays, CanLink is true, and Email and LinkTime show a dash.
 */
using Binding;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityAsyncSprite = UnityEngine.AsyncSprite;
using UnityEngine;
using UnityEngine.Events;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;

using AgeOfPhoenix.Client.Assets.System.Core;

public class SocialServiceItemWidget : APropertyBindableBehaviour
{
    [SerializeField]
    private SocialLinkKind _linkKind;
    private SocialLinkInfo _service;

    [Bindable]
    private UnityAsyncSprite Icon
    {
        get { return _linkKind.GetIcon(); }
    }

    [Bindable]
    private string Name
    {
        get
        {
            // The localization key is "Social" followed by the enum value's name, so renaming a
            // value changes which key is looked up.
            return ScriptLocalization.Get("Social" + _linkKind);
        }
    }

    [Bindable]
    private bool CanLink
    {
        // Linking is offered when there is no service info or when it has no account id.
        get { return _service == null || string.IsNullOrEmpty(_service.SocialAccountId); }
    }

    [Bindable] 
    private bool CanRestore
    {
        get { return !IsWebGlPlayer; }
    }

    [Bindable]
    private bool ShowEmail
    {
        get { return _service != null && !string.IsNullOrEmpty(_service.Email); }
    }

    [Bindable]
    private string Email
    {
        get { return _service == null ? "-" : _service.Email; }
    }

    [Bindable]
    private bool ShowLinkTime
    {
        get { return _service != null && _service.LinkedAtUTC > 0; }
    }

    [Bindable]
    private string LinkTime
    {
        // Filled whenever a service exists, even with a zero time; its visibility is controlled by
        // ShowLinkTime.
        get { return _service == null ? "-" : _service.LinkedAtUTC.ToDateTimeString(); }
    }

    [Bindable]
    private bool IsWebGlPlayer
    {
        get { return Application.platform == RuntimePlatform.WebGLPlayer; }
    }

    [Bindable]
    private bool ShowButtons
    {
        // On WebGL the buttons appear only for an account that is already linked; on other
        // platforms they always appear.
        get { return (!IsWebGlPlayer || !CanLink); }
    }

    public SocialLinkKind SocialKind
    {
        get { return _linkKind; }
        // Rebinds at once so that the icon and name follow the new kind.
        set
        {
            _linkKind = value;
            RebindAll();
        }
    }

    public void Init(SocialLinkInfo service)
    {
        if (service == null)
            return;

        _service = service;
        SocialKind = (SocialLinkKind)_service.SocialLinkKindId;
        MakeBindReadyAndRebindAll();
    }

    public void Link()
    {
        Game.State.SocialManager.StartLinkingProcess(_linkKind);
    }

    public void Unlink()
    {
        const int kindUnlink = (int)PopupId.Ok;
        // The service is unlinked only from the popup's accept action, after the warning is
        // confirmed.
        UI.OpenPopup((PopupId)kindUnlink,
        new OkContent.Data()
        {
            Content = ScriptLocalization.Get("PrivacyUnlinkWarningPopUpText"),

            AcceptEvent = () =>
            {
                Game.State.SocialManager.UnlinkService(_linkKind);
            },
            OkText = I2.Loc.ScriptLocalization.Unlink,
            Title = I2.Loc.ScriptLocalization.warning,
            ButtonColor = ButtonColor.Red,
            DisabelCloseBtn = false
        });
    }

    public void Restore()
    {
        Game.State.SocialManager.StartRestoringProcess(_linkKind);
    }
}
