/*
 * Full-screen tutorial popup with a message and a set of buttons, built once as a singleton.
 * GetInstance loads a prefab under the UI content, sets its canvas sorting, stretches it over its
 * parent, starts it hidden and keeps it across scene loads. Show activates the panel, passes the
 * message to the typed-text component, rebuilds the buttons from a map of action kinds to
 * callbacks, and sets the visible flag. Hide reverses that, then notifies the UI manager's
 * tutorial action channel with this popup before running an optional callback.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using UnityEngine;
using UnityEngine.UI;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial {
	public class TutorialBigPopup : MonoBehaviour {
		[SerializeField]
		private Transform popupObject;
		[SerializeField]
		private Transform buttonsContainer;
		[SerializeField]
		private ButtonColored buttonTemplate;
		[SerializeField]
		private Text text;
		[SerializeField]
		private TutorialTypedText typedText;
		[SerializeField]
		private Canvas canvas;

		private static TutorialBigPopup _instance;
		/// <summary>
		/// Only Show and Hide change this flag; IsVisible reads it, and TutorialPopupsManager uses
		/// it to decide what to hide.
		/// </summary>
		public bool _isVisible = false;
		public bool IsVisible { get { return _isVisible; } }

		public static TutorialBigPopup GetInstance() {
			// Unity's overloaded equality treats a destroyed object as null, so an instance
			// removed by DestroyPopups is rebuilt from the prefab on the next call.
			if (_instance == null) {
				var prefab = Resources.Load<GameObject>("TutorialBigPopup");
				var o = Instantiate(prefab, UI.Manager.UIContent);
                _instance = o.GetComponent<TutorialBigPopup>();
                // Overrides sorting onto the UI_Spinner layer so the popup draws with that layer's
                // order rather than its parent canvas's.
                _instance.canvas.overrideSorting = true;
				_instance.canvas.sortingLayerName = "UI_Spinner";
				_instance.canvas.sortingOrder = 0;
                _instance.transform.position = new Vector3(0, 0, -100);
                _instance.transform.localScale = Vector3.one;
				// The panel starts inactive, which matches _isVisible starting false.
				_instance.popupObject.gameObject.SetActive(false);

				// Anchors 0..1 with zero offsets stretch the popup to fill its parent.
				var rect = _instance.GetComponent<RectTransform>();
				rect.anchorMin = Vector2.zero;
				rect.anchorMax = Vector2.one;
				rect.offsetMin = Vector2.zero;
				rect.offsetMax = Vector2.zero;

				DontDestroyOnLoad(_instance.gameObject);
			}
			
            return _instance;
		}

        public void Show(string message, Dictionary<TutorialPopupAction, Action> actions = null) {
            popupObject.gameObject.SetActive(true);
            typedText.textMessage = message;
            FillButtons(actions);
            _isVisible = true;
        }

        private void FillButtons(Dictionary<TutorialPopupAction, Action> actions) {
            // Очищаем старые кнопки
            foreach (Transform buttonTransform in buttonsContainer) {
                // Destroy is deferred to the end of the frame, so the old buttons remain children
                // until then while the new ones are added after them.
                Destroy(buttonTransform.gameObject);
            }
            // With a null map the popup shows no buttons at all.
            if (actions == null) {
                return;
            }

            // Заполняем кнопки
            foreach (var actionPair in actions) {
                // An action with no callback falls back to hiding the popup.
                var action = actionPair.Value ?? (() => Hide());
                InitButton(actionPair.Key, action);
            }
            
        }
        
        private void InitButton(TutorialPopupAction type, Action action) {            
            var buttonObject = Instantiate(buttonTemplate, buttonsContainer);
            buttonObject.SetButtonColor(ButtonColor.Green);
            buttonObject.onClick.RemoveAllListeners();
            // The listeners copied from the template are removed first, so each button runs only
            // its own action.
            buttonObject.onClick.AddListener(() => action());            
            buttonObject.gameObject.SetActive(true);
            // Kinds other than Continue and Start keep the template's label text.
            switch (type) {
                case TutorialPopupAction.Continue:                        
                    buttonObject.ButtonText.text = ScriptLocalization.Continue;
                    break;
                case TutorialPopupAction.Start:                        
                    buttonObject.ButtonText.text = ScriptLocalization.Start;
                    break;
                default:                    
                    break;
            }
        }

        public void Hide(Action onHide = null) {
            _isVisible = false;
            popupObject.gameObject.SetActive(false);

            // Tutorial steps are notified before onHide runs, so they see the popup close before
            // any follow-up popup is shown.
            UI.Manager.NotifyOnTutorialAction(this);
            onHide?.Invoke();
        }

	}
}
