/*
 * Confirmation popup that shows a kingdom location as coordinates and, on Go To, runs the caller's
 * optional callback and closes. Show ignores data that is not a Data instance.
 */
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using System;

public class GoToCoordinatesConfirmContent : PopupContent
{
    public class Data
    {
        public KingdomLocation Location;
        public Action SuccessCallback;
    }

    private Data _data = null;

    [Binding.Bindable]
    private string Coordinates
    {
        // A location of X 12, Y 40 binds as "X:12, Y:40".
        get { return string.Format("X:{0}, Y:{1}", _data.Location.X, _data.Location.Y); }
    }

    protected override void Show(object data)
    {
        _data = data as Data;
        if (_data == null)
        {
            return;
        }

        MakeBindReadyAndRebindAll();
        base.Show(data);
    }

    public void OnGoToClick()
    {
        if (_data.SuccessCallback != null)
        {
            _data.SuccessCallback();
        }

        CloseSelf();
    }
}
