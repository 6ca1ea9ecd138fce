/*
 * Base class for one tutorial step. It owns a child lifetime defined from the lifetime it is
 * given, and reaches the shared helpers through TutorialManager and singletons. It also has a
 * finish signal. Subclasses override Start and the action hooks; Finish ends the lifetime and then
 * notifies subscribers, while ForceFinish only ends it. A step can have one waiting coroutine at a
 * time, started by WaitForTrueThenAction.
 */
namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    using global::System;
    using global::System.Collections;
    using global::System.Linq;

    using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

    using DG.Tweening.Core;

    using MelteLio.StrategyX.Client.Api.Lifetimes;
    using global::Utils;
    using MelteLio.StrategyX.Common.Api;

    using Game = AgeOfPhoenix.Client.Assets.System.Core.Game;

    public abstract class TutorialStep : IDisposable
    {
        protected UnityEngine.Coroutine _coroutine;

        private readonly LifetimeDefinition _lifetimeDefinition;

        /// <summary>
        /// The finish signal is bound to the parent lifetime, not the step's own one, so it can
        /// still fire after Dispose ends the step lifetime in Finish.
        /// </summary>
        public TutorialStep(Lifetime lifetime)
        {
            _lifetimeDefinition = Lifetimes.Define(lifetime);
            _onFinish = new Signal(lifetime);
        }

        /// <summary>
        /// Subscriptions made on this lifetime end when the step finishes or is force finished.
        /// </summary>
        protected Lifetime Lifetime
        {
            get { return _lifetimeDefinition.Lifetime; }
        }

        public virtual bool IsComplete { get; private set; }

        public virtual bool InProgress { get; private set; }

        protected TutorialArrow arrow
        {
            get { return TutorialArrow.GetInstance(); }
        }

        protected TutorialCityController city
        {
            get { return AgeOfPhoenix.Client.Assets.System.Core.Game.TutorialManager.TutorialCityController; }
        }

        protected TutorialPopupsManager popup
        {
            get { return AgeOfPhoenix.Client.Assets.System.Core.Game.TutorialManager.PopupManager; }
        }

        protected TutorialLockImage lockImage
        {
            get { return TutorialLockImage.GetInstance(); }
        }

        protected TutorialUtils utils
        {
            get { return AgeOfPhoenix.Client.Assets.System.Core.Game.TutorialManager.TutorialUtils; }
        }

        private Signal _onFinish;
        public void SubscribeOnFinish(Lifetime lifetime, Action action)
        {
            this._onFinish.Subscribe(lifetime, action);
        }

        public virtual void OnTutorialAction(object obj)
        {
        }

        public virtual void OnUIAction(UIActionKind kind, object obj)
        {
        }

        public virtual void Start()
        {
        }

        /// <summary>
        /// The lifetime ends first, so step subscriptions stop before listeners react to the finish
        /// signal.
        /// </summary>
        public virtual void Finish()
        {
            this.Dispose();
            this._onFinish.Fire();
        }

        /// <summary>
        /// No finish signal is fired, so whatever waits on SubscribeOnFinish is not told.
        /// </summary>
        public virtual void ForceFinish()
        {
            this.Dispose();
        }

        public void Dispose()
        {
            _lifetimeDefinition.Terminate();
            _lifetimeDefinition.Dispose();
        }

        /// <summary>
        /// Shows the localized "already in process" popup, whose Continue button hides it and
        /// finishes this step normally.
        /// </summary>
        protected void ShowProgressPopup()
        {
            var actions =
                new global::System.Collections.Generic.Dictionary<TutorialPopupAction, Action>
                    {
                        {
                            TutorialPopupAction.Continue, () =>
                                {
                                    this.popup.Hide();
                                    this.Finish();
                                }
                        }
                    };

            this.popup.ShowBigLocale("TutorialAlreadyInProcess", actions);
        }

        protected void StopMyCoroutine()
        {
            if (this._coroutine != null)
            {
                Game.CoroutineProvider.StopCoroutine(this._coroutine);
            }
        }

        /// <summary>
        /// Any earlier wait from this step is stopped first, so only the newest condition and
        /// callback stay active.
        /// </summary>
        protected void WaitForTrueThenAction(DOGetter<bool> action, Action callback = null)
        {
            this.StopMyCoroutine();
            this._coroutine = Game.CoroutineProvider.StartCoroutine(
                this.utils.WaitForTrue(action, callback));
        }
    }
}
