/*
 * Drives a shared popup frame and offers shortcuts that open common dialogs. Each Open call counts
 * up, records the content it shows, and switches on the one frame layout whose type matches that
 * content. Each Close(content) counts down, and the frame hides only when the count reaches zero.
 * Show and hide animations are coroutines that fire Animator triggers and then wait. They finish
 * when OnAnimationComplete resets the state, or when the animator's object goes inactive.
 */
using System;
using System.Collections;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;

namespace AgeOfPhoenix.Client.Assets.System.Scripts
{
    public class PopupWindows : Binding.APropertyBindableBehaviour
    {
        public enum PopupAnimState { Idle, Processing }
        public enum EPopupWindowType { defaultPopup, bonusPopup, blankPopup }

        [Serializable]
        public class PopupWindowDependencies
        {
            public EPopupWindowType popupWindowType;
            public Transform windowTransform;
        }

        [Header("Popup Types and Dependencies")]
        public global::System.Collections.Generic.List<PopupWindowDependencies> PopupWindowTypes = new global::System.Collections.Generic.List<PopupWindowDependencies>();
        
        /// <summary>
        /// Built on first access of PopupsTemplate and then reused by this window.
        /// </summary>
        private PopupsTemplate _popupsTemplate;

        public PopupsTemplate PopupsTemplate => _popupsTemplate ?? (_popupsTemplate = new PopupsTemplate());

        [SerializeField]
        [Space]
        private Animator animator;
        
        [Binding.Bindable]
        public string Title { get; private set; }
        [Binding.Bindable]    
        public bool HasCloseBtn { get; private set; }
        [Binding.Bindable]    
        public bool HasMarkerBtn { get; private set; }
        
        /// <summary>
        /// Counts nested opens, so a popup opened over another popup keeps the frame up after the
        /// inner one closes.
        /// </summary>
        private int _openedCount;
        private PopupContent _previousContent;
        private PopupContent _currentContent;

        /// <summary>
        /// content must be non-null, because PreprocessPopup reads its popupWindowType. A null
        /// titleText becomes an empty title.
        /// </summary>
        public void Open(PopupContent content, string titleText, bool disableCloseBtn, bool disableMarkerBtn)
        {
            _openedCount++;
            
            _previousContent = _currentContent;
            _currentContent = content;
            if (!gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }

            // Moving the frame to the end of its parent's children draws it above its siblings.
            transform.SetAsLastSibling();

            Title = titleText ?? string.Empty;
            HasCloseBtn = !disableCloseBtn;
            HasMarkerBtn = !disableMarkerBtn;
            
            // This runs after _currentContent is assigned, because the layout choice reads it.
            // Rebinding comes last so the bound views see the new Title and button flags.
            PreprocessPopup();
            
            MakeBindReadyAndRebindAll();
        }

        /// <summary>
        /// Turns on each entry whose type matches the current content and turns off the rest.
        /// Entries with no transform assigned are skipped.
        /// </summary>
        private void PreprocessPopup()
        {
            foreach (var windowType in PopupWindowTypes)
            {
                if (windowType.windowTransform)
                {
                    windowType.windowTransform.gameObject.SetActive(windowType.popupWindowType == _currentContent.popupWindowType);
                }
            }
        }

        /// <summary>
        /// Resets the count to zero whatever its value, so this overload forces a full close.
        /// </summary>
        public void Close(UIController nextController = null)
        {
            _previousContent = null;
            _currentContent = null;
            _openedCount = 0;

            // When the next controller is itself a PopupContent, the frame stays active so the
            // next popup can reuse it without a hide and show.
            if (nextController == null || !(nextController is PopupContent))
            {
                gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// content is not read. For example, two Opens then one Close leave the count at 1 and the
        /// frame shown; a second Close drops it to 0 and closes.
        /// </summary>
        public void Close(PopupContent content, UIController nextController = null)
        {
            _openedCount--;
            
            if (_openedCount <= 0)
            {
                Close(nextController);
            }
        }

        public void CloseAll(PopupContent content)
        {
            Game.UI.Manager.CloseAllPopups(content);
        }

        public IEnumerator AnimShow()
        {
            yield return SetAnimState("Show");
        }

        public IEnumerator AnimHide()
        {
            yield return SetAnimState("Hide");
        }

        public IEnumerator AnimShowPanel()
        {
            yield return SetAnimState("ShowPanel");
        }

        public IEnumerator AnimHidePanel()
        {
            yield return SetAnimState("HidePanel");
        }


        #region Animation

        private PopupAnimState _popupAnimState;

        /// <summary>
        /// Waits until the animator has initialized, or its object is inactive. Then it fires Idle,
        /// waits one frame, fires the requested trigger, and waits for the animation to report
        /// completion.
        /// </summary>
        IEnumerator SetAnimState(string state)
        {
            yield return new WaitUntil(() => !animator.gameObject.activeInHierarchy || animator.isInitialized);

            animator.SetTrigger("Idle");
            // The one-frame gap lets the Idle trigger take effect before the target trigger is
            // set.
            yield return null;
            animator.SetTrigger(state);

            _popupAnimState = PopupAnimState.Processing;

            // Stopping when the animator's object goes inactive keeps the coroutine from waiting
            // forever on a hidden popup.
            yield return new WaitUntil(() => !animator.gameObject.activeInHierarchy || _popupAnimState == PopupAnimState.Idle);
        }

        /// <summary>
        /// Ends the final wait in SetAnimState by setting the state back to Idle.
        /// </summary>
        void OnAnimationComplete()
        {
            _popupAnimState = PopupAnimState.Idle;
        }

        #endregion
    }

    public class PopupsTemplate
    {
        public void ShowCantAttackShield()
        {
            Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data
            {
                Content = I2.Loc.ScriptLocalization.CantAttackCityWithShield_Report,
            });
        }

        public void ShowGoToLocation(MelteLio.StrategyX.Common.Api.KingdomLocation location)
        {
            // With no location, no confirmation popup opens.
            if (location == null)
            {
                return;
            }
            Game.UI.OpenPopup(PopupId.GoToCoordinatesConfirmPopup, new GoToCoordinatesConfirmContent.Data
                {
                    Location = location,
                    SuccessCallback = () =>
                    {
                        // On confirm, every open window closes before the map view loads the
                        // chosen location.
                        Game.UI.Manager.CloseAll();
                        State.MapManager.View.Load(location);
                    }
                }
            );
        }

        /// <summary>
        /// _acceptEvent must be non-null, because it is called without a check when the player
        /// accepts.
        /// </summary>
        public void ShowRecallArmyPopup(Action _acceptEvent)
        {
            Game.UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data
                {
                    Content = I2.Loc.ScriptLocalization.Get("RecallArmyConfirm"),
                    Title = I2.Loc.ScriptLocalization.warning,
                    AcceptEvent = () =>
                    {
                        _acceptEvent();
                    },
                }
            );
        }
        
        public void ShowRecallSatelliteSiegePopup(Action _acceptEvent)
        {
            Game.UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data
                {
                    Content = I2.Loc.ScriptLocalization.SatelliteTroopsRecall_Notification,
                    Title = I2.Loc.ScriptLocalization.warning,
                    AcceptEvent = () =>
                    {
                        _acceptEvent();
                    },
                }
            );
        }
    }
}
