/*
 * Shows a help folder: a header bound to one entry, and a HelpItem row for each child entry, which
 * can be expanded or collapsed. Init must run first because the bound properties read the stored
 * entry. OpenDetailInfo flips the bound open flag and resizes the layout at the end of the frame.
 */
using System.Collections;
using System.Collections.Generic;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using Binding;
using MelteLio.StrategyX.Client.Assets.Imported_Systems.Layout;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    internal class HelpFolderItem : APropertyBindableBehaviour
    {
        #region Fields

        [SerializeField]
        private HelpItem _itemPrefab;
        [SerializeField]
        private RectTransform _content;
        [SerializeField]
        private LayoutElementResizeByChilds _layoutResizer;
        private bool _isDetailedViewOpened;
        private MelteLio.StrategyX.Common.Api.HelpEntry _entry;
        /// <summary>
        /// Rows created by Init, one for each child entry, in the order the entries are given.
        /// </summary>
        private List<HelpItem> _childs;

        #endregion


        #region Properties

        [Bindable]
        public string HeaderName { get { return _entry.Item; } }

        [Bindable]
        bool IsDetailedViewOpened { get { return _isDetailedViewOpened; } }

        [Bindable]
        public AsyncSprite IconSprite { get { return ResourceProvider.GetSprite("10_hero"); } }

        #endregion
 
        public void Init(MelteLio.StrategyX.Common.Api.HelpEntry entry, List<MelteLio.StrategyX.Common.Api.HelpEntry> childs)
        {
            _entry = entry;
            _childs = new List<HelpItem>();
            foreach (var child in childs)
            {
                HelpItem item = Instantiate(_itemPrefab, _content);
                item.Init(child);
                item.gameObject.SetActive(true);
                _childs.Add(item);
            }
            // Rebinds only after the entry is set, since HeaderName reads it.
            MakeBindReadyAndRebindAll();
        }
        #region Methods

        public void OpenDetailInfo()
        {
            _isDetailedViewOpened = !_isDetailedViewOpened;
            RaisePropertyChanged("IsDetailedViewOpened");
            StartCoroutine("UpdateLayoutSize");
        }

        IEnumerator UpdateLayoutSize()
        {
            // Waits for the end of the frame so the size is updated after this frame's changes to
            // the opened view.
            yield return new WaitForEndOfFrame();
            _layoutResizer.UpdateSize();
        }

        #endregion
    }
}
