/*
 * Collects text for an alliance wall post. Show stores the alliance id and clears the input.
 * ApplyMessage posts non-empty text and then closes.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;

public class AllianceWriteWallMessageContent : PopupContent
{
    [Binding.Bindable] public string Input { get; set; }

    private AllianceId _allianceId;

    protected override void Show(object data)
    {
        _allianceId = data as AllianceId;

        // Without an alliance id the popup is not shown.
        if (_allianceId == null) return;

        Input = string.Empty;

        MakeBindReadyAndRebindAll();

        base.Show(data);
    }

    public void ApplyMessage()
    {
        // Empty input posts nothing, but the popup still closes. The RPC's result is not awaited.
        if (!string.IsNullOrEmpty(Input))
        {
            var wallMessage = new AlliancePostWallMessageRequest
            {
                AllianceId = _allianceId,
                Text = Input
            };

            Rpc.PostAllianceWallMessage(wallMessage);
        }

        CloseSelf();
    }
}
