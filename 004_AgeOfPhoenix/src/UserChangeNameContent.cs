/*
 * A popup for renaming the player. Show prefills the current name, builds the rename-card widget
 * and keeps that widget up to date while inventory changes. The card's apply action calls Rename.
 * Rename closes the popup with no request if the name is unchanged, and rejects lengths outside 4
 * to 15. A name that matches the last server-generated random name is sent as part parts indices;
 * any other name is sent as plain text. The random-name button and the Facebook copy button only
 * fill NameInput.
 */
using System;
using System.Linq;
using Binding;
using I2.Loc;
using AgeOfPhoenix.Client.Assets.System.Core;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Client.Api.Utils;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;

using UnityEngine.Events;

public class UserChangeNameContent : PopupContent
{
	public class Data
	{
		public UnityAction OnCloseEvent;
	}

	[SerializeField]
	private GenericItemWidget RenameUserItem;
	private InventoryItem _item;
	private RandomNameResponse _randomNameData;
	private string _randomName;
	private Data _data;

	#region

	[Bindable]
	public string NameInput { get; set; }

	[Bindable]
	public bool IsFacebookLoggedIn { get { return Game.State.SocialManager.IsFacebookLoggedIn; } }

	[Bindable]
	public string FacebookName { get; set; }

	#endregion

	protected override void Show(object data)
	{
		_data = data as Data;
		
		// The subscription is tied to this content's lifetime, so inventory updates refresh the
		// card only while it is alive.
		Game.State.Inventory.OnListenInventoryChanged(LifetimeDefinition.Lifetime, OnInventoryChanged_UpdateState);

		this.InitCard();

		NameInput = Game.State.PlayerName;
		if (IsFacebookLoggedIn)
		{
			FacebookName = Game.State.SocialManager.FullName;
		}
		MakeBindReadyAndRebindAll();

		base.Show(data);
	}

	private void InitCard()
	{
		_item = Game.State.Inventory.GetEx(ItemKind.CardChangePlayerName.ToString());
		RenameUserItem.Init(_item, false);
		RenameUserItem.ApplyAction = (itemId) => this.Rename();
		// The buy option appears only when the player holds no rename card.
		RenameUserItem.BuyVisible = _item.Count == 0;
		RenameUserItem.MakeBindReadyAndRebindAll();
	}

	void OnInventoryChanged_UpdateState(InventoryItems items)
	{
		// An inventory update containing either a player or a city rename card rebuilds the
		// widget, so its count and buy state stay current.
		if (items.Items.Any(item => item.Kind == ItemKind.CardChangePlayerName || item.Kind == ItemKind.CardChangeCityName))
		{
			this.InitCard();
		}
	}

	public void ButtonClick_RandomName()
	{
		Game.Rpc.GetRandomNameData(
			new GetRandomNameDataRequest()
			{
				ApplyChangesTo = ApplyNameChangesTo.ToPlayer
			}).Then((res) =>
			{
				_randomNameData = res;
				// An empty particle leaves a single space between the parts. For example, "Red",
				// "" and "Hill" give "Red Hill", while "Red", "of" and "Hill" give "Red of Hill".
				var particleContent = StringUtil.IsNullOrEmpty(_randomNameData.Particle.Content)
					? " " :
					string.Format(" {0} ", _randomNameData.Particle.Content);

				_randomName = string.Format("{0}{1}{2}",
					_randomNameData.FirstName.Content,
					particleContent,
					_randomNameData.LastName.Content);

				NameInput = _randomName;
				RaisePropertyChanged("NameInput");
			}
			);
	}

	private void Rename()
	{
		// Only spaces are trimmed here. For example, "  Bob " becomes "Bob", which has length 3
		// and is rejected by the 4 to 15 check below.
		NameInput = NameInput.Trim(' ');

		// Пользователь ничего не ввёл или тот же самый ник
		if (NameInput.Trim() == Game.State.PlayerName.Trim())
		{
			this.CloseSelf();
			if (_data != null && _data.OnCloseEvent != null)
				_data.OnCloseEvent();
			return;
		}

		// Ошибка при вводе
		if (NameInput.Length < 4 || NameInput.Length > 15)
		{
			Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data()
			{
				Content = ScriptLocalization.Error_length_name
			});

			return;
		}


		// Переименовывание по предложенным частям имени
		if (NameInput == _randomName)
		{
			// Sends the part indices saved from the last random-name reply, not the text. Editing
			// the suggestion by even one character sends it through the plain-name branch instead.
			var request = new ApplyRandomNameChanges()
			{
				ApplyTo = ApplyNameChangesTo.ToPlayer,
				FirstName = _randomNameData.FirstName.NameIndex,
				Particle = _randomNameData.Particle.NameIndex,
				LastName = _randomNameData.LastName.NameIndex

			};

			Game.Rpc.ChangeNameData(request).Then(req =>
			{
				if (req.Result)
				{
					CloseSelf();
					if (_data != null && _data.OnCloseEvent != null)
						_data.OnCloseEvent();
				}
				else
				{
					Game.UI.Manager.ShowError(req.ErrorMessageId);
				}
			});
		}
		else
		{
			// Переименование просто по имени
			Game.Rpc.ChangePlayerName(new ChangeNameRequest() { Name = NameInput }).Then(
				req =>
				{
					if (req.Result)
					{
						// Only the plain-name path updates the cached user name locally.
						Game.State.StartUserInfo.UserName = NameInput;
						CloseSelf();
						if (_data != null && _data.OnCloseEvent != null)
							_data.OnCloseEvent();
					}
					else
					{
						Game.UI.Manager.ShowError(req.ErrorMessageId);
					}
				});
		}
	}

	public void OnCopyNameButton()
	{
		NameInput = FacebookName;
		this.RebindAll();
	}
}
