using System;

namespace UnityEngine.UI
{
    /// <summary>
    /// One entry of a HorizontalInfinityScrollRect. Subclasses show their kind of data; OnClick,
    /// wired to the entry's button, selects the entry.
    /// </summary>
    public class InfinityScrollContent : MonoBehaviour
    {
        private Action<InfinityScrollContent> _onItemClick;

        public InfinityScrollData Data { get; private set; }

        public virtual void InitContent(InfinityScrollData data, Action<InfinityScrollContent> onItemClick)
        {
            Data = data;
            _onItemClick = onItemClick;
        }

        public void OnClick()
        {
            if (_onItemClick != null)
                _onItemClick(this);
        }
    }
}
