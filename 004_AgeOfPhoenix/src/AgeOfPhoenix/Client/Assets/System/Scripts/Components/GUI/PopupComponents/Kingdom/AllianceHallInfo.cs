/*
 * Map-object panel section that shows the alliance hall tied to a kingdom location. Init asks the
 * alliance hall manager for the hall at that location. If there is none, Init hides the section;
 * otherwise it shows the section and rebinds the hall's location tag, pictogram and localized
 * name. GoToLocation opens the hall's own location.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using I2.Loc;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom
{
    public class AllianceHallInfo : Binding.APropertyBindableBehaviour, IMapObjectContent
    {
        private KingdomLocation _location;
        private Lifetime _lifetime;
        private AllianceHallEssentialInfo _ahInfo;

        [Binding.Bindable]
        private string Location
        {
            get { return _ahInfo.Info.Location.ToTagString(); }
        }

        [Binding.Bindable]
        private AsyncSprite HallIcon
        {
            get { return IconPreloader.LoadPictogram(_ahInfo.Info); }
        }

        [Binding.Bindable]
        private string HallName
        {
            get { return _ahInfo.Info.GetLocalizedName(); }
        }

        public void Init(KingdomLocation location, Lifetime lifetime)
        {
            _location = location;
            _lifetime = lifetime;

            // Binding happens only after a successful lookup, because every bindable property
            // reads _ahInfo.
            if (!Game.State.AllianceHallManager.GetAllianceHallForDeposite(_location, out _ahInfo))
            {
                gameObject.SetActive(false);
                return;
            }

            gameObject.SetActive(true);
            MakeBindReadyAndRebindAll();
        }

        public void GoToLocation()
        {
            _ahInfo.Info.Location.Open();
        }
    }
}
