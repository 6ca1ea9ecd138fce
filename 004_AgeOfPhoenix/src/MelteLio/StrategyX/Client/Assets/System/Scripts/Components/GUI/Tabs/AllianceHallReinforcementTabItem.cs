/*
 * One numbered row in the reinforcement list, with a section that opens to show the
 * reinforcement's hero and troops. Init stores the entry, its army and its hero, then asks the
 * server for the sender's user info. The row is bound only when that reply arrives, and the open
 * flag is reset at that point. OnItemClick toggles the open state, raises change notices for the
 * flag and the rotation, and rebuilds the detail lines. Each line is made from one of two prefabs
 * and filled by named values.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Tabs
{
	public class AllianceHallReinforcementTabItem : APropertyBindableBehaviour
	{
		[SerializeField] 
		private GameObject _armyInfoContainer;

		[SerializeField] private GenericBindableWidget _heroLinePrefab;
		[SerializeField] private GenericBindableWidget _troopLinePrefab;

		private AHReinforcementEntry _entry;
		
		private UserInfoCropped _userInfo;

		private ArmyState _army;

		private HeroInfo _heroInfo;

		private int _numberInOrder;

		/// <summary>
		/// Starts false and is set back to false each time the user info reply is bound.
		/// </summary>
		private bool _isDetailedViewOpened;

		#region Bindable

		[Bindable]
		private string Number
		{
			get { return _numberInOrder.ToString(); }
		}

		[Bindable]
		private UserInfoCropped UserInfo
		{
			get { return _userInfo; }
		}
		[Bindable]
		private bool HasUserInfo
		{
			get { return _userInfo != null; }
		}

		[Bindable]
		private string UserName
		{
			// Valid only once the user info reply has arrived; HasUserInfo is false before then.
			get { return _userInfo.UserName; }
		}

		[Bindable]
		private string ArmyCount
		{
			get { return _army.Count.ToCommaString(); }
		}

		[Bindable]
		private bool IsDetailedViewOpened
		{
			get { return _isDetailedViewOpened; }
		}
		/// <summary>
		/// Bound rotation: -90 degrees about Z while open, none while closed.
		/// </summary>
		[Bindable]
		private Quaternion IsRestored
		{
			get
			{
				var q = Quaternion.identity;
				q.eulerAngles =  new Vector3(0, 0, IsDetailedViewOpened ? -90 : 0);
				return q;
			}
		}

		#endregion

		public void Init(AHReinforcementEntry entry, int numberInOrder)
		{
			_entry = entry;
			_army = entry.ReinforcementArmy;
			_heroInfo = entry.HeroInReinforcement;

			_numberInOrder = numberInOrder;
			Game.Rpc.GetUserInfo(entry.ReinforcementId.UserId).Then(info =>
			{
				_userInfo = info;
				
				_isDetailedViewOpened = false; 
				MakeBindReadyAndRebindAll();
			});
		}

		public void OnItemClick()
		{
			// These property names are passed as strings, so renaming either property means
			// changing these strings too.
			_isDetailedViewOpened = !_isDetailedViewOpened;
			RaisePropertyChanged("IsDetailedViewOpened");
			RaisePropertyChanged("IsRestored");
			
			FillItems();
		}
		private void FillItems()
		{
			// This check runs after the change notices above, so the container's active state at
			// that moment decides whether lines are rebuilt. If it is inactive, the old lines stay
			// as they are.
			if (!_armyInfoContainer.activeInHierarchy)
			{
				return;
			}
			
			// Unity's Destroy takes effect at the end of the frame, so the old children still
			// exist next to the new ones for the rest of this call.
			foreach (Transform child in _armyInfoContainer.transform) {
				Destroy(child.gameObject);
			}
			
			if (_heroInfo != null)
			{
				InitHeroLine(_heroInfo);
			}

			for (int i = 0; i < _army.Troops.Count; i++)
			{
				// Only one line is marked first: the hero line if there is a hero, otherwise troop
				// 0. For example, with no hero and three troops, only the first troop is marked.
				bool isFirstInList = i == 0 && _heroInfo == null;
				InitTroopLine(_army.Troops[i], isFirstInList);
			}

			RebindAll();
		}
		private void InitHeroLine(HeroInfo hero)
		{
			GenericBindableWidget heroLine = Instantiate(_heroLinePrefab);
			
			heroLine.SetValue("HeroAvatar", IconPreloader.LoadHeroAvatar(hero));
			heroLine.SetValue("HeroName", hero.NameInfo.Name);
			// The localized label, a space, then the number, for example the label followed by "
			// 12".
			heroLine.SetValue("HeroLevel", I2.Loc.ScriptLocalization.Level + " " + hero.Level);
			heroLine.SetValue("IsFirstInList", true);
			heroLine.SetValue("HeroTypeIcon", IconPreloader.LoadHeroClassIcon((HeroKind)hero.SkinInfo.Skin));
			
			// Passing false keeps the prefab's local layout values under the container, not its
			// world position.
			heroLine.transform.SetParent(_armyInfoContainer.transform, false);
			heroLine.gameObject.SetActive(true);
			heroLine.MakeBindReadyAndRebindAll();
		}
		private void InitTroopLine(Troop troop, bool isFirstInList)
		{
			GenericBindableWidget troopLine = Instantiate(_troopLinePrefab);
			
			troopLine.SetValue("TroopIcon", IconPreloader.LoadIcon(troop.CombatUnitType, false));
			troopLine.SetValue("TroopName", troop.CombatUnitType.GetLocalizedName());
			troopLine.SetValue("TroopCount", troop.Amount.ToCommaString());
			troopLine.SetValue("IsFirstInList", isFirstInList);
			
			troopLine.transform.SetParent(_armyInfoContainer.transform, false);
			troopLine.gameObject.SetActive(true);
			troopLine.MakeBindReadyAndRebindAll();
		}

		public void ShowUserInfo()
		{
		}
	}
}
