/*
 * Requests the banned users on activation. When they arrive, it sets the empty flag, rebuilds one
 * widget per user and then rebinds, so the view sees both the flag and the list.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class BlacklistTab : AnItemsTab
{
    [SerializeField]
    private GenericAllianceMemberWidget ItemPrefab;

    [Binding.Bindable]
    public bool IsBlacklistEmpty { get; set; }

    protected override void ActivateCore(object data)
    {
        Game.Rpc.GetBannedUsers(Void.Instance).Then(OnBannedUsersRecieved);
    }

    private void OnBannedUsersRecieved(BannedUsersList bannedUsersList)
    {
        IsBlacklistEmpty = !bannedUsersList.Users.Any();
        RefillItems(ItemPrefab, bannedUsersList.Users, (widget, user) => widget.Init(user));
        RebindAll();
    }
}
