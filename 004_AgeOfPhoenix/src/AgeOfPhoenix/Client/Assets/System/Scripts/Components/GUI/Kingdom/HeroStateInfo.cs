using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
    /// <summary>
    /// The hero's panel in the army choice: who the hero is, whether it is already out on a march,
    /// and whether it goes with this one. The choice starts off and can only be made while the hero
    /// is at home.
    /// </summary>
    public class HeroStateInfo : APropertyBindableBehaviour
    {
        private bool _isHeroChosen;

        /// <summary>
        /// Raised with the new value when the choice changes.
        /// </summary>
        public event Action<bool> ChooseStateChanged;

        [Bindable]
        public bool InMarch
        {
            get { return Game.State.Hero.InMarch; }
        }

        [Bindable]
        public bool IsHeroChosen
        {
            get { return _isHeroChosen; }
            set
            {
                // A hero out on a march cannot be chosen.
                var chosen = value && !InMarch;
                if (chosen == _isHeroChosen)
                {
                    return;
                }

                _isHeroChosen = chosen;
                RaisePropertyChanged("IsHeroChosen");
                if (ChooseStateChanged != null)
                {
                    ChooseStateChanged(_isHeroChosen);
                }
            }
        }

        [Bindable]
        private string HeroName
        {
            get { return Hero == null ? string.Empty : Hero.NameInfo.Name; }
        }

        [Bindable]
        private string HeroLevel
        {
            get { return Hero == null ? string.Empty : Hero.Level.ToString(); }
        }

        [Bindable]
        private AsyncSprite HeroAvatar
        {
            get { return Hero == null ? null : IconPreloader.LoadHeroAvatar(Hero); }
        }

        private HeroInfo Hero
        {
            get { return Game.State.Hero.HeroInfo; }
        }

        /// <summary>
        /// The target is the march's destination; the panel shows the hero's own state whatever
        /// it is. Hero changes are followed while the lifetime lasts.
        /// </summary>
        public void Init(KingdomLocation target, Lifetime lifetime)
        {
            _isHeroChosen = false;

            Game.State.Hero.ListenHeroChange(lifetime, OnHeroChanged);

            MakeBindReadyAndRebindAll();
        }

        private void OnHeroChanged(HeroInfo hero)
        {
            // A hero that has just left on another march drops out of this one.
            if (InMarch)
            {
                IsHeroChosen = false;
            }
            RebindAll();
        }
    }
}
