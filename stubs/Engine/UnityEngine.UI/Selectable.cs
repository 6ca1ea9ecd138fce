// Stand-in for Unity UI's UnityEngine.UI.Selectable (Unity 5.5/5.6): the interactable flag and the state
// transition that subclasses override. The state is Disabled when not interactable, Normal otherwise.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Base of the controls the user can operate.
    /// </summary>
    public class Selectable : UIBehaviour
    {
        /// <summary>
        /// The look the control is in.
        /// </summary>
        protected enum SelectionState
        {
            Normal,
            Highlighted,
            Pressed,
            Disabled
        }

        [SerializeField]
        private bool _interactable = true;

        public bool interactable
        {
            get { return _interactable; }
            set
            {
                if (_interactable == value)
                {
                    return;
                }
                _interactable = value;
                DoStateTransition(currentSelectionState, false);
            }
        }

        protected SelectionState currentSelectionState
        {
            get { return IsInteractable() ? SelectionState.Normal : SelectionState.Disabled; }
        }

        public virtual bool IsInteractable()
        {
            return _interactable;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            DoStateTransition(currentSelectionState, true);
        }

        /// <summary>
        /// The event system selected this control; nothing selects in the stand-in.
        /// </summary>
        public virtual void OnSelect(BaseEventData eventData)
        {
        }

        public virtual void OnDeselect(BaseEventData eventData)
        {
        }

        protected virtual void DoStateTransition(SelectionState state, bool instant)
        {
        }
    }
}
