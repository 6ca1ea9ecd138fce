/*
 * Base class for mail-style list tabs whose rows can be checked, then removed or marked read in
 * bulk. _items maps a key from GetKey to each bound row. SetupItem fills it as rows are bound, and
 * it is emptied before each rebind this class triggers, so the checked-state properties read only
 * rows bound since then. A Locker guards the bulk operations, so setting Checked on many rows does
 * not re-enter the per-row check handler or cause repeated rebinds. Subclasses supply the Items
 * collection, key extraction and per-key remove and mark-read actions. An optional PageLoader
 * prefab calls LoadNextPage.
 */
using MelteLio.StrategyX.Common.Api;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public abstract class AMailTab<TKey> : ATab
    {
        [SerializeField]
        protected Transform _itemsContainer;
        [SerializeField]
        protected PageLoader _loaderPrefab;
        protected PageLoader _loader;
        
        /// <summary>
        /// Re-entrancy guard, created fresh on each activation. While it is held, the CheckedAll
        /// setter, the check handler and the bulk actions return early.
        /// </summary>
        private Locker _locker;
        /// <summary>
        /// Rebuilt by SetupItem as rows are bound. A repeated key overwrites the earlier row.
        /// </summary>
        protected Dictionary<TKey, AMailItem> _items;


        [Binding.Bindable]
        public abstract Binding.Collection Items { get; }

        [Binding.Bindable]
        public bool CheckedAll
        {
            // False when the map is empty, so having no rows never counts as all checked.
            get { return _items.Any() && _items.All(item => item.Value.Checked); }
            set
            {
                // Ignored while another bulk change is running.
                if (_locker.Locked)
                {
                    return;
                }

                // Holding the lock makes each row's check handler return early, so rows are
                // updated in one pass.
                using (_locker.Setup())
                {
                    foreach (var kv in _items)
                    {
                        kv.Value.Checked = value;
                    }
                }

                // Runs after the lock is released, so the clear and rebind are not skipped.
                ClearItemsAndRebindAll();
            }
        }

        [Binding.Bindable]
        public bool CheckedAny
        {
            get { return _items.Any(item => item.Value.Checked); }
        }


        [Binding.Bindable]
        public string CheckedCount
        {
            get { return _items.Count(item => item.Value.Checked).ToString(); }
        }

        [Binding.Bindable]
        public bool CanMarkAsRead
        {
            get { return _items.Any(item => item.Value.Checked && !item.Value.IsRead); }
        }

        [Binding.Bindable]
        public bool ShowControlPanel { get; set; }


        protected int CurrentPage = 1;

        protected List<UserId> CheckedIds
        {
            // Keys are converted with as, so for a TKey other than UserId each entry is null.
            get { return _items.Where(kv => kv.Value.Checked).Select(kv => kv.Key as UserId).ToList(); }
        }

        protected virtual int ItemsPerPage { get { return 20; } }

        
        protected abstract TKey GetKey(object data);
        protected abstract void RemoveItem(TKey key);
        protected abstract void MarkAsRead(TKey key);


        protected override void ActivateCore(object data)
        {
            // A new Locker and a new dictionary are created on each activation.
            _locker = new Locker();
            ShowControlPanel = false;
            _items = new Dictionary<TKey, AMailItem>();

            MakeBindReadyAndRebindAll();
        }

        protected override void DeactivateCore()
        {
            // _items is null before the first activation. Otherwise every row is unchecked first,
            // which also clears the map and rebinds.
            if (_items != null)
            {
                CheckedAll = false;
            }
            base.DeactivateCore();
        }

        /// <summary>
        /// Per-row check handler. It shows the control panel when any row is checked, then clears
        /// and rebinds so the bound counters are recomputed. This handler only shows the panel;
        /// Cancel hides it.
        /// </summary>
        protected void OnCheckChanged_UpdateControlPanel(bool state)
        {
            if (_locker.Locked)
            {
                return;
            }

            using (_locker.Setup())
            {
                if (CheckedAny)
                {
                    ShowControlPanel = true;
                }

                _items.Clear();
                RebindAll();
            }
        }

        protected void ClearItemsAndRebindAll()
        {
            if (_locker.Locked)
            {
                return;
            }
            _items.Clear();
            RebindAll();
        }

        public void Cancel()
        {
            CheckedAll = false;
            ShowControlPanel = false;
            RaisePropertyChanged("ShowControlPanel");
        }

        public virtual void SetupItem(GameObject obj, object data, bool isNew)
        {
            var item = obj.GetComponent<AMailItem>();
            // isNew marks a freshly created row object. Only such a row gets the check handler
            // attached and Init called, so a recycled row keeps its single subscription and gets
            // Setup instead.
            if (!isNew)
            {
                item.Setup(data);
            }
            else
            {
                item.OnCheckedChanged += OnCheckChanged_UpdateControlPanel;
                item.Init(data);
            }
            _items[GetKey(data)] = item;
        }

        public virtual void Remove()
        {
            if (_locker.Locked)
            {
                return;
            }

            var wasChanged = false;
            using (_locker.Setup())
            {
                // Checked rows are unchecked and passed to RemoveItem while the lock mutes their
                // handlers. If anything was removed, a single clear and rebind follows.
                foreach (var kv in _items)
                {
                    if (kv.Value.Checked)
                    {
                        wasChanged = true;
                        kv.Value.Checked = false;
                        RemoveItem(kv.Key);
                    }
                }
            }

            if (wasChanged)
            {
                ClearItemsAndRebindAll();
            }
        }

        public virtual void MarkAsRead()
        {
            if (_locker.Locked)
            {
                return;
            }

            var wasChanged = false;
            using (_locker.Setup())
            {
                foreach (var kv in _items)
                {
                    // Every checked row is unchecked, but only unread rows are passed to
                    // MarkAsRead. Example: three checked rows with one unread give one MarkAsRead
                    // call and one rebind.
                    if (kv.Value.Checked)
                    {
                        kv.Value.Checked = false;
                        if (!kv.Value.IsRead)
                        {
                            wasChanged = true;
                            MarkAsRead(kv.Key);
                        }
                    }
                }
            }

            if (wasChanged)
            {
                ClearItemsAndRebindAll();
            }
        }

        protected virtual void InitLoader()
        {
            // Creates the loader only when a prefab is set and no loader exists yet. The loader
            // goes under the items container and starts in the loading state.
            if (_loaderPrefab == null)
            {
                return;
            }
            if (_loader != null)
            {
                return;
            }

            
            _loader = Object.Instantiate<PageLoader>(_loaderPrefab, _itemsContainer);
            _loader.Init(_itemsContainer);
            _loader.OnClick += LoadNextPage;
            _loader.SetLoadingState(true);
        }

        protected virtual void SetLoaderState(bool state)
        {
            // Does nothing until InitLoader has created a loader. Otherwise it leaves the loading
            // state and shows or hides the loader according to state.
            if (_loader == null)
            {
                return;
            }

            _loader.SetLoadingState(false);
            _loader.gameObject.SetActive(state);
        }

        protected virtual void LoadNextPage()
        {
            
        }
    }
}
