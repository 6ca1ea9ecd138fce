/*
 * Displays one entry of a lost-satellite log and tracks a returning march toward that satellite's
 * location. Init stores the log data, looks up an existing march and rebinds; every bindable
 * property reads the stored data, so Init must run before binding. OnMarchUpdated passes later
 * march changes through SetMarchState, while a coroutine started in OnEnable refreshes the march
 * timer text once per second. Attack fetches the satellite first and either reports that it is in
 * the same alliance or opens army selection at its location.
 */
using System;
using System.Collections;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.System.Scripts;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI
{
	public class SatelliteLostedItem : APropertyBindableBehaviour
	{
        #region Fields
        
        [SerializeField]
        private GameObject _objectMarchTimer;

        [SerializeField]
        private Text _textMarchTimer;

        /// <summary>
        /// Set by Init and read by every bindable property and action; it is null until Init runs.
        /// </summary>
        private LostSatelliteLogData _satelliteData;
        /// <summary>
        /// The march whose destination matches this satellite's location, or null; the timer
        /// coroutine reads it.
        /// </summary>
        private MarchInfo _marchInfo;
        #endregion

        #region Bindable Fields

        [Bindable]
        private AsyncSprite Icon
        {
            get
            {
                return IconPreloader.LoadIcon(_satelliteData);
            }
        }

        [Bindable]
        private string LevelText
        {
            get
            {
                return _satelliteData.Level.ToString();
            }
        }

        [Bindable]
        private string CoordText
        {
            get
            {
                return _satelliteData.Location.ToTagString();
            }
        }

        [Bindable]
        private string TimeRebelledText
        {
            get
            {
                // Elapsed seconds since the loss, written as a raw number: a loss 90 seconds ago
                // gives 90, and because TotalSeconds is a double, fractions can appear.
                return TimeSource.Now.Subtract(new MelteLio.StrategyX.Common.ResourceSystem.LocalTicks(_satelliteData.LostAtUTC)).TotalSeconds.ToString();
            }
        }

        [Bindable]
        private string LostCauseText
        {
            get
            {
                // UprisedCause and any cause not listed here both use the uprising text.
                switch (_satelliteData.LostCause.Cause)
                {
                    case SatelliteLostCause.CapturedCause:
                        return ScriptLocalization.SatelliteCapturedByEnemyReportKind_Desc;
                    case SatelliteLostCause.AbandonedCause:
                        return ScriptLocalization.SatelliteBrokeFreeReportKind_Desc;
                    case SatelliteLostCause.UprisedCause:
                        return ScriptLocalization.SatelliteShort_Uprising;
                    default:
                        return ScriptLocalization.SatelliteShort_Uprising;
                }
            }
        }

        [Bindable]
        private bool HasUserInfo
        {
            get
            {
                // UserAvatar, UserName, UserKingdom, UserAlliance, HasAlliance and OpenUserinfo
                // all dereference CapturedBy, which is null whenever this is false.
                return _satelliteData.LostCause.CapturedBy != null;
            }
        }


        [Bindable]
        private AsyncSprite UserAvatar
        {
            get
            {
                return IconPreloader.LoadAvatar(_satelliteData.LostCause.CapturedBy.UserAvatarInfo, false);
            }
        }

        [Bindable]
        private string UserName
        {
            get
            {
                return _satelliteData.LostCause.CapturedBy.UserName;
            }
        }

        [Bindable]
        private string UserKingdom
        {
            get
            {
                return _satelliteData.LostCause.CapturedBy.GetKingdomName();
            }
        }

        [Bindable]
        private string UserAlliance
        {
            get
            {
                // Reads AllianceInfo without a null check; HasAlliance reports whether it is null.
                return _satelliteData.LostCause.CapturedBy.AllianceInfo.AllianceName;
            }
        }

        [Bindable]
        private bool HasAlliance
        {
            get
            {
                return _satelliteData.LostCause.CapturedBy.AllianceInfo != null;
            }
        }
        #endregion


        public int SatelliteId
        {
            get
            {
                return _satelliteData.SatelliteId;
            }
        }

        public void Init(LostSatelliteLogData data)
        {
            // Hides the timer first; SetMarchState shows it again only for a matching march that
            // is moving backward.
            _objectMarchTimer.SetActive(false);
            _satelliteData = data;
            // Takes the last march in list order that heads to this location while moving
            // backward, or null when there is none.
            var retreat = Game.State.MapManager.Context.UserMarches.GetList().FindLast(l => l.DestinationLocation.Equals(_satelliteData.Location) && l.MarchState == (int)MarchState.MovingBackward);
            SetMarchState(retreat);
            RebindAll();
            MakeBindReadyAndRebindAll();
        }

        public void OnMarchUpdated(MarchInfo data)
        {
            // Ignores updates for marches to other locations; a matching march replaces the stored
            // one whatever its state.
            if (data.DestinationLocation.Equals(_satelliteData.Location))
            {
                SetMarchState(data);
            }
        }

        private void SetMarchState(MarchInfo data)
        {
            // Repeats the location test, so a null from Init or a mismatch clears the stored march
            // without touching the timer object or the bindings.
            if (data != null && data.DestinationLocation.Equals(_satelliteData.Location))
            {
                _marchInfo = data;
                // The timer shows only while the stored march moves backward; any other state
                // hides it.
                _objectMarchTimer.SetActive(_marchInfo.MarchState == (int)MarchState.MovingBackward);
                RebindAll();
            }
            else
                _marchInfo = null;
        }


        #region Marsh timer

        protected virtual void OnEnable()
        {
            // The coroutine runs whether or not a march is stored yet, since Init and OnMarchUpdated
            // may store one after the object is enabled.
            StartCoroutine("UpdateMarchTimer");
        }

        protected virtual void OnDisable()
        {
            // Stops the coroutine through the same name string that started it.
            StopCoroutine("UpdateMarchTimer");
        }

        IEnumerator UpdateMarchTimer()
        {
            // The loop also ends once the object is destroyed or deactivated; OnEnable starts a
            // new one.
            while (gameObject && gameObject.activeSelf)
            {
                SetMarchTimer();
                yield return new WaitForSeconds(1f);
            }
        }

        private void SetMarchTimer()
        {
            // Shows 0 while no march is stored; otherwise shows the seconds left at the current
            // time, formatted by ToTimerStr.
            _textMarchTimer.text = _marchInfo == null ? "0" : _marchInfo.TimerInfo.SecondsToFinish(TimeSource.Now).ToTimerStr();
        }
        #endregion

        #region Actions
        public void GotoCoordinate()
        {
            _satelliteData.Location.Open();
        }

        public void Attack()
        {
            // The friendliness check uses the current satellite state from the server, not the log
            // entry.
            Game.Rpc.GetSatelliteById(new SatelliteId { Id = _satelliteData.SatelliteId }).Then(data =>
            {
                // Copies only the four fields given to the friendliness check; the other fields
                // keep their defaults.
                var compressedSatelliteData = new CompressedSatelliteData { Owner = data.Owner, SatelliteId = data.SatelliteId, SiegeData = data.SiegeData, OwnerAllianceId = data.OwnerAllianceId };
                if (Game.State.SatelliteManager.IsFrendlySatellite(compressedSatelliteData))
                {
                    // A friendly satellite gets an OK dialog with the same-alliance message
                    // instead of army selection.
                    Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data { Content = ScriptLocalization.SameAlliance });
                }
                else
                {
                    Game.UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy).OpenAttack(_satelliteData.Location);
                }
            });
        }

        public void OpenUserinfo()
        {
            Game.UI.GetTab<PlayerInfoTab>(WindowId.PlayerInfo).Open(_satelliteData.LostCause.CapturedBy.UserId);
        }
        #endregion
	}
}
