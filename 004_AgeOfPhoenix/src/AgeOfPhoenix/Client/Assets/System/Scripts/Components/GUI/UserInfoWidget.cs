/*
 * Shows one player's profile summary in the UI by exposing fields of a UserInfoCropped as bindable
 * properties that the binding system reads. Init stores the record, points the optional alliance
 * banner widget at the player's alliance or clears it, and then rebinds so every getter reflects
 * the new record. The click handlers work from the same stored record.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using I2.Loc;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class UserInfoWidget : APropertyBindableBehaviour
	{
		[SerializeField] protected GenericAllianceBannerWidget _bannerWidget = null;

		protected UserInfoCropped _userInfo = null;

		#region bindable properties

		[Bindable]
		public string Name
		{
			get { return _userInfo.UserName.ToNoBreakSpaces(); }
		}

		[Bindable]
		public string Kingdom
		{
			// The localization key is built from the kingdom id, e.g. kingdom 3 looks up
			// "Kingdom3_Name".
			get { return ScriptLocalization.Get(string.Format("Kingdom{0}_Name", _userInfo.KingdomId)); }
		}

		[Bindable]
		public string Alliance
		{
			// A player without an alliance gets the localized have_not_clan text here and in
			// AllianceFull instead of a tag or name.
			get { return _userInfo.AllianceInfo == null ? ScriptLocalization.have_not_clan : _userInfo.AllianceInfo.GetTag(); }
		}

		[Bindable]
		public string AllianceFull
		{
			get { return _userInfo.AllianceInfo == null ? ScriptLocalization.have_not_clan : _userInfo.AllianceInfo.GetNameWithTag(); }
		}


		[Bindable]
		public string Influence
		{
			get { return _userInfo.Influence.ToCommaString().ToNoBreakSpaces(); }
		}

		[Bindable]
		public AllianceBanner AllianceBanner
		{
			get { return _userInfo.AllianceInfo == null ? null : _userInfo.AllianceInfo.AllianceBanner; }
		}

		[Bindable]
		public bool IsAllianceMember
		{
			get { return _userInfo.AllianceInfo != null; }
		}

		[Bindable]
		public KingdomLocation Location
		{
			get { return _userInfo.UserLocation; }
		}

		[Bindable]
		public string StrLocation
		{
			get { return _userInfo.UserLocation.ToTagString(); }
		}

		[Bindable]
		public string CityName
		{
			get { return _userInfo.CityName.ToNoBreakSpaces(); }
		}

		[Bindable]
		public UserInfoCropped UserInfo => _userInfo;

		[Bindable]
		public bool IsEditor { get { return Application.isEditor; } }

		[Bindable]
		public bool IsMe
		{
			get { return MapUtility.IsPlayer(_userInfo.UserId); }
		}

		[Bindable]
		public bool UseSocialIcon
		{
			get
			{
				// Unlike the getters above, this one, UserId and IsActive tolerate a null record
				// or missing avatar data and return false or an empty string.
				return _userInfo != null
				       && _userInfo.UserAvatarInfo != null
				       && _userInfo.UserAvatarInfo.UseSocialIcon;
			}
		}

		[Bindable]
		public string UserId
		{
			get { return _userInfo != null && _userInfo.UserId != null ? _userInfo.UserId.Id.ToString() : string.Empty; }
		}

	    [Bindable]
	    private bool IsActive
        {
	        get { return _userInfo != null && _userInfo.IsActive; }
	    }

		#endregion

		public void Init(UserInfoCropped userInfo)
		{
			_userInfo = userInfo;

			if (_bannerWidget != null)
			{
				// With no record or no alliance, the banner is cleared and SetBannerClickable gets
				// null rather than an alliance id.
				_bannerWidget.Banner = _userInfo != null && _userInfo.AllianceInfo != null ? _userInfo.AllianceInfo.AllianceBanner : null;
				_bannerWidget.SetBannerClickable( _userInfo != null && _userInfo.AllianceInfo != null ? _userInfo.AllianceInfo.AllianceId : null);
			}

			// Rebinding comes last so bound views read the record and banner already stored above.
			MakeBindReadyAndRebindAll();
		}

		public void OnInfoClick()
		{
			_userInfo.ShowInfo();
		}

		public void GoToLocation(object obj)
		{
			// Only the argument's type is checked; the location opened is the stored player's own,
			// in the kingdom taken from UserInfo.
			if (obj is KingdomLocation)
			{
				_userInfo.UserLocation.TryOpen(UserInfo.KingdomId);
			}
		}
	}
}
