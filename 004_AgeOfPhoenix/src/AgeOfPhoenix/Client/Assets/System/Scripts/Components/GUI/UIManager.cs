/*
 * Keeps the UI navigation state: a history list of pages and popups, with the last entry as the
 * current view, plus a separate stack of top windows. ShowWindow, ShowPopup and Back do not act at
 * once; they queue coroutines, and Worker runs them one at a time, at most one starting per frame.
 * Windows, tabs and popups are created from Resources prefabs once, pooled by id and reused.
 * Opening a page hides the HUD, and ShowHud brings it back when no page entries remain. Awake
 * creates the signals and starts Worker, but the collections are built in Start, so history-based
 * calls must not run before Start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using Utils;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using MelteLio.StrategyX.Common.Api;
using Object = UnityEngine.Object;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// Only one transition touches the history at a time, because show and back requests are
    /// queued. CloseAllAsync waits until the queue is empty before it clears the history.
    /// </summary>
    public class UIManager : MonoBehaviour
    {
        #region fields

        /// <summary>
        /// Created in Start. It maps window, tab and popup ids to prefab paths, and maps each
        /// window id to its tab id list.
        /// </summary>
        private UIPrefabsConfig _uiPrefabsConfig;

        /// <summary>
        /// Parent for pooled GenericWindow instances created by GetGenericWindow.
        /// </summary>
        [SerializeField] private Transform _pagesContainer;
        /// <summary>
        /// Parent for popup instances that OpenPopup creates.
        /// </summary>
        [SerializeField] private Transform _popupsContainer;
        /// <summary>
        /// Given to each window in GetGenericWindow, and closed as a whole by CloseAllAsync.
        /// </summary>
        [SerializeField] private WindowShell _windowsShell;
        /// <summary>
        /// Its transform parents top windows created through GetTopWindow.
        /// </summary>
        [SerializeField]
        private GameObject _topWindowsShell;
        /// <summary>
        /// Optional; when unassigned, UIContent falls back to the canvas transform.
        /// </summary>
        [SerializeField] private Transform _adaptivePanel;

        public Transform UIContent
        {
            // A null check picks the canvas whenever no adaptive panel is set in the inspector.
            get { return _adaptivePanel == null ? Game.UI.Canvas.transform : _adaptivePanel;}
        }

        /// <summary>
        /// Parent of the lifetimes that ShowWindowAsync, ShowPopupAsync and ShowTopWindowAsync give
        /// each controller. CloseAllAsync terminates it and defines a new one, which ends all of
        /// those child lifetimes in one step.
        /// </summary>
        private LifetimeDefinition _wndLifetimeDefinition;
        /// <summary>
        /// Owns every signal below. It is also the parent of the lifetimes BackAsync gives to
        /// controllers it shows again, so replacing _wndLifetimeDefinition does not end those.
        /// </summary>
        private LifetimeDefinition _lifetimeDefinishion;

        /// <summary>
        /// PopupContent mode data
        /// </summary>
        private class HistoryUIItem
        {
            /// <summary>
            /// The controller that BackAsync closes when this entry is popped, or shows again when
            /// the entry becomes the top.
            /// </summary>
            public UIController Controller;

            /// <summary>
            /// Page entries come from ShowWindowAsync and InsertHistoryObject, popup entries from
            /// ShowPopupAsync. CloseAllPopups, HasWindowActiveController and BackAsync's HUD check
            /// all branch on this value.
            /// </summary>
            public UIShowMode ShowMode;
            ///<summary>
            /// data for current controller
            ///</summary>
            public object Data;

            ///<summary>
            /// data for history
            ///</summary>
            public object HistoryData;

            ///<summary>
            /// navigation direction
            ///</summary>
            public UIHistoryMoveDirection HistoryDirection;
        }

        /// <summary>
        /// Used as a stack: HistoryPush appends and HistoryPop removes the last element. Popup
        /// entries sit above the page they cover, e.g. [page, popupA, popupB], with popupB as the
        /// current view.
        /// </summary>
        private List<HistoryUIItem> _history;

        /// <summary>
        /// Holds per-window data apart from the history. It survives back navigation and CloseAll,
        /// and is emptied only by ClearWindowStorage.
        /// </summary>
        private Dictionary<WindowId, object> _windowDataStorage;

        /// <summary>
        /// Top windows never enter _history. While this stack is not empty, Back returns at once,
        /// and only CloseTopWindow removes entries.
        /// </summary>
        private Stack<UIController> _topWindowsHistory;

        /// <summary>
        /// Pending transitions. Worker dequeues and runs them in FIFO order, and Update ignores
        /// Escape while any are waiting.
        /// </summary>
        private Queue<IEnumerator> _queue = new Queue<IEnumerator>();

        /// <summary>
        /// True only while Worker is inside a dequeued transition. CloseAllAsync waits on it as
        /// well as on the queue, because a running transition has already left the queue.
        /// </summary>
        private bool _transitionRunning;

        /// <summary>
        /// Shared by pages and top windows, keyed by WindowId. An instance is added once and reused
        /// for every later request with that id.
        /// </summary>
        private Dictionary<WindowId, UIController> _windowsPool;
        private Dictionary<TabId, ATab> _tabsPool;
        /// <summary>
        /// Instances stay in the pool after closing, because CloseController does not destroy
        /// PopupContent or GenericWindow objects.
        /// </summary>
        private Dictionary<PopupId, PopupContent> _popupsPool;

        /// <summary>
        /// Checked first by Back. Returning true consumes the back action, so no history change
        /// happens.
        /// </summary>
        private Func<bool> _backCallback;

        /// <summary>
        /// All eight signals are built in Awake on _lifetimeDefinishion, so they stop firing once
        /// OnDestroy terminates it.
        /// </summary>
        private Signal _onOpen;
        private Signal<GenericWindow> _onWillOpen;
        private Signal _onClose;
        private Signal _onHudOpened;
        private Signal _onHudClosed;
        private Signal<object> _onTutorialAction;
        private Signal<string> _onHint;
        private Signal<UIActionKind, object> _onUIAction;

        /// <summary>
        /// Each show pushes one handle from LockUnload. DisposeIconCache releases the whole batch a
        /// second later.
        /// </summary>
        private Stack<IDisposable> _iconCache = new Stack<IDisposable>();
        #endregion

        #region properties
        public int HistoryPagesCount
        {
            // Counts page controllers only. For example, [page, popup, popup] gives 1.
            get { return _history.Count(c => c.Controller is GenericWindow); }
        }

        public Func<bool> BackCallback
        {
            get
            {
                return _backCallback;
            }
        }
        #endregion

        #region Singleton
        /// <summary>
        /// Invoked at the end of Awake, after the signals exist but before Start has created the
        /// history and pools.
        /// </summary>
        public static Action OnUIManagerLoaded;

        #endregion

        #region Subscribers

        /// <summary>
        /// The listener is removed when the caller's lifetime ends. All subscribers on the same
        /// signal receive each Fire.
        /// </summary>
        public void SubscribeOnOpen(Lifetime lifetime, Action listener)
        {
            _onOpen.Subscribe(lifetime, listener);
        }

        public void SubscribeOnWillOpen(Lifetime lifetime, Action<GenericWindow> listener)
        {
            _onWillOpen.Subscribe(lifetime, listener);
        }

        public void SubscribeOnClose(Lifetime lifetime, Action listener)
        {
            _onClose.Subscribe(lifetime, listener);
        }

        public void SubscribeOnHudOpen(Lifetime lifetime, Action listener)
        {
            _onHudOpened.Subscribe(lifetime, listener);
        }

        public void SubscribeOnHudClose(Lifetime lifetime, Action listener)
        {
            _onHudClosed.Subscribe(lifetime, listener);
        }

        public void SubscribeOnTutorialAction(Lifetime lifetime, Action<object> listener)
        {
            _onTutorialAction.Subscribe(lifetime, listener);
        }

        public void SubscribeOnUIAction(Lifetime lifetime, Action<UIActionKind, object> listener)
        {
            _onUIAction.Subscribe(lifetime, listener);
        }

        public void SubscribeOnHint(Lifetime lifetime, Action<string> listener)
        {
            _onHint.Subscribe(lifetime, listener);
        }
        #endregion

        #region Notifiers
        /// <summary>
        /// Fires synchronously to current subscribers; the manager itself does nothing with the
        /// object.
        /// </summary>
        public void NotifyOnTutorialAction(object obj)
        {
            _onTutorialAction.Fire(obj);
        }

        public void NotifyOnUIAction(UIActionKind kind, object obj)
        {
            _onUIAction.Fire(kind, obj);
        }
        #endregion

        #region Unity methods
        private void Awake()
        {
            // Two separate definitions, so that CloseAllAsync can replace the window one without
            // ending the signals.
            _wndLifetimeDefinition = Lifetimes.Define(EternalLifetime.Instance);
            _lifetimeDefinishion = Lifetimes.Define(EternalLifetime.Instance);
            _onOpen = new Signal(_lifetimeDefinishion.Lifetime);
            _onWillOpen = new Signal<GenericWindow>(_lifetimeDefinishion.Lifetime);
            _onClose = new Signal(_lifetimeDefinishion.Lifetime);
            _onHudOpened = new Signal(_lifetimeDefinishion.Lifetime);
            _onHudClosed = new Signal(_lifetimeDefinishion.Lifetime);
            _onTutorialAction = new Signal<object>(_lifetimeDefinishion.Lifetime);
            _onUIAction = new Signal<UIActionKind, object>(_lifetimeDefinishion.Lifetime);
            _onHint = new Signal<string>(_lifetimeDefinishion.Lifetime);
            // Signals are ready at this point, so handlers can subscribe, but history and pools
            // are still null until Start runs.
            if (OnUIManagerLoaded != null)
            {
                OnUIManagerLoaded();
            }

            // Started once in Awake and runs for the component's whole life.
            StartCoroutine(Worker());
        }

        private void Start()
        {
            // The initial capacities (10, 2) only pre-size the collections; they grow as needed.
            _history = new List<HistoryUIItem>(10);
            _windowDataStorage = new Dictionary<WindowId, object>();
            _topWindowsHistory = new Stack<UIController>(2);
            _windowsPool = new Dictionary<WindowId, UIController>();
            _popupsPool = new Dictionary<PopupId, PopupContent>();
            _tabsPool = new Dictionary<TabId, ATab>();
            _uiPrefabsConfig = new UIPrefabsConfig();
        }

        private void Update()
        {
            //for back button
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                // Escape is dropped while a transition waits in the queue or a game state switch
                // is running, so a back press cannot interleave with those.
                if (_queue.Count == 0 && !Game.Manager.SwitchInProcess)
                {
                    if (Game.TutorialManager.TutorialInProgress)
                    {
                        return;
                    }
                    // With no history outside the City state, Escape returns to City. Inside City,
                    // or with any history entry, the current controller decides (see
                    // TryCloseCurrentUIController).
                    if (_history.Count == 0 && Game.Manager.CurrentState != GameState.City)
                    {
                        Game.Manager.SwitchState(GameState.City);
                    }
                    else
                    {
                        TryCloseCurrentUIController();
                    }
                }
            }
        }

        private void OnDestroy()
        {
            // Ends every signal subscription and every lifetime created under the window
            // definition.
            if (_lifetimeDefinishion != null)
            {
                _lifetimeDefinishion.Terminate();
            }      
            if (_wndLifetimeDefinition != null)
            {
                _wndLifetimeDefinition.Terminate();
            }
        }
        #endregion

        private IEnumerator Worker()
        {
            while (true)
            {
                // Waiting for end of frame before each check means at most one transition starts
                // per frame.
                yield return new WaitForEndOfFrame();
                if (_queue.Count > 0)
                {
                    var transition = _queue.Dequeue();
                    _transitionRunning = true;
                    // Blocks the loop until the transition finishes, including any animation it
                    // yields on. Transitions that only start an animation with StartCoroutine let
                    // the next one begin earlier.
                    yield return StartCoroutine(transition);
                    _transitionRunning = false;
                }
            }
        }

        #region public methods
        public void CloseAll()
        {
            // Started directly rather than queued. CloseAllAsync itself waits for the queue and
            // any running transition to finish.
            StartCoroutine(CloseAllAsync());
        }

        /// <summary>
        /// close all baloons in history and current view. it's doesn't close windows
        /// </summary>
        /// <param name="content"></param>
        public void CloseAllPopups(PopupContent content)
        {
            // Walks down from the top and stops at the first non-popup entry. Every popup except
            // content is removed from the history only; no close call is made on it. For example,
            // [page, A, B(content), C] becomes [page, B].
            for (var i = _history.Count - 1; i >= 0; i--)
            {
                if (_history[i].ShowMode == UIShowMode.Popup)
                {
                    if (_history[i].Controller != content)
                    {
                        _history.Remove(_history[i]);
                    }
                }
                else
                {
                    break;
                }
            }

            content.CloseSelf();
        }

        public void SetBackCallback(Func<bool> callback)
        {
            _backCallback = callback;
        }

        public UIController GetCurrentController()
        {
            // Top windows are not in _history, so they are never reported as the current
            // controller.
            return _history.Count > 0 ? HistoryPeek().Controller : null;
        }

        // return Null if active controller isnt GenericWindow
        public ATab GetCurrentTab()
        {
            // The `as` cast yields null for popups and other controllers, which gives the null
            // result.
            var genericWindow = GetCurrentController() as GenericWindow;
            return genericWindow != null ? genericWindow.GetCurrentTab() : null;
        }

        public bool HasActiveController
        {
            get
            {
                return GetCurrentController() != null;
            }
        }

        public bool HasWindowActiveController
        {
            get
            {
                // True for a non-popup on top, or for a popup lying directly on a page entry.
                // [page, popup] gives true, while [page, popup, popup] and [popup] give false.
                return HasActiveController && (!(GetCurrentController() is PopupContent) || 
                    _history.Count > 1 && _history[_history.Count - 2].ShowMode == UIShowMode.Page);
            }
        }

            public bool HistoryHasPopupType(Type controllerType)
        {
            // Compares exact runtime types, so subclasses of controllerType do not match.
            return _history.Any(c => c.ShowMode == UIShowMode.Popup && c.Controller.GetType() == controllerType);
        }

        #region show
        public void ShowWindow(UIController uiController, object data = null, UIShowMode showMode = UIShowMode.Page)
        {
            // Page mode goes to the page transition; any other mode is treated as a top window.
            // Either one runs on a later frame through Worker.
            _queue.Enqueue(showMode == UIShowMode.Page ? ShowWindowAsync(uiController, data) : ShowTopWindowAsync(uiController, data));
        }

        public void ShowPopup(UIController uiController, object data = null)
        {
            _queue.Enqueue(ShowPopupAsync(uiController, data));
        }

        public void ShowError(string content)
        {
            // The dialog opens through OpenPopup, not the transition queue.
            Debug.LogWarning("[UIManager] - ShowError: " + content);
            Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data() {Content = content});
        }

        public void ShowError(ErrorMessageId errorMessageId)
        {
            Debug.LogWarning("[UIManager] - ShowError: " + errorMessageId);
            if (errorMessageId == ErrorMessageId.NotEnoughGold)
            {
                Game.UI.OpenPopup(PopupId.NotEnoughGoldPopup, null);
                return;
            }
            // The localization key is the enum name after the prefix, e.g. "ErrorMessages/" plus
            // the member name. NotEnoughGold is routed to its own popup before this line.
            Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data() { Content = ScriptLocalization.Get("ErrorMessages/" + errorMessageId) });
        }

        public void OpenPopup(PopupId popupId, object initData = null)
        {
            PopupContent controller;
            var map = _uiPrefabsConfig.PopupsIdMap[popupId];
            // Popups are created once per id. When creation fails, nothing is pooled, so the next
            // call tries to create it again.
            if (!_popupsPool.TryGetValue(popupId, out controller))
            {
                controller = CreateController<PopupContent>(map.Path, _popupsContainer);

                if (controller == null)
                {
                    Debug.LogError(string.Format("Can't find script {0} on prefab", typeof(PopupContent)));
                    return;
                }
                
                _popupsPool.Add(popupId, controller);
            }
            
            // Opened directly on the pooled instance; no history entry or queued transition is
            // involved here.
            controller.Open(initData);
        }
        #endregion

        #region Back

        public ATab GetTab(WindowId windowId, int index = 0)
        {
            // GetGenericWindow may create the window, and it also reassigns the window's shell and
            // tab array on every call.
            var window = GetGenericWindow(windowId);
            var tab = window.GetTab(index);
            var type = tab.GetType();
            // Looks up a component of the tab's runtime type on the tab's own GameObject and
            // returns it as ATab.
            return tab.GetComponent(type) as ATab;
        }

        public ATab GetTab(WindowId windowId, Type tabType)
        {
            var window = GetGenericWindow(windowId);
            var tab = window.GetTab(tabType);
            var type = tab.GetType();
            return tab.GetComponent(type) as ATab;
        }
        #endregion

        #region Storage

        public void AddDataToWindowStorage(WindowId windowId, object data)
        {
            // Overwrites any earlier data stored for the same window id.
            if (_windowDataStorage.ContainsKey(windowId))
            {
                _windowDataStorage[windowId] = data;
            }
            else
            {
                _windowDataStorage.Add(windowId, data);
            }
        }

        public object GetDataFromWindowStorage(WindowId windowId)
        {
            // Returns null both for a missing id and for a stored null value.
            if (_windowDataStorage.ContainsKey(windowId))
            {
                return _windowDataStorage[windowId];
            }

            return null;
        }

        public bool HasWindowInHistory(TutorialWindowKind windowKind)
        {
            foreach (var item in _history)
            {
                // Only page controllers are checked; their WindowType is compared with the given
                // kind.
                if (item.Controller is GenericWindow &&
                    ((GenericWindow)item.Controller).WindowType == windowKind)
                {
                    return true;
                }
            }
            return false;
        }

        public TabWindowHistoryData GetWindowHistory(WindowId windowId)
        {
            // Resolving the window may create and pool it. The search then returns the Data of the
            // oldest matching history entry, or null if that Data is not TabWindowHistoryData.
            var window = GetGenericWindow(windowId);
            foreach (var item in _history)
            {
                var historyWindow = item.Controller as GenericWindow;
                if (historyWindow != null && historyWindow.Equals(window))
                {
                    return item.Data as TabWindowHistoryData;
                }
            }
            return null;
        }

        public void ClearWindowStorage()
        {
            _windowDataStorage.Clear();
        }
        #endregion 

        #region close
        /// <summary>
        /// Close arg uiController, for to fix bug when some panel close all popup balloon controller. but it isnt clear ui (e.g. world map building info)
        /// </summary>
        /// <param name="uiController">UIController</param>
        public void Close(UIController uiController)
        {
            // For the current controller, this goes through Back, which is subject to top windows,
            // the back callback and the queue. Any other controller is closed at once and its
            // history entry, if it has one, stays.
            if (_history.Count > 0 && HistoryPeek().Controller == uiController)
            {
                Back();
            }
            else
            {
                CloseController(uiController);
            }
        }

        public void CloseTopWindow()
        {
            if (_topWindowsHistory.Count <= 0)
            {
                return;
            }
            // Runs directly, outside the transition queue.
            StartCoroutine(CloseTopWindowAysnc());
        }

        private IEnumerator CloseTopWindowAysnc()
        {
            // The hide animation plays first. The stack is then checked again, since it may have
            // emptied while the animation ran.
            yield return StartCoroutine(Game.UI.TopWindows.AnimHide());
            if (_topWindowsHistory.Count == 0)
            {
                yield break;
            }
            CloseController(_topWindowsHistory.Pop());
            if (_topWindowsHistory.Count > 0)
            {
                // A remaining earlier top window is shown again with null data; no new lifetime is
                // set here.
                UIController.Internal.Show(_topWindowsHistory.Peek(), null);
            }
        }

        public void Back(bool setLifetime = true)
        {
            // Top windows block ordinary back navigation; CloseTopWindow is their exit path.
            if (_topWindowsHistory.Count > 0)
            {
                return;
            }
            if (_backCallback != null)
            {
                try
                {
                    // A true result consumes the back press. An exception is logged, and
                    // navigation then goes ahead as if the callback returned false.
                    if (_backCallback())
                    {
                        return;
                    }
                }
                catch(Exception ex)
                {
                    Debug.LogException(ex);
                }
            }
            if (_history.Count == 0)
            {
                // With nothing to go back to, the HUD is restored at once without queuing.
                ShowHud();
            }
            else
            {
                _queue.Enqueue(BackAsync(setLifetime));
            }
        }

        /// <summary>
        /// Get move direction for ATab init
        /// </summary>
        /// <returns></returns>
        public UIHistoryMoveDirection GetHistoryDirection()
        {
            var peek = HistoryPeek();
            // Forward is returned only when the history is empty; otherwise the entry's stored
            // direction is returned, which BackAsync sets to Backward when it shows an entry
            // again.
            return peek == null ? UIHistoryMoveDirection.Forward : peek.HistoryDirection;
        }

        /// <summary>
        /// Get history data for ATab init
        /// </summary>
        /// <returns></returns>
        public object GetHistoryData()
        {
            var peek = HistoryPeek();
            return peek == null ? null : peek.HistoryData;
        }

        /// <summary>
        /// Set history data for ATab
        /// </summary>
        /// <param name="data"></param>
        public void SetHistoryData(object data)
        {
            // With an empty history the data is dropped silently.
            var peek = HistoryPeek();
            if (peek != null)
            {
                peek.HistoryData = data;
            }
        }

        /// <summary>
        /// Records which tab is open on the top page entry, so that BackAsync passes it back
        /// through Data on re-show.
        /// </summary>
        public void SaveCurrentTabToHistory(ATab tab)
        {
            if (tab == null)
            {
                return;
            }
            if (_history.Count <= 0)
            {
                return;
            }
            var historyItem = HistoryPeek();
            // Popup entries keep their own Data untouched.
            if (historyItem.Controller is PopupContent)
            {
                return;
            }
            var historyData = historyItem.Data as TabWindowHistoryData;
            if (historyData != null)
            {
                historyData.Current = tab;
            }
            else
            {
                // Any Data that was not TabWindowHistoryData is replaced here, so the original
                // show data for this entry is lost.
                historyItem.Data = new TabWindowHistoryData(){Data = null, Current = tab};
            }
        }

        /// <summary>
        /// Only updates an existing TabWindowHistoryData; unlike SaveCurrentTabToHistory, it never
        /// creates one and does not skip popups.
        /// </summary>
        public void SaveTabDataToHistory(object data)
        {           
            if (_history.Count <= 0)
            {
                return;
            }
            var historyItem = HistoryPeek();
            var historyData = historyItem.Data as TabWindowHistoryData;
            if (historyData != null)
            {
                historyData.Data = data;
            }
        }

        public void InsertHistoryObject(WindowId windowId, int tabIndex = 0, object windowData = null)
        {
            var window = GetGenericWindow(windowId);
            // Builds the same Data shape that SaveCurrentTabToHistory produces, with the tab at
            // tabIndex as the current tab.
            var tabData = new TabWindowHistoryData(){Data = windowData, Current = window.GetTab(tabIndex)};
            InsertHistoryObject(window, UIShowMode.Page, tabData);
        }

        public void InsertHistoryObject(UIController uiController, UIShowMode showMode = UIShowMode.Page, object data = null)
        {
            // Appends without showing, hiding, or assigning a lifetime, so the entry is only
            // visited when Back reaches it.
            HistoryPush(new HistoryUIItem { Controller = uiController, ShowMode = showMode, Data = data });
        }

        #endregion
        #endregion

        #region Private methods


        private HistoryUIItem HistoryPop()
        {
            // Throws on an empty list; every caller checks Count first.
            var retItem = _history[_history.Count - 1];
            _history.RemoveAt(_history.Count - 1);
            return retItem;
        }

        private HistoryUIItem HistoryPeek()
        {
            // Returns null rather than throwing, which is why the public getters use it.
            return _history.Count == 0 ? null : _history[_history.Count - 1];
        }

        private void HistoryPush(HistoryUIItem item)
        {
            _history.Add(item);
        }

        private void ShowHud()
        {
            // City input is reset only when a city root exists.
            if (Game.CityRoot != null)
            {
                Game.CityRoot.ResetInputData();
            }
            Game.HudController.ShowBottomPanel();
            var hud = Game.CurrentRoot.Hud;
            if (hud != null)
            {
                hud.gameObject.SetActive(true);
            }
            // On non-PC builds the main camera is turned off by HideHud while a page covers the
            // screen, and turned back on here.
            if (!Game.IsPCVersion)
            {
                var cam = Game.CurrentRoot.MainCamera;
                if(cam != null)
                    cam.enabled = true;
            }
            _onHudOpened.Fire();
        }

        private void HideHud()
        {
            // Mirror of ShowHud without the city input reset; it fires _onHudClosed last.
            Game.HudController.HideBottomPanel();
            var hud = Game.CurrentRoot.Hud;
            if (hud != null)
            {
                hud.gameObject.SetActive(false);
            }
            if (!Game.IsPCVersion)
            {
                var cam = Game.CurrentRoot.MainCamera;
                if (cam != null)
                    cam.enabled = false;
            }
            _onHudClosed.Fire();
        }
        #endregion

        #region Coroutines
        private IEnumerator ShowTopWindowAsync(UIController uiController, object data)
        { 
            // Only one top window is kept visible: an existing one is animated out and closed
            // before the new one is shown.
            if (_topWindowsHistory.Count > 0)
            {
                yield return StartCoroutine(CloseTopWindowAysnc());
            }
            UIController.Internal.SetLifetime(uiController, _wndLifetimeDefinition.Lifetime.Define());
            // Pushed before Show, so a window whose Show throws is still on the stack and
            // CloseTopWindow can remove it.
            _topWindowsHistory.Push(uiController);
            try
            {
                _iconCache.Push(Game.ResourceProvider.LockUnload());
                UIController.Internal.Show(uiController, data);
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
            // Worker waits for this animation before starting the next transition.
            yield return StartCoroutine(Game.UI.TopWindows.AnimShow());
        }

        private IEnumerator ShowWindowAsync(UIController uiController, object data)
        {

            //hide
            for (var i = _history.Count - 1; i >= 0; i--)
            {
                var historyItem = _history[i];
                // Skips null entries and controllers that are already inactive, so only visible
                // ones are terminated and hidden.
                if (historyItem == null || !historyItem.Controller.gameObject.activeInHierarchy)
                {
                    continue;
                }

                // Entries stay in the history after being hidden; BackAsync shows them again with
                // a new lifetime.
                UIController.Internal.GetLifetime(historyItem.Controller).Terminate();
                UIController.Internal.Hide(historyItem.Controller);
            }
            UIController.Internal.SetLifetime(uiController, _wndLifetimeDefinition.Lifetime.Define());
            //show
            HistoryPush(new HistoryUIItem { Controller = uiController, ShowMode = UIShowMode.Page, Data = data });
            HideHud();
            // Fires with null when the controller is not a GenericWindow.
            _onWillOpen.Fire(uiController as GenericWindow);
            try
            {
                // An exception from Show is logged; the history entry and the hidden HUD remain as
                // they are.
                _iconCache.Push(Game.ResourceProvider.LockUnload());
                UIController.Internal.Show(uiController, data);
                _onOpen.Fire();
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
            // No yield before this point, so the whole transition finishes in the frame Worker
            // starts it.
            yield break;
        }

        private IEnumerator ShowPopupAsync(UIController uiController, object data = null)
        {
            var historyItem = HistoryPeek();

            var isAnotherPopupActive = false;
            if (historyItem != null)
            {
                // The covered controller's lifetime ends either way. BackAsync relies on that
                // IsTerminated state to show a page again.
                UIController.Internal.GetLifetime(historyItem.Controller).Terminate();
                if (historyItem.Controller is PopupContent)
                {
                    isAnotherPopupActive = true;
                    yield return StartCoroutine(Game.UI.Popups.AnimHidePanel());
                    // A covered popup is hidden after the panel-hide animation, with the new popup
                    // passed as the next controller. A covered page stays visible and only gets
                    // PopupWillShown.
                    UIController.Internal.Hide(historyItem.Controller, uiController);
                }
                else
                {
                    UIController.Internal.PopupWillShown(historyItem.Controller);
                }
            }
            UIController.Internal.SetLifetime(uiController, _wndLifetimeDefinition.Lifetime.Define());
            HistoryPush(new HistoryUIItem { Controller = uiController, ShowMode = UIShowMode.Popup, Data = data });
            try
            {
                _iconCache.Push(Game.ResourceProvider.LockUnload());
                UIController.Internal.Show(uiController, data);
                _onOpen.Fire();
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
            // The show animation is started but not awaited, so Worker may begin the next
            // transition while it runs.
            if (isAnotherPopupActive)
            {
                StartCoroutine(Game.UI.Popups.AnimShowPanel());
            }
            else
            {
                StartCoroutine(Game.UI.Popups.AnimShow());
            }
        }

        private IEnumerator BackAsync(bool setLifetime)
        {
            if (_history.Count == 0)
                yield break;
            var isBackFromWindow = true;
            var isAnotherPopupActive = false;
            // History is checked as non-empty above, so the pop cannot throw.
            var historyItem = HistoryPop();

            if (historyItem.Controller is PopupContent)
            {
                isBackFromWindow = false;
                isAnotherPopupActive = true;
                // The count after the pop. If the history has grown during the hide animation, the
                // popped popup is only closed and nothing below is shown again.
                var hc = _history.Count;
                if (_history.Count > 0 && HistoryPeek().Controller is PopupContent)
                {
                    // Yielding the animation directly waits for it before closing the controller.
                    yield return Game.UI.Popups.AnimHidePanel();
                }
                else
                {
                    yield return Game.UI.Popups.AnimHide();
                }

                if (_history.Count > hc)
                {
                    CloseController(historyItem.Controller);
                    yield break;
                }
            }
            // The new top, if any, is passed as the next controller so the closing one knows what
            // follows.
            CloseController(historyItem.Controller, HistoryPeek() == null ? null : HistoryPeek().Controller);
            if (setLifetime && _history.Count > 0)
            {
                historyItem = HistoryPeek();
                if (historyItem.Controller is GenericWindow)
                {
                    // A page is shown again when coming back from a page, or when its lifetime was
                    // ended, as ShowPopupAsync does to the page it covers. A page with a live
                    // lifetime under a closed popup is left as is.
                    if (isBackFromWindow || UIController.Internal.GetLifetime(historyItem.Controller).IsTerminated)
                    {
                        historyItem.HistoryDirection = UIHistoryMoveDirection.Backward;
                        // The new lifetime is a child of the signal definition, not of
                        // _wndLifetimeDefinition.
                        UIController.Internal.SetLifetime(historyItem.Controller, _lifetimeDefinishion.Lifetime.Define());
                        UIController.Internal.Show(historyItem.Controller, historyItem.Data);
                        yield break;
                    }
                }
                if (historyItem.Controller is PopupContent)
                {
                    historyItem.HistoryDirection = UIHistoryMoveDirection.Backward;
                    // Panel animation when returning from another popup, full show animation when
                    // returning from a page.
                    if (isAnotherPopupActive)
                    {
                        StartCoroutine(Game.UI.Popups.AnimShowPanel());
                    }
                    else
                    {
                        StartCoroutine(Game.UI.Popups.AnimShow());
                    }
                    UIController.Internal.SetLifetime(historyItem.Controller, _lifetimeDefinishion.Lifetime.Define());
                    UIController.Internal.Show(historyItem.Controller, historyItem.Data);
                    // ShowWindowAsync hid every active entry, so returning from a page to a popup
                    // also shows the nearest page below that popup again.
                    if (isBackFromWindow)
                    {
                        for (var i = _history.Count - 2; i >= 0; i--)
                        {
                            var historyItemSub = _history[i];
                            if (historyItemSub.Controller is GenericWindow)
                            {
                                UIController.Internal.SetLifetime(historyItemSub.Controller, _lifetimeDefinishion.Lifetime.Define());
                                UIController.Internal.Show(historyItemSub.Controller, historyItemSub.Data);
                                break;
                            }
                        }
                    }
                }
            }
            // The HUD returns once no page entries remain. UIClosed fires only for an empty
            // history, so a remaining [popup] restores the HUD without UIClosed.
            if (_history.Count == 0 || !_history.Any(item => item.ShowMode == UIShowMode.Page))
            {
                ShowHud();
                if (_history.Count == 0)
                {
                    _onUIAction.Fire(UIActionKind.UIClosed, null);
                }
            }
        }
        #endregion

        private IEnumerator CloseAllAsync()
        {
            // Taken before the wait, so UIClosed reflects whether any history existed when
            // CloseAll was called.
            var countBefore = _history.Count;
            while (_queue.Count > 0 || _transitionRunning)
            {
                yield return null;
            }

            if (_history.Count > 0)
            {
                var currentController = HistoryPop().Controller;
                if (currentController is PopupContent)
                {
                    // Popups beneath the top are popped without a close call. The page below them
                    // is closed but left in the list until the Clear below. For [page, A, B], B is
                    // popped, A is dropped, the page is closed, then B is closed.
                    while (_history.Count > 0 && HistoryPeek().Controller is PopupContent)
                    {
                        HistoryPop();
                    }
                    if (_history.Count > 0)
                    {
                        CloseController(HistoryPeek().Controller);
                    }
                }
                CloseController(currentController);
            }
            DisposeIconCache();
            _history.Clear();
            Game.UI.Popups.Close(null);
            _windowsShell.Close();
            // Ends every lifetime handed out under the old definition and starts a fresh one for
            // later shows.
            _wndLifetimeDefinition.Terminate();
            _wndLifetimeDefinition = Lifetimes.Define(EternalLifetime.Instance);
            ShowHud();
            if (countBefore > 0)
            {
                _onUIAction.Fire(UIActionKind.UIClosed, null);
            }
        }

        public T GetTopWindow<T>(WindowId windowId) where T : UIController
        {
            // Uses the same pool and WindowId keys as pages. The parent applies only when the
            // instance is first created, and the result is null if it is not a TopWindow or not a
            // T.
            return GetWindow<TopWindow>(windowId, _topWindowsShell.transform) as T;
        }

        private class AsyncUIPrefab<T> where T : ATab
        {
            public ResourceRequest Request;
            public WindowId TabId;
            public int TabIndex;
            public Action<T> Action;
        }

        /// <summary>
        /// Called from every CloseController, so closing any controller releases the handles taken
        /// for all shown controllers, not just its own.
        /// </summary>
        private void DisposeIconCache()
        {
            if (_iconCache.Count == 0) return;
            var ur = ListPool<IDisposable>.Pop(_iconCache);
            _iconCache.Clear();
            // Runs through Game.Run, not this component, with a one-second delay before disposal.
            Game.Run(DelayDisposeIconCache(ur));
        }

        private IEnumerator DelayDisposeIconCache(List<IDisposable> actions)
        {
            yield return new WaitForSeconds(1);
            foreach (var action in actions)
            {
                action.Dispose();
            }
            // Hands the list back to the pool after every handle is disposed.
            ListPool.Push(actions);
        }

        private GenericWindow GetGenericWindow(WindowId windowId)
        {
            var window = GetWindow<GenericWindow>(windowId, _pagesContainer);
            window.SetWindowShell(_windowsShell);
            // Tabs are rebuilt from the pool on every call. If any tab fails to load,
            // GetWindowTabs returns null and that null is passed to SetTabs.
            var tabs = GetWindowTabs(_uiPrefabsConfig.WindowsIdMap[windowId]);
            window.SetTabs(tabs);
            return window;
        }

        private T GetWindow<T>(WindowId windowId, Transform parentContainer) where T : UIController
        {
            UIController controller;
            if (!_windowsPool.TryGetValue(windowId, out controller))
            {
                // A failed load returns null without pooling. A successful load is pooled even
                // when the `as T` cast below yields null.
                controller = CreateController<UIController>(_uiPrefabsConfig.WindowsIdMap[windowId].Path, parentContainer);

                if (controller == null)
                    return null;

                _windowsPool.Add(windowId, controller);
            }

            return controller as T;
        }

        private ATab[] GetWindowTabs(WindowIdMap tabMap)
        {
            var tabs = new ATab[tabMap.Tabs.Length];

            //create window content tabs
            for (var i = 0; i < tabMap.Tabs.Length; i++)
            {
                var tabId = tabMap.Tabs[i];
                ATab controller;
                if (!_tabsPool.TryGetValue(tabId, out controller))
                {
                    // Tabs are created with no parent. Tabs created before a failure stay pooled
                    // for later calls.
                    controller = CreateController<ATab>(_uiPrefabsConfig.TabsIdMap[tabId].Path);
                    if (controller == null)
                    {
                        Debug.LogError(string.Format("Can't find script {0} on prefab", typeof(ATab)));
                        return null;
                    }

                    _tabsPool.Add(tabId, controller);
                }

                tabs[i] = controller;
            }

            return tabs;
        }

        private T CreateController<T>(string path, Transform parent = null) where T : APropertyBindableBehaviour
        {
            var resource = Resources.Load<GameObject>(path);
            if (resource == null)
            {
                // The path is relative to a Resources folder, as Resources.Load requires.
                Debug.LogError(string.Format("Can't find prefab at path Resources/{0}", path));
                return null;
            }

            var instance = Instantiate(resource);
            if (parent != null)
            {
                // With worldPositionStays set to false, the prefab's local position, rotation and
                // scale are kept under the new parent.
                instance.transform.SetParent(parent, false);
            }

            // Returns null when the prefab lacks a T component, but the instantiated object is not
            // destroyed.
            return instance.GetComponent<T>();
        }

        private void CloseController(UIController controller, UIController nextController = null)
        {
            if (controller == null)
            {
                return;
            }

            UIController.Internal.Close(controller, nextController);
            // The lifetime is terminated after Close, so subscriptions tied to it still run during
            // the close call.
            UIController.Internal.GetLifetime(controller).Terminate();
            DisposeIconCache();
            // Top windows skip the close signal and are kept for reuse.
            if (controller is TopWindow)
            {
                return;
            }

            _onClose.Fire();
            // Pooled pages and popups are only closed; other controllers are destroyed because
            // nothing reuses them.
            if ((controller is GenericWindow) || (controller is PopupContent))
            {
                return;
            }
            Destroy(controller.gameObject);
        }

        private void TryCloseCurrentUIController()
        {
            if (_history.Count == 0)
            {
                // With no history, back asks about leaving the game.
                Game.UI.OpenPopup(PopupId.ExitGamePopup);
            }
            else
            {
                var historyItem = _history.Last();
                // The controller's OnBackClick decides what happens, typically by calling Close or
                // Back.
                historyItem.Controller.OnBackClick();
            }
        }
        #region Hints

        public void ShowHint(string text)
        {
            // The text is only passed through the signal; this class keeps no hint state.
            _onHint.Fire(text);
        }

        public void ResetHint()
        {
            _onHint.Fire(string.Empty);
        }
        

        #endregion
    }
}
