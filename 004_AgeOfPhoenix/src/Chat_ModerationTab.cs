/*
 * A moderation tab that, when activated, asks the server for chat moderation statistics and shows
 * the number of users waiting to be resolved. GetUserForBan requests a Kingdom chat user for the
 * moderator's culture. It then either opens the report detail popup with the response or shows the
 * server's error.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using System;
using UnityEngine;

public class Chat_ModerationTab : AnItemsTab
{
  [SerializeField]
  private Chat_ModerationItem _itemPrefab;
  private string _blamesCount = string.Empty;

  [Bindable]
  private bool HaveReports
  {
    get
    {
      return true;
    }
  }

  [Bindable]
  private string BlamesCount
  {
    get
    {
      return this._blamesCount;
    }
  }

  protected override void ActivateCore(object data)
  {
    this.UpdateModerationStats();
  }

  private void UpdateModerationStats()
  {
    Game.Rpc.GetChatModerationStatistics(MelteLio.StrategyX.Common.Api.Void.Instance).Then(res =>
    {
      // A failed response leaves the previously shown count in place.
      if (!res.Result.Result)
        return;
      this._blamesCount = string.Format(ScriptLocalization.ChatModerationHubCriminalRating, res.UsersToResolveCount, res.UsersToResolveCount);
      this.RaisePropertyChanged("BlamesCount");
    }, null, null);
  }

  public void GetUserForBan()
  {
    Game.Rpc.GetUserForBan(new ModeratorChat()
        {
            Chat = ChatKind.Kingdom,
            Culture = Game.State.ModerationManager.MyCulture
        }).Then(res =>
    {
      if (res.Result.Result)
      {
        Game.UI.OpenPopup(PopupId.ChatUserReportDetailPopup, res);
      }
      else
      {
        ErrorMessageId errorMessageId = res.Result.ErrorMessageId;
        Game.UI.Manager.ShowError(errorMessageId);
      }
    }, null, null);
  }
}
