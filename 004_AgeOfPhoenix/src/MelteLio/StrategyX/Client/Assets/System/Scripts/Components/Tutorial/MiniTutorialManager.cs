/*
 * Runs at most one mini walkthrough at a time and chains the forge ones. RunMiniTutorial builds
 * the step for the requested kind, subscribes to its finish and starts it. OnMiniTutorialFinished
 * clears the current step. After a successful fuse walkthrough it starts the first crafting
 * walkthrough if that walkthrough's CanStart allows it. After a successful first crafting
 * walkthrough it starts the second. InProgress is true while a step is held.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using DG.Tweening.Core;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    /// <summary>
    /// Мини-тьорялы.
    /// </summary>
    public class MiniTutorialManager
    {
        Lifetime _lifetime;
        TutorialStep _currentStep;

        public MiniTutorialManager(Lifetime lifetime)
        {
            _lifetime = lifetime;
        }

        /// <summary>
        /// Запущен ли мини-тьорял
        /// </summary>
        public bool InProgress
        {
            get { return _currentStep != null; }
        }

        /// <summary>
        /// Запуск мини-тьоряла
        /// </summary>
        public void RunMiniTutorial(MiniTutorialKind kind)
        {
            // A request while a step is running only force-finishes that step; the requested kind
            // is not started, so the caller has to ask again.
            if(_currentStep != null)
            {
                _currentStep.ForceFinish();
                //новый тьорял не запускаем, т.к. время может быть не достаточное для его завершения.
                _currentStep = null;
                return;
            }
            switch(kind)
            {
                case MiniTutorialKind.UpgradeHeroSkills:
                    _currentStep = new MiniTutorialSkills(_lifetime);
                    break;
                case MiniTutorialKind.ForgeCraft:
                    _currentStep = new MiniTutorialForgeCraft1(_lifetime);
                    break;
                case MiniTutorialKind.ForgeFuse:
                    _currentStep = new MiniTutorialForgeFuse(_lifetime);
                    break;
                case MiniTutorialKind.WorkshopInsertGem:
                    _currentStep = new MiniTutorialWorkshop(_lifetime);
                    break;
                case MiniTutorialKind.VipStatus:
                    _currentStep = new MiniTutorialVip(_lifetime);
                    break;
            }
            // Subscribed before Start because a step can finish inside Start, as
            // MiniTutorialForgeCraft1 does when the current tab is a general tab of a building
            // other than the forge.
            _currentStep.SubscribeOnFinish(_lifetime, OnMiniTutorialFinished);
            _currentStep.Start();
        }

        private void OnMiniTutorialFinished()
        {
            //Нужно связать все этапы обучения в единое целое (При завершении 1ого этапа нужно запускать следующий)
            if (_currentStep is MiniTutorialForgeFuse && ((MiniTutorialForgeFuse)_currentStep).SuccessFinished)
            {
                // Cleared first so that no step stays held when CanStart refuses, for example
                // because equipment already exists, which also marks crafting done.
                _currentStep = null;
                if (MiniTutorialForgeCraft1.CanStart())
                {
                    _currentStep = new MiniTutorialForgeCraft1(_lifetime);
                    _currentStep.SubscribeOnFinish(_lifetime, OnMiniTutorialFinished);
                    _currentStep.Start();
                }
            }
            else if (_currentStep is MiniTutorialForgeCraft1 && ((MiniTutorialForgeCraft1)_currentStep).SuccessFinished)
            {
                _currentStep = null;
                // The second crafting step has no CanStart check; it starts straight after the
                // first one reports success.
                _currentStep = new MiniTutorialForgeCraft2(_lifetime);
                _currentStep.SubscribeOnFinish(_lifetime, OnMiniTutorialFinished);
                _currentStep.Start();
            }
            else
                _currentStep = null;
        }
    }
}
