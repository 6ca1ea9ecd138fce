/*
 * Title bar for popups, holding the title text and a close button whose visibility the caller
 * toggles.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class PopupTitleBlock : MonoBehaviour
    {
        [SerializeField]
        protected Button _closeButton;

        [SerializeField]
        Text _title;

        public bool EnableCloseBtn
        {
            get { return _closeButton.gameObject.activeSelf; }
            set { _closeButton.gameObject.SetActive(value); }
        }

        protected virtual void Start()
        {
            _closeButton.onClick.RemoveAllListeners();
            // Handlers are replaced, not added, and the click closes whatever controller is
            // current at click time.
            _closeButton.onClick.AddListener(() => Game.UI.Manager.Close(Game.UI.Manager.GetCurrentController()));
        }

        public void SetTitle(string title)
        {
            _title.text = title;
        }
    }
}
