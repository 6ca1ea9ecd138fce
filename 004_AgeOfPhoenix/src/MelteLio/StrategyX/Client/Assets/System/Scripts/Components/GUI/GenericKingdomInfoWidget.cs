/*
 * Shows a kingdom's name, population, average top influence, creation date and top alliance
 * through bound properties, all read from one KingdomInfoCropped. Init stores that object and
 * rebinds. The bound getters guard the top alliance and the creation time, so missing data yields
 * empty or hidden values instead of errors.
 */
using Binding;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using I2.Loc;
using AgeOfPhoenix.Client.System.Scripts;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI
{
    public class GenericKingdomInfoWidget : APropertyBindableBehaviour
    {
        private KingdomInfoCropped _kingdomInfo;

        [Bindable]
        private bool ShowTopAlliance
        {
            get { return _kingdomInfo.TopAlliance != null; }
        }

        /// <summary>
        /// These reads of TopAlliance return a default value when ShowTopAlliance is false.
        /// </summary>
        [Bindable]
        private AllianceBanner TopAllianceBanner
        {
            get
            {
                return _kingdomInfo.TopAlliance != null ? _kingdomInfo.TopAlliance.AllianceBanner : default(AllianceBanner);
            }
        }

        [Bindable]
        private string TopAllianceName
        {
            get { return _kingdomInfo.TopAlliance != null ? _kingdomInfo.TopAlliance.GetNameWithTag() : string.Empty; }
        }

        [Bindable]
        private AllianceInfoCropped TopAllianceInfo
        {
            // Unlike the other top-alliance reads, this one passes null through when there is no
            // top alliance.
            get { return _kingdomInfo.TopAlliance; }
        }

        [Bindable]
        private string KingdomName
        {
            get { return _kingdomInfo.KingdomId.GetKingdomLocalizedName(); }
        }

        [Bindable]
        private string AvgInfluence
        {
            get { return _kingdomInfo.Stats.AverageTopInfluence.ToCommaString(); }   
        }

        [Bindable]
        private string KingdomPopulation
        {
            get { return _kingdomInfo.Stats.KingdomPopulation.ToCommaString(); }
        }

        [Bindable]
        private bool ShowCreatedDate
        {
            // A creation time of 0 means no date is shown; the date text below is empty in that
            // case too.
            get { return _kingdomInfo.Stats.CreationTimeInUTC > 0; }
        }

        [Bindable]
        private string CreatedDate
        {
            get
            {
                return _kingdomInfo.Stats.CreationTimeInUTC == 0
                    ? string.Empty
                    : _kingdomInfo.Stats.CreationTimeInUTC.ToDayMonthYearString();
            }
        }

        public void Init(KingdomInfoCropped kingdomInfo)
        {
            _kingdomInfo = kingdomInfo;
            // Every bound getter dereferences _kingdomInfo, so this rebind must not run with a
            // null argument.
            MakeBindReadyAndRebindAll();
        }

        public void ShowKingdomInfo()
        {
            // Passes the same cropped info object to the kingdom info popup.
            UI.Manager.OpenPopup(PopupId.KingdomInfoPopup, _kingdomInfo);
        }
    }
}
