/*
 * Exposes bindable display values for one march target: name, icon, location, alliance tag and
 * banner, and influence. Both Init overloads store the target, read its alliance once and rebind.
 * The user overload first converts the user through MarchTargetInfo.FromUserInfo. ShowInfo and
 * GoToLocation pass straight through to the target.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public class JointAttackTargetInfoWidget : APropertyBindableBehaviour
    {       
        private MarchTargetInfo _target;
        private AllianceInfoCropped _allianceInfo;

        [Bindable]
        private string TargetName
        {
            get { return _target.GetName(); }
        }

        [Bindable]
        private AsyncSprite TargetIcon
        {
            get { return _target.LoadIcon(); }
        }

        [Bindable]
        private string TargetLocation
        {
            get {  return _target.GetLocation(); }
        }

        [Bindable]
        private string AllianceName
        {
            // With no alliance, the tag is empty and the banner is null.
            get { return _allianceInfo != null ? _allianceInfo.GetTag() : string.Empty; }
        }

        [Bindable]
        private AllianceBanner AllianceBanner
        {
            get { return _allianceInfo != null ? _allianceInfo.AllianceBanner : null; }
        }

        [Bindable]
        private bool HasInfluence
        {
            // The target's integer kind is compared against the UserTargetKind enum value.
            get { return _target.MarchTargetKind == (int) MarchTargetKind.UserTargetKind; }
        }

        [Bindable]
        private bool HasUserInfo
        {
            get { return _target.AllianceHallInfo != null || _target.UserInfo != null; }
        }

        [Bindable]
        private string Influence {
            get {
                // Targets without user info show an influence of "0".
                return _target.UserInfo == null ? "0" : _target.UserInfo.Influence.ToCommaString();
            }
        }

        public void Init(MarchTargetInfo target)
        {
            _target = target;
            _allianceInfo = _target.GetAlliance();
            MakeBindReadyAndRebindAll();
        }

        public void Init(UserInfoCropped user)
        {
            _target = MarchTargetInfo.FromUserInfo(user);
            _allianceInfo = _target.GetAlliance();
            MakeBindReadyAndRebindAll();
        }

        public void ShowInfo()
        {
            _target.ShowInfo();
        }

        public void GoToLocation()
        {
            _target.GoToLocation();
        }
    }
}
