/*
 * One entry in the alliance shop history. Init stores the event, fills the nested item widget from
 * the shop item data and rebinds. The bindable properties then read the user, quantity, time and
 * the added-or-bought flag from that event.
 */
using UnityEngine;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;

public class AllianceShopHistoryWidget : APropertyBindableBehaviour
{
    [SerializeField]
    private GenericItemWidget _item;

    AllianceShopEvent _event;

    [Bindable]
    private string UserName
    {
        get
        {
            return UserInfo == null ? string.Empty : UserInfo.UserName.ToNoBreakSpaces();
        }
    }
    
    [Bindable]
    private UserInfoCropped UserInfo
    {
        get
        {
            return _event.User;
        }
    }

    [Bindable]
    private AllianceBanner AllianceBanner
    {
        get
        {
            // IsInAlliance checks both the user and its alliance info, so a missing one gives a
            // null banner here and an empty tag below.
            return IsInAlliance ? UserInfo.AllianceInfo.AllianceBanner : null;
        }
    }
    
    [Bindable]
    private bool IsInAlliance
    {
        get
        {
            return UserInfo != null && UserInfo.AllianceInfo != null;
        }
    }

    [Bindable]
    private bool IsAdded
    {
        get
        {
            return _event.IsAddedOrBought;
        }
    }
    
    [Bindable]
    private string AllianceTag
    {
        get
        {
            return IsInAlliance ? UserInfo.AllianceInfo.GetTag() : string.Empty;
        }
    }
    
    [Bindable]
    private string ItemsCount
    {
        get
        {
            return _event.Quantity.ToString();
        }
    }

    [Bindable]
    private string TimeUtc
    {
        get
        {
            var added = "<color=#B9D35DFF>{0}</color>";
            var taken = "<color=#BD543FFF>{0}</color>";

            // Picks the added or purchased text and wraps it in a colour tag, then uses the result
            // as the format string for the date. For example, "Added {0}" becomes the colour tag
            // around "Added " plus the date text, so both localized strings need a {0}
            // placeholder.
            var text = _event.IsAddedOrBought ? string.Format(added, ScriptLocalization.Get("AllianceStoreHistoryTimeAdded")) : string.Format(taken, ScriptLocalization.Get("AllianceStoreHistoryTimePurchased"));
            return string.Format(text, _event.TimeOfEventTicks.ToDateTimeString());
        }
    }

    public void Init(AllianceShopEvent historyEvent)
    {
        // A null event leaves the widget's previous state and bindings untouched.
        if (historyEvent == null)
        {
            return;
        }

        _event = historyEvent;

        var itemData = Data.GetShopItemById(historyEvent.ItemId);

        _item.Init(itemData, false);

        MakeBindReadyAndRebindAll();
    }

    public void OnUserInfoClick()
    {
        UserInfo.ShowInfo();
    }
}
