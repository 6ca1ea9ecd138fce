/*
 * Base class for paged tabs that feed a mixed list of item data and PageLoader rows to an
 * InfiniteScroll through IContentFiller. _items holds item data plus PageLoader.PageLoaderData
 * markers. GetItemType maps markers to type 1 and everything else to type 0, and GetListItem
 * builds or recycles the matching prefab. Clicking the loader row advances _currentPage and calls
 * RequestData, which subclasses override to fetch that page.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public abstract class AInfinityPagerTab<TItem> : ATab, IContentFiller
    {
        [SerializeField]
        protected Transform _itemsContainer;
        [SerializeField]
        protected InfiniteScroll _infiniteScroll;

        [SerializeField]
        protected PageLoader _pageLoader;
        /// <summary>
        /// The loader row bound most recently. InitLoader overwrites it each time a loader row is
        /// bound.
        /// </summary>
        private PageLoader _loader;
        
        [SerializeField]
        protected TItem _itemPrefab;


        /// <summary>
        /// Page counter that starts at 1. In this class only the loader click advances it.
        /// </summary>
        protected int _currentPage = 1;
        protected int _itemsPerPage = 20;
        /// <summary>
        /// Read whenever a loader row is bound, to set that row's loading display.
        /// </summary>
        protected bool _isLoading;

        protected List<object> _items = new List<object>();


        protected override void ActivateCore(object data)
        {
            MakeBindReadyAndRebindAll();
        }

        public virtual void RequestData()
        {
            
        }

        protected virtual void InitItem(TItem item, int index)
        {
            
        }

        protected void RemoveLoaderFromList()
        {
            // Чисто потеєкс на случай разных лойдеров
            _items.RemoveAll(o => o.GetType() == typeof(PageLoader.PageLoaderData) );
        }

        protected virtual void InitLoader(PageLoader loader)
        {
            _loader = loader;
            loader.OnClick = () =>
            {
                _currentPage++;
                RequestData();
            };
            loader.gameObject.SetActive(true);
            loader.SetLoadingState(_isLoading);
            loader.MakeBindReadyAndRebindAll();
        }

        public virtual GameObject GetListItem(int index, int itemType, GameObject obj)
        {
            switch (itemType)
            {
                case 0:
                    // The prefab is cast to MonoBehaviour to reach its GameObject, so TItem must
                    // be a MonoBehaviour component.
                    obj = obj ?? Instantiate((_itemPrefab as MonoBehaviour).gameObject);
                    var item = obj.GetComponent<TItem>();
                    InitItem(item, index);
                    break;

                case 1:
                    obj = obj ?? Instantiate(_pageLoader.gameObject);
                    var loader = obj.GetComponent<PageLoader>();

                    InitLoader(loader);
                    break;
                default:
                    break;
            }
            return obj;
        }

        public virtual int GetItemCount()
        {
            return _items.Count;
        }

        public virtual int GetItemType(int index)
        {
            // Returns 1 for loader markers and 0 otherwise, matching the two cases in GetListItem.
            return _items[index] is PageLoader.PageLoaderData ? 1 : 0;
        }

    }
}
