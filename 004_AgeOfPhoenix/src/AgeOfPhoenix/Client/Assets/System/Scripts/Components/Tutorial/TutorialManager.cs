/*
 * Runs the game's tutorials: the campaign tutorial, quest tutorials started from campaign quests,
 * and mini tutorials that start when certain windows open. The campaign tutorial is tried when the
 * campaign manager finishes initialising and again on every act change. It waits until the city
 * root exists, builds fresh helpers, starts a CampaignTutorialManager and fires the start signal.
 * When that tutorial finishes, progress 100 is saved, push notifications are set up and the
 * finished signal fires. Tutorial progress is shared state given through SetState, and must be set
 * before anything that reads or writes it.
 */
namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.Tutorial
{
    using global::System;
    using global::System.Collections;
    using global::System.Linq;

    using AgeOfPhoenix.Client.Assets.System.Core;
    using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
    using AgeOfPhoenix.Client.System.Scripts.Analytics;

    using MelteLio.StrategyX.Client.Api.Lifetimes;
    using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial;
    using MelteLio.StrategyX.Common.Api;

    using UnityEngine;

    using Game = AgeOfPhoenix.Client.Assets.System.Core.Game;

    public class TutorialManager : AClientManager
    {
        /// <summary>
        /// Helper references below are filled lazily by the properties, replaced by StartTutorial,
        /// and partly dropped again by Clear.
        /// </summary>
        private TutorialCityController _cityController;
        private TutorialUtils _tutorialUtils;
        private TutorialPopupsManager _popupManager;
        private CampaignTutorialManager _campaignTutor;
        private QuestTutorialManager _questTutor;
        private MiniTutorialManager _miniTutor;
        /// <summary>
        /// Only declared here; it is not invoked anywhere in this class.
        /// </summary>
        public Action OnUIControllerClosedAction;

        /// <summary>
        /// Holds the player's main step (Progress) and the per-mini-tutorial flags
        /// (TutorialProgressEx); it is the object sent over Rpc on each update.
        /// </summary>
        private TutorialProgress _tutorialProgress;
        private Utils.Signal _onTutorialFinished;
        private Utils.Signal _onTutorialStart;
        private bool _useTutorialShadow = true;
        /// <summary>
        /// Set while WaitInitCityAndStart is still waiting for the city, so repeated triggers in
        /// that window start no second coroutine.
        /// </summary>
        private bool _campaignTutorPending;

        public TutorialManager(Lifetime lifeime)
        {
            // The same lifetime is used for both signals and all later subscriptions, so they end
            // when this manager's lifetime ends.
            this.dao = lifeime;
            _onTutorialFinished = new Utils.Signal(dao);
            _onTutorialStart = new Utils.Signal(dao);

            // Window subscriptions need the UI manager, so they wait for its loaded event and are
            // skipped if the lifetime has already ended by then.
            Assets.System.Scripts.Components.GUI.UIManager.OnUIManagerLoaded += () =>
                {
                    if (!dao.IsTerminated)
                    {
                        Game.UI.Manager.SubscribeOnOpen(dao, OnWindowOpen);
                    }
                };

            Game.State.CampaignManager.SubscribeOnManagerInitedAction(lifeime, TryStartCampaignTutorial);
            Game.State.CampaignManager.SubscribeOnActChanged(dao, OnCampaignActChanged);
        }

        /// <summary>
        /// Created on first access from the city controller singleton; StartTutorial overwrites it
        /// with the same singleton.
        /// </summary>
        public TutorialCityController TutorialCityController
        {
            get
            {
                if (this._cityController == null)
                {
                    this._cityController = TutorialCityController.GetInstance();
                }
                return this._cityController;
            }
        }

        /// <summary>
        /// Built on first use; StartTutorial and Clear replace or drop it, so callers should read
        /// the property each time rather than keep the instance.
        /// </summary>
        public TutorialUtils TutorialUtils
        {
            get
            {
                if (this._tutorialUtils == null)
                {
                    this._tutorialUtils = new TutorialUtils();
                }
                return this._tutorialUtils;
            }
        }

        public TutorialPopupsManager PopupManager
        {
            get
            {
                if (_popupManager == null)
                {
                    _popupManager = new TutorialPopupsManager();
                }
                return _popupManager;
            }
        }

        /// <summary>
        /// True only while the stored Progress is 0, that is, before any step has been saved.
        /// </summary>
        public bool ShowIntro
        {
            get { return _tutorialProgress.Progress == 0; }
        }

        /// <summary>
        /// Reads the campaign manager's tutorial switch, not the local Progress value.
        /// </summary>
        public bool TutorialInProgress
        {
            get { return Game.State.CampaignManager.IsTutorialEnabled(); }
        }

        public TutorialProgress TutorialProgress
        {
            get
            {
                return this._tutorialProgress;
            }
        }

        private void OnCampaignActChanged(CampaignActState act)
        {
            // Сласть в том, что при первом входе может не дойти данных о кампании и не сработать триггер обучения и его нужно перезапускать.
            TryStartCampaignTutorial();
        }

        private void TryStartCampaignTutorial()
        {
            // The null check on _campaignTutor and the pending flag stop a second campaign tutorial from starting.
            if (_campaignTutor == null && !_campaignTutorPending && Game.State.CampaignManager.IsTutorialEnabled())
            {
                _campaignTutorPending = true;
                Game.CoroutineProvider.StartCoroutine(WaitInitCityAndStart());
            }
        }
        /// <summary>
        /// Polls once per frame until Game.CityRoot exists, because the city controller and camera
        /// tools read it.
        /// </summary>
        private IEnumerator WaitInitCityAndStart()
        {
            while (Game.CityRoot == null)
            {
                yield return null;
            }
            // Clears the pending flag before starting, so a later trigger is blocked from then on
            // only by _campaignTutor being non-null.
            _campaignTutorPending = false;
            StartTutorial();
        }
        private void StartTutorial()
        {
            // Fresh popup manager and utils replace any left from an earlier run, so the new
            // campaign tutorial starts with no leftover state.
            this._cityController = TutorialCityController.GetInstance();
            this._popupManager = new TutorialPopupsManager();
            this._tutorialUtils = new TutorialUtils();

            this._campaignTutor = new CampaignTutorialManager(this.dao);

            _campaignTutor.InitCampaignTutorial();
            _campaignTutor.SubscribeOnTutorialFinish(this.dao, FinishGameTutorial);

            // Fired only after the campaign tutorial is built and subscribed, so listeners see a
            // running tutorial.
            _onTutorialStart.Fire();
        }
        public void SetState(TutorialProgress progress)
        {
            this._tutorialProgress = progress;
        }
        /// <summary>
        /// Changes the shared progress object in place and then sends the whole object to the
        /// server, including the TutorialProgressEx list.
        /// </summary>
        public void UpdateTutorialProgress(int stepId)
        {
            this._tutorialProgress.Progress = stepId;
            AgeOfPhoenix.Client.Assets.System.Core.Game.Rpc.SetTutorialProgress(this._tutorialProgress);
        }
        /// <summary>
        /// Quest tutorials are ignored while the campaign tutorial is enabled; one
        /// QuestTutorialManager is created and then reused.
        /// </summary>
        public void StartQuestTutorial(QuestDescriptor questDescriptor)
        {
            if (this.TutorialInProgress)
            {
                return;
            }
            if (questDescriptor == null)
            {
                return;
            }

            if (this._questTutor == null)
            {
                this._questTutor = new QuestTutorialManager(this.dao);
            }
            this._questTutor.RunQuestTutorial(questDescriptor);
        }

        /// <summary>
        /// Looks up the quest now, matching its TriggerBuilding against the campaign quest's
        /// building, but returns an action that runs later; null quest gives a null action.
        /// </summary>
        public Action StartCampaignQuestTutorial(CampaignQuestState quest)
        {
            if (quest == null)
            {
                return null;
            }
            QuestDescriptor questDescr = Game.Data.GetAllQuests().Find(
                q => quest.Descriptor.Building.Equals(q.TriggerBuilding));
            // If the lookup gave null, the action still closes every window, and
            // StartQuestTutorial then returns without doing anything.
            return () =>
            {
                Game.UI.Manager.CloseAll();
                StartQuestTutorial(questDescr);
            };
        }

        /// <summary>
        /// Runs when the campaign tutorial signals its end; nulling _campaignTutor lets
        /// TryStartCampaignTutorial start it again if the tutorial is still enabled.
        /// </summary>
        private void FinishGameTutorial()
        {
            this.UpdateTutorialProgress(100);

            this._campaignTutor = null;

            PushNotificationsManager.GetInstance.Init();
            PushNotificationsManager.GetInstance.RegisterPushNotifications();

            _onTutorialFinished.Fire();
        }
        /// <summary>
        /// Returns without logging when Progress is already 100, the value FinishGameTutorial
        /// writes.
        /// </summary>
        public void SkipGameTutorial()
        {
            if (this._tutorialProgress.Progress == 100)
                return;

            AnalyticsContext.LogEvent("E_TutorialSkip");
        }

        /// <summary>
        /// Outside an enabled campaign tutorial nothing is saved or logged; otherwise the step is
        /// stored through UpdateTutorialProgress and then logged.
        /// </summary>
        public void SendAnalitics(int tutorialStepId)
        {
            if (!TutorialInProgress)
            {
                return;
            }
            UpdateTutorialProgress(tutorialStepId);
            AnalyticsContext.LogTutorialProgressEvent(tutorialStepId);
        }

        // ----- МИНИ-ТУТОРЫ -----
        private void OnWindowOpen()
        {
            // The UI subscription can outlive a use of this manager, so an ended lifetime makes
            // the handler do nothing.
            if (this.dao.IsTerminated)
            {
                return;
            }
            var ui = Game.UI.Manager.GetCurrentController();
            if (ui == null || !(ui is GenericWindow))
            {
                return;
            }

            var genericWindow = (GenericWindow)ui;

            // At most one mini tutorial starts per window opening; in the forge, the craft
            // tutorial is tried only when the fuse one is done or cannot start.
            switch (genericWindow.WindowType)
            {
                case TutorialWindowKind.Forge:
                    if (!this.MiniTutorialIsDone(MiniTutorialKind.ForgeFuse) && MiniTutorialForgeFuse.CanStart())
                    {
                        this.TryStartMiniTutorial(MiniTutorialKind.ForgeFuse);
                        return;
                    }
                    if (!this.MiniTutorialIsDone(MiniTutorialKind.ForgeCraft) && MiniTutorialForgeCraft1.CanStart())
                    {
                        this.TryStartMiniTutorial(MiniTutorialKind.ForgeCraft);
                        return;
                    }


                    break;
                case TutorialWindowKind.Workshop:
                    if (!this.MiniTutorialIsDone(MiniTutorialKind.WorkshopInsertGem) && MiniTutorialWorkshop.CanStart())
                    {
                        this.TryStartMiniTutorial(MiniTutorialKind.WorkshopInsertGem);
                    }
                    break;
            }
        }

        /// <summary>
        /// A mini tutorial counts as done only when its key has a pair whose Data is 1.
        /// </summary>
        private bool MiniTutorialIsDone(MiniTutorialKind kind)
        {
            return TutorialProgress.TutorialProgressEx.Any(pair => pair.Key == (int)kind && pair.Data == 1);
        }

        /// <summary>
        /// Adds and sends a pair with Data 1 only when no pair for this kind exists; an existing
        /// pair is left as it is.
        /// </summary>
        public void SetMiniTutorialDone(MiniTutorialKind kind)
        {
            var pair = TutorialProgress.TutorialProgressEx.Find(pair1 => pair1.Key == (int)kind);
            if (pair == null)
            {
                var tutorialPair = new TutorialProgressPair((long)kind, 1);
                this.TutorialProgress.TutorialProgressEx.Add(tutorialPair);
                AgeOfPhoenix.Client.Assets.System.Core.Game.Rpc.SetTutorialProgressEx(tutorialPair);
            }
        }

        /// <summary>
        /// All mini tutorials share one MiniTutorialManager, and a request made while it is running
        /// is dropped, not queued.
        /// </summary>
        public void TryStartMiniTutorial(MiniTutorialKind kind)
        {
            if (this.MiniTutorialIsDone(kind))
            {
                return;
            }

            if (this._miniTutor == null)
            {
                this._miniTutor = new MiniTutorialManager(dao);
            }

            if (!_miniTutor.InProgress)
            {
                this._miniTutor.RunMiniTutorial(kind);
            }
        }

        public void ListernOnTutorialFinished(Lifetime lifetime, Action action)
        {
            _onTutorialFinished.Subscribe(lifetime, action);
        }

        public void ListernOnTutorialStart(Lifetime lifetime, Action action)
        {
            _onTutorialStart.Subscribe(lifetime, action);
        }

        /// <summary>
        /// Drops the tutor references and utils only; the popup manager, city controller, progress
        /// and pending flag are kept.
        /// </summary>
        public void Clear()
        {
            _tutorialUtils = null;
            _questTutor = null;
            _campaignTutor = null;
            _miniTutor = null;
        }
    }
}
