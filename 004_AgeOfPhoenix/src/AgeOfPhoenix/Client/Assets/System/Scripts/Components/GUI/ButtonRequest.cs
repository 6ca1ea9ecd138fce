/*
 * Stops a button from sending a second request while one is pending: a click clears Interactable
 * and invokes the serialized event with a completion callback, and that callback restores
 * Interactable only if the component has not been re-enabled since the click.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    [RequireComponent(typeof(Button))]
    public class  ButtonRequest : MonoBehaviour
    {
        [SerializeField]
        private bool _interactable = false;
        [SerializeField]
        RequestEvent _requestAction = null;
        /// <summary>
        /// Generation counter bumped on every enable, letting callbacks issued before a disable be
        /// recognized.
        /// </summary>
        int _id = 0;

        public bool Interactable
        {
            get
            {
                return _interactable;
            }
        }

        void OnEnable()
        {
            _interactable = true;
            // Re-enabling makes the button usable at once and invalidates completions still
            // pending from earlier clicks.
            _id++;
        }

        void Start()
        {
            var button = GetComponent<Button>();
            // Clears code-added listeners so OnClick is attached once; the tutorial anchor hook,
            // when present, is added after it.
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(OnClick);

            var anchor = GetComponent<TutorialAnchor>();
            if (anchor != null)
            {
                button.onClick.AddListener(anchor.OnClickButton);
            }
        }

        void OnClick()
        {
            if (!_interactable)
            {
                return;
            }
            _interactable = false;
            // Captured so the completion below can compare it with the counter at the time it
            // runs.
            var currentId = _id;

            _requestAction.Invoke(() =>
            {
                if (currentId == _id)
                {
                    _interactable = true;
                }
            });
        }

        [Serializable]
        private class RequestEvent : UnityEvent<Action>
        {
        }
    }
}
