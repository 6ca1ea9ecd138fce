/*
 * Drains the client notification queue one entry at a time and presents each entry on a sliding
 * panel. A coroutine started in Start polls the notification manager, resets the panel, plays
 * sounds, fills the bound fields and then waits on _notificationsInProcess. The show call sets
 * that flag, and the end of a tween chain clears it: slide in, hold while a progress value tweens,
 * then slide out. Only after the flag drops is the notification marked read. Separately, Update
 * keeps this component's own rect above a bottom panel while a notice is in process.
 */
using System;
using System.Collections;

using System.Linq;
using AgeOfPhoenix.Client.System.Audio;
using Binding;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
    /// <summary>
    /// Exposes its state to the binding layer through the [Bindable] members; each show path and
    /// the progress callback set the backing fields first and then call RebindAll.
    /// </summary>
    public class ClientNotificationController : APropertyBindableBehaviour
    {
        /// <summary>
        /// Instantiated under _itemsContainer once per reward entry with a positive count, up to
        /// eight per notification.
        /// </summary>
        [SerializeField] private GenericItemWidget _itemPrefab;

        [SerializeField] private Transform _itemsContainer;

        [SerializeField, Group("Panels")] private RectTransform _notificationPanel;

        /// <summary>
        /// Used by Update: while a notification is in process and this panel is active, this
        /// component's own rect is lifted above it.
        /// </summary>
        [SerializeField] private RectTransform _parentBottomPanel;
        [SerializeField] private float _parentDeltaY;
        /// <summary>
        /// Lower bound for that lifted height; see the worked example in Update.
        /// </summary>
        [SerializeField] private float _notificationPanelSize;

        [Bindable] private string MessageText { get; set; }

        /// <summary>
        /// Duration of the slide-in tween started by ShowPanel.
        /// </summary>
        [SerializeField, Group("Time")] float _timeToShow;

        /// <summary>
        /// Hold time: it delays the automatic slide-out and is also the length of the progress
        /// value tween.
        /// </summary>
        [SerializeField] float _timeShowDuration;

        /// <summary>
        /// Length of the automatic slide-out tween that runs after the hold.
        /// </summary>
        [SerializeField] float _timeToHide;

        /// <summary>
        /// Length of the slide-out tween started by HideNotification.
        /// </summary>
        [SerializeField] float _timeToHideByClick;

        /// <summary>
        /// ReturnType names NotificationKind as the enum behind this Enum-typed getter.
        /// </summary>
        [Bindable(ReturnType = typeof(NotificationKind))]
        private Enum NotificationType
        {
            get { return _notificationKind; }
        }

        /// <summary>
        /// Set to 1 when a notice is shown, then driven by the value tween started in
        /// OnShowNotification.
        /// </summary>
        [Bindable]
        private float NotificationShowProgress
        {
            get { return _showProgress; }
        }

        [Bindable]
        private bool ShowReawardPanel
        {
            get { return _hasReward; }
        }

        /// <summary>
        /// Played for every notification; at most one of the event-specific sounds below plays
        /// along with it.
        /// </summary>
        [SerializeField, Group("Sfxs")] AudioItemProp _commonNotificationSfx;

        [SerializeField] AudioItemProp _dailyQuestCompletedSfx;
        [SerializeField] AudioItemProp _dailyQuestCollectedSfx;
        [SerializeField] AudioItemProp _questCompletedSfx;
        [SerializeField] AudioItemProp _buildingBuildedSfx;
        [SerializeField] AudioItemProp _buildingUpgradedSfx;
        [SerializeField] AudioItemProp _gemFusedSfx;
        [SerializeField] AudioItemProp _itemCraftedSfx;
        [SerializeField] AudioItemProp _researchFinishedSfx;
        [SerializeField] AudioItemProp _armyResurrectedSfx;
        [SerializeField] AudioItemProp _armyHealedSfx;
        [SerializeField] AudioItemProp _armyTrainedSfx;
        [SerializeField] AudioItemProp _marchStartedSfx;
        [SerializeField] AudioItemProp _marchReturnedSfx;

        /// <summary>
        /// Gate between the queue coroutine and the tween chain: the Show methods set it,
        /// OnHideNotification clears it, and ShowQueue polls it before marking the current
        /// notification read.
        /// </summary>
        private bool _notificationsInProcess;
        /// <summary>
        /// This component's own RectTransform, distinct from _notificationPanel; Update and
        /// OnDisable move it.
        /// </summary>
        private RectTransform m_cachedRectTransform;
        private NotificationKind _notificationKind;
        private bool _hasReward;

        private void Awake()
        {
            m_cachedRectTransform = GetComponent<RectTransform>();
        }

        private float _showProgress;

        /// <summary>
        /// The panel starts at the origin and hidden, then the queue coroutine starts; that
        /// coroutine never completes on its own.
        /// </summary>
        void Start()
        {
            _notificationPanel.anchoredPosition = Vector2.zero;
            _notificationPanel.gameObject.SetActive(false);
            StartCoroutine(ShowQueue());
        }

        /// <summary>
        /// When the queue is empty the outer loop yields one frame, so new notifications are picked
        /// up on the next frame.
        /// </summary>
        private IEnumerator ShowQueue()
        {
            while (true)
            {
                while (Game.State.NotificationManager.HaveNotifications)
                {
                    // Reset before dispatch. A kind with no show path, such as
                    // FullscreenNotification whose handler is empty, leaves it false, so the wait
                    // below is skipped and the entry is marked read at once.
                    _notificationsInProcess = false;
                    _notificationPanel.gameObject.SetActive(true);
                    // Old reward widgets are removed before the next notification fills the
                    // container.
                    ClearContent();

                    var notif = Game.State.NotificationManager.GetNextNotification();
                    PlayNotificationSfx(notif);
                    if (notif.NotificationKind == NotificationKind.TextNotification)
                    {
                        ShowTextNotification(notif);
                    }

                    if (notif.NotificationKind == NotificationKind.RewardNotification)
                    {
                        ShowRewardNotification(notif);
                    }

                    if (notif.NotificationKind == NotificationKind.FullscreenNotification)
                    {
                        ShowFullScreenNotification(notif);
                    }

                    // Polls every 0.05 s until OnHideNotification runs, either at the end of the
                    // tween chain or after HideNotification.
                    while (_notificationsInProcess)
                    {
                        yield return new WaitForSeconds(0.05f);
                    }
                    // Marked read only after the display ends, so a notice is not acknowledged
                    // while it is still on screen.
                    Game.State.NotificationManager.SetNotificationIsReaded(notif);
                }

                // Queue drained: hide the panel and clear the flag.
                _notificationPanel.gameObject.SetActive(false);
                _notificationsInProcess = false;

                yield return 0;
            }
        }

        private void PlayNotificationSfx(ClientNotification notif)
        {
            // The common sound always plays first; events not listed below add no second sound.
            _commonNotificationSfx.Play(this);
            switch (notif.NotificationEvent)
            {
                case NotificationEvent.DailyQuestCompleted:
                    _dailyQuestCompletedSfx.Play(this);
                    break;
                case NotificationEvent.DailyQuestCollected:
                    _dailyQuestCollectedSfx.Play(this);
                    break;
                case NotificationEvent.QuestCompleted:
                    _questCompletedSfx.Play(this);
                    break;
                case NotificationEvent.BuildingBuilded:
                    _buildingBuildedSfx.Play(this);
                    break;
                case NotificationEvent.BuildingUpgraded:
                    _buildingUpgradedSfx.Play(this);
                    break;
                case NotificationEvent.GemFused:
                    _gemFusedSfx.Play(this);
                    break;
                case NotificationEvent.ItemCrafted:
                    _itemCraftedSfx.Play(this);
                    break;
                case NotificationEvent.ResearchFinished:
                    _researchFinishedSfx.Play(this);
                    break;
                case NotificationEvent.ArmyResurrected:
                    _armyResurrectedSfx.Play(this);
                    break;
                case NotificationEvent.ArmyHealed:
                    _armyHealedSfx.Play(this);
                    break;
                case NotificationEvent.ArmyTrained:
                    _armyTrainedSfx.Play(this);
                    break;
                // MarchDestination uses the march-started sound.
                case NotificationEvent.MarchDestination:
                    _marchStartedSfx.Play(this);
                    break;
                case NotificationEvent.MarchReturned:
                    _marchReturnedSfx.Play(this);
                    break;
            }
        }

        private void ShowTextNotification(ClientNotification notif)
        {
            _notificationKind = NotificationKind.TextNotification;
            _notificationsInProcess = true;
            // Progress starts full for each notice; OnShowNotification then drives it through the
            // value tween.
            _showProgress = 1f;
            MessageText = notif.Message;

            // A text notice shows reward items only when a reward list exists. Otherwise
            // the reward panel is hidden.
            if (notif.Reward != null)
            {
                FillNotificationContent(notif);
            }
            else
            {
                _hasReward = false;
            }

            // Rebind only after every field, including _hasReward, is set, then start the
            // slide-in.
            RebindAll();
            ShowPanel();
        }

        private void ShowRewardNotification(ClientNotification notif)
        {
            _notificationKind = NotificationKind.RewardNotification;
            _notificationsInProcess = true;
            _showProgress = 1f;
            // Gem fusions use the Received text; every other event uses the Reward text with a
            // colon appended.
            MessageText = notif.NotificationEvent == NotificationEvent.GemFused ? I2.Loc.ScriptLocalization.Received : I2.Loc.ScriptLocalization.Reward + ":";

            // A null Reward list here sets _hasReward to false, so the panel shows only the
            // heading.
            FillNotificationContent(notif);

            RebindAll();
            ShowPanel();
        }

        /// <summary>
        /// Spawns item widgets for reward entries and sets _hasReward, which is true whenever a
        /// Reward list exists, even if no entry has a positive count.
        /// </summary>
        private void FillNotificationContent(ClientNotification notif)
        {
            if (notif == null || notif.Reward == null)
            {
                _hasReward = false;
                return;
            }

            _hasReward = true;

            int maxCount = 0;
            // Entries with a zero or negative count are skipped.
            if (notif.Reward.Any(i => i.Count > 0))
            {
                foreach (var r in notif.Reward)
                {
                    if (r.Count > 0)
                    {
                        var item = Instantiate(_itemPrefab);
                        item.transform.SetParent(_itemsContainer, false);
                        item.Init(r);
                        // Each widget is initialised with its entry and bound right away.
                        item.MakeBindReadyAndRebindAll();

                        maxCount++;
                        // Stops after the eighth widget, when maxCount reaches 8, which is greater
                        // than 7. Ten positive entries therefore give eight widgets, and the last
                        // two are not shown.
                        if (maxCount > 7)
                            break;
                    }
                }
            }
        }

        private void ShowFullScreenNotification(ClientNotification notif)
        {

        }

        /// <summary>
        /// Runs when the slide-in tween finishes. It queues the slide-out with a delay of
        /// _timeShowDuration and, at the same moment, starts a value tween from 1 over that same
        /// duration, so the progress runs while the panel holds still.
        /// </summary>
        private void OnShowNotification()
        {
            var tp = TweenPosition.BeginForRectTransform(_notificationPanel.gameObject, _timeToHide, GetHidePosition());
            tp.from = _notificationPanel.anchoredPosition;
            tp.method = UITweener.Method.EaseInOut;
            tp.delay = _timeShowDuration;
            // End of the automatic path: OnHideNotification releases the waiting coroutine.
            tp.onFinishedAction = OnHideNotification;

            var tw = TweenValue.Begin(_notificationPanel.gameObject, _timeShowDuration, 0f, 0f);
            tw.from = 1f;
            tw.onValueChanged = SetShowProgressValue;
        }

        /// <summary>
        /// Each tweened value is stored and rebound, so progress-bound UI updates on every tween
        /// step.
        /// </summary>
        private void SetShowProgressValue(float value)
        {
            _showProgress = value;
            RebindAll();
        }

        private void OnHideNotification()
        {
            _notificationsInProcess = false;
        }

        /// <summary>
        /// Slide-in target: the panel's own height above the origin, for example (0, 200, 0) for a
        /// panel 200 units tall.
        /// </summary>
        private Vector3 GetShowPosition()
        {
            return new Vector3(0, _notificationPanel.sizeDelta.y, 0);
        }

        /// <summary>
        /// Resting spot below the origin by 30 % of the panel height, for example (0, -60, 0) for a
        /// height of 200.
        /// </summary>
        private Vector3 GetHidePosition()
        {
            return Vector3.zero - Vector3.up * _notificationPanel.sizeDelta.y * 0.3f;
        }

        private void ShowPanel()
        {
            var tp = TweenPosition.BeginForRectTransform(_notificationPanel.gameObject, _timeToShow, GetShowPosition());
            // Every tween starts from wherever the panel currently is, so a slide that interrupts
            // another does not jump.
            tp.from = _notificationPanel.anchoredPosition;
            tp.method = UITweener.Method.EaseOut;
            tp.delay = 0f;
            tp.onFinishedAction = OnShowNotification;
        }

        /// <summary>
        /// Deactivating first hides each child at once, because Destroy takes effect only at the
        /// end of the frame. That deferral is also what lets the loop iterate over the children it
        /// is destroying.
        /// </summary>
        private void ClearContent()
        {
            foreach (Transform content in _itemsContainer)
            {
                content.gameObject.SetActive(false);
                Destroy(content.gameObject);
            }
        }

        private void OnDisable()
        {
            // Moves this component's own rect, not the panel, to the hide offset computed from the
            // panel height.
            m_cachedRectTransform.anchoredPosition = GetHidePosition();
        }

        /// <summary>
        /// Public dismiss: empties the whole notification queue, then slides the panel out using
        /// the click duration. The shared OnHideNotification ends the wait in ShowQueue, which then
        /// finds no entries left.
        /// </summary>
        public void HideNotification()
        {
            Game.State.NotificationManager.Clear();
            var tp = TweenPosition.BeginForRectTransform(_notificationPanel.gameObject, _timeToHideByClick, GetHidePosition());
            tp.from = _notificationPanel.anchoredPosition;
            tp.method = UITweener.Method.EaseIn;
            tp.delay = 0f;
            tp.onFinishedAction = OnHideNotification;
        }

        /// <summary>
        /// While a notice is in process, this keeps the rect above the bottom panel when that panel
        /// is active, and at the origin otherwise. Example: with size 100, offsetMax.y 80 and delta
        /// 30, y = max(100, 110) = 110; with offsetMax.y 40, y stays at 100.
        /// </summary>
        private void Update()
        {
            if (_notificationsInProcess && _parentBottomPanel != null)
            {
                m_cachedRectTransform.anchoredPosition = _parentBottomPanel.gameObject.activeSelf ?
                new Vector2(0f, Mathf.Max(_notificationPanelSize, _parentBottomPanel.offsetMax.y + _parentDeltaY)) :
                    Vector2.zero;
            }
        }
    }
}
