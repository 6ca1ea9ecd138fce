/*
 * Confirms expelling an alliance member, with an optional message. Show stores the member and
 * clears the message before binding. ExpelMember sends the request and closes all popups when the
 * reply arrives.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;

public class AllianceExpelMemberContent : PopupContent
{
    [Binding.Bindable] public string Title => string.Format(ScriptLocalization.ExpelFromAllianceConfirm, _user.UserName);
    [Binding.Bindable] public string Message { get; set; }

    private UserInfoCropped _user;

    protected override void Show(object data)
    {
        _user = data as UserInfoCropped;

        // Without a member the popup is not shown.
        if (_user == null) return;

        // Cleared on each Show so text from a previous member is not sent.
        Message = string.Empty;

        MakeBindReadyAndRebindAll();

        base.Show(data);
    }

    public void ExpelMember()
    {
        var exMemberRequest = new ExpelMemberRequest
        {
            MemberId = _user.UserId,
            OptionalMessage = Message
        };

        // The reply's content is not checked; all popups close once it arrives.
        Rpc.ExpelMember(exMemberRequest).Then(o => UI.Manager.CloseAllPopups(this));
    }
}
