/*
 * Single entry point for tutorial steps to show and hide the small and big popups, reached through
 * properties that fetch each popup's singleton. The locale variants resolve a key with
 * ScriptLocalization.Get and pass the text on. A big popup is shown only through Hide's callback,
 * so anything visible is hidden first. DestroyPopups destroys both objects at once; the next
 * property access builds them again through GetInstance.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial {
    public class TutorialPopupsManager {
        public void ShowSmallLocale(string localeKey, PopupPosition position) {
            ShowSmallText(ScriptLocalization.Get(localeKey), position);
        }
        
        public void ShowSmallText(string text, PopupPosition position) {
            ShowSmall(text, position);
        }

        private void ShowSmall(string text, PopupPosition position) {
            small.Show(text, position);
        }

        public void ShowBigLocale(string localeKey, Dictionary<TutorialPopupAction, Action> actions = null) {
            ShowBigText(ScriptLocalization.Get(localeKey), actions);
        }

        public void ShowBigText(string text, Dictionary<TutorialPopupAction, Action> actions = null) {            
            // When nothing is visible the callback runs at once. When the small popup is visible,
            // the big one appears only after the small one's hide tween completes.
            Hide(() => ShowBig(text, actions));
        }

        private void ShowBig(string text, Dictionary<TutorialPopupAction, Action> actions = null) {
            // With no actions given, the big popup gets one Continue button that hides it.
            actions = actions ?? new Dictionary<TutorialPopupAction, Action>() {
                {TutorialPopupAction.Continue, () => {
                    big.Hide();
                }},
            };
            big.Show(text, actions);
        }

        public void DestroyPopups() {
            if (small != null) {
                UnityEngine.Object.DestroyImmediate(small.gameObject);
            }
            if (big != null) {
                UnityEngine.Object.DestroyImmediate(big.gameObject);
            }
        }

        public void Hide(Action callback = null) {
            // This check does not return; with nothing visible the callback runs here, and when
            // both popups are visible it runs once, from the big popup.
            if (!PopupIsVisible) {
                callback?.Invoke();
            }
            if (big.IsVisible) {
                big.Hide(callback);
                // Cleared so the small popup does not run the same callback a second time.
                callback = null;
            }
            if (small.IsVisible) {
                small.Hide(callback);
            }
        }
       
        private TutorialBigPopup big { get { 
            return TutorialBigPopup.GetInstance(); }
        }
        private TutorialSmallPopup small { get { 
            return TutorialSmallPopup.GetInstance(); }
        }
        /// <summary>
        /// True while either popup is visible. The small popup counts as visible as soon as it is
        /// given a non-hidden target position.
        /// </summary>
        private bool PopupIsVisible => big.IsVisible || small.IsVisible;
    }
}
