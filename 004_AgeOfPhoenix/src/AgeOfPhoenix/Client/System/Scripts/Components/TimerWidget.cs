using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.System.Scripts.Components
{
    /// <summary>
    /// Shows one timer: its name, the time left and its progress, read again every frame, so
    /// boosts show at once. With Inverse the progress runs from full to empty. A timer that is not
    /// known, or has finished, shows no time and no progress.
    /// </summary>
    public class TimerWidget : APropertyBindableBehaviour
    {
        private TimerId _timerId;
        private bool _inverse;

        public TimerId TimerId
        {
            get { return _timerId; }
        }

        public bool Inverse
        {
            get { return _inverse; }
            set
            {
                _inverse = value;
                RaisePropertyChanged("Progress");
            }
        }

        [Bindable]
        private string TimerName
        {
            get
            {
                TimerInfo timer = Timer;
                return timer == null ? string.Empty : ScriptLocalization.Get("TimerKind_" + timer.TimerKind + "_Name");
            }
        }

        [Bindable]
        private string TimeLeft
        {
            get
            {
                TimerInfo timer = Timer;
                return timer == null ? string.Empty : timer.SecondsToFinish(Game.TimeSource.Now).ToTimerStr();
            }
        }

        [Bindable]
        private float Progress
        {
            get
            {
                TimerInfo timer = Timer;
                if (timer == null)
                    return 0f;
                float progress = (float)timer.Progress(Game.TimeSource);
                return _inverse ? 1f - progress : progress;
            }
        }

        private TimerInfo Timer
        {
            get { return _timerId == null ? null : Game.Timers.GetTimerInfo(_timerId); }
        }

        public void Initialize(TimerId timerId)
        {
            _timerId = timerId;
            MakeBindReadyAndRebindAll();
        }

        /// <summary>
        /// Shows the running timer of that kind, or none.
        /// </summary>
        public void Initialize(TimerKind kind)
        {
            TimerInfo timer = Game.Timers.GetTimerInfo(kind);
            Initialize(timer == null ? null : timer.Id);
        }

        public void Refresh()
        {
            RebindAll();
        }

        /// <summary>
        /// Shows the timer's name again, in the language now chosen.
        /// </summary>
        public void UpdateKindLocalization()
        {
            RaisePropertyChanged("TimerName");
        }

        /// <summary>
        /// Opens the shop of speed-ups for this timer.
        /// </summary>
        public void Boost()
        {
            if (_timerId != null)
                Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems).Open(_timerId);
        }

        private void Update()
        {
            if (_timerId == null)
                return;

            RaisePropertyChanged("TimeLeft");
            RaisePropertyChanged("Progress");
        }
    }
}
