/*
 * Shows the alliance banner and name of one side of a report, or empty values when that side has
 * no alliance.
 */
using Binding;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class ReportAllianceInfo : AReportSideContent
    {
        #region Fields & Properties

        private UserReportInfo _userInfo;

        [Bindable]
        public AllianceBanner ClanBanner
        {
            get { return !HasClan ? null : _userInfo.UserInfo.AllianceInfo.AllianceBanner; }
        }

        [Bindable]
        public bool HasClan
        {
            // Guards both other getters: with no report or no alliance info, ClanBanner gives null
            // and ClanName gives an empty string.
            get { return _userInfo != null && _userInfo.UserInfo.AllianceInfo != null; }
        }

        [Bindable]
        public string ClanName
        {
            get { return !HasClan ? string.Empty : _userInfo.UserInfo.AllianceInfo.AllianceName; }
        }

        #endregion

        public override void Init(ReportWrapper report)
        {
            _report = report;

            if (_report != null)
            {
                // IsInitiator picks which side's user info is taken. It is stored before base.Init
                // runs, so anything base.Init triggers already sees it.
                _userInfo = _report.GetUserInfo(IsInitiator);
            }
            base.Init(report);
        }
    }
}
