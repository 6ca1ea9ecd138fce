/*
 * Base for tabs hosted inside a GenericWindow. Activate attaches the tab to a window and creates a
 * lifetime from the window's lifetime. It then passes the window's history data to ActivateCore
 * and can record the tab in history. Deactivate calls DeactivateCore, terminates that lifetime and
 * hides the object. Subclasses override the Core hooks and register on Lifetime anything that
 * should end on Deactivate. While Loading is true, listed objects are hidden and the shared
 * loading panel is shown.
 */
using System;
using System.Collections;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Binding;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public abstract class ATab : APropertyBindableBehaviour
    {
        #region Editor
        [SerializeField]
        private string _tabIconName;

        [SerializeField]
        private string _tabTitleKey;

        /// <summary>
        /// Objects switched off while Loading is true and switched back on when it clears.
        /// </summary>
        [SerializeField]
        private GameObject[] _hiddenDuringLoad;
        #endregion

        private bool _loading;

        private GenericWindow _parentWindow;
        private LifetimeDefinition _lifetimeDefinition;

        #region Additional props
        protected bool HistoryMovingForward
        {
            get
            {
                return UI.Manager.GetHistoryDirection() == UIHistoryMoveDirection.Forward;
            }
        }
        #endregion

        #region Monobehaviour
        private void OnEnable()
        {
            // A coroutine is started so that the TabOpened notice goes out at the end of the
            // current frame rather than during OnEnable.
            StartCoroutine(WaitForFrame());
        }

        private IEnumerator WaitForFrame()
        {
            yield return new WaitForEndOfFrame();
            UI.Manager.NotifyOnUIAction(UIActionKind.TabOpened, this);
        }
        #endregion

        public bool HasIcon()
        {
            // True when either the serialized icon name or the GetIconKey override is non-empty.
            return string.IsNullOrEmpty(_tabIconName) == false || string.IsNullOrEmpty(GetIconKey()) == false;
        }

        public AsyncSprite Icon
        {
            // A non-empty GetIconKey result takes precedence over the serialized _tabIconName.
            get { return String.IsNullOrEmpty(GetIconKey()) ? ResourceProvider.GetSprite(_tabIconName) : ResourceProvider.GetSprite(GetIconKey()); }
        }

        public string TitleKey
        {
            get { return _tabTitleKey; }
        }

        public bool IsFirstTimeOpened
        {
            protected get;
            set;
        }

        public GenericWindow ParentWindow
        {
            get { return _parentWindow; }
            set
            {
                // Reparents under the window's transform with worldPositionStays false, so the tab
                // keeps its local position, rotation and scale.
                SetParentWindow(value, value.transform);
            }
        }

        public void SetParentWindow(GenericWindow parentWindow, Transform windowTransform, bool worldPositionStays = false)
        {
            _parentWindow = parentWindow;
            transform.SetParent(windowTransform, worldPositionStays);
        }

        protected MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime Lifetime
        {
            // _lifetimeDefinition is assigned only in Activate, so this can be read only after
            // Activate has run.
            get { return _lifetimeDefinition.Lifetime; }
        }

        protected bool Loading
        {
            get { return _loading; }
            set
            {
                // Assigning the current value returns early, so the objects are not toggled a
                // second time.
                if ( _loading == value )
                {
                    return;
                }

                _loading = value;
                
                if (_loading)
                {
                    // Bindings stay unready while loading and are rebound when loading ends, so
                    // views are not refreshed from half-loaded data.
                    MakeBindUnready();

                    foreach (var t in _hiddenDuringLoad)
                    {
                        t.SetActive( false );
                    }
                    
                    UI.LoadingPanel.SetActive(true);
                    // Moving the panel to the last sibling draws it above its siblings.
                    UI.LoadingPanel.transform.SetAsLastSibling();
                }
                else
                {
                    foreach (var t in _hiddenDuringLoad)
                    {
                        t.SetActive( true );
                    }
                    
                    MakeBindReadyAndRebindAll();
                    UI.LoadingPanel.SetActive(false);
                }
            }
        }

        protected void SetTitleKey(string newTitleKey)
        {
            _tabTitleKey = newTitleKey;
        }

        protected void SetIconKey(string iconName)
        {
            _tabIconName = iconName;
        }

        protected void RefreshTabs(ATab currentTab)
        {
            ParentWindow.RefreshTabs( currentTab );
        }

        protected void OpenWindow( object data = null )
        {
            ParentWindow.Open(this, data);
        }

        public virtual uint GetNotificationsCount()
        {
            return 0;
        }

        public virtual uint GetCompletedNotificationsCount()
        {
            return 0;
        }

        public virtual string GetIconKey()
        {
            return string.Empty;
        }


        public virtual bool AvailableToShow(object data)
        {
            return true;
        }

        public void Activate(GenericWindow parentWindow, Transform windowTransform)
        {
            SetParentWindow(parentWindow, windowTransform);

            Activate( false );
        }

        public void Activate( bool saveToHistory = true )
        {
            Loading = false;
                
            try
            {
                // Everything in the try block is guarded, so an exception from an override is
                // logged and the tab is still made visible below.
                _lifetimeDefinition = Lifetimes.Define(UIController.Internal.GetLifetime(ParentWindow).Lifetime, null);

                ParentWindow.ResetTitle();

                ActivateCore( ParentWindow.HistoryData == null ? null : ParentWindow.HistoryData.Data );

                if (saveToHistory)
                {
                    ParentWindow.SaveCurrentTabToHistory(this);
                }

                // Cleared only after ActivateCore returns, so overrides can read the value set
                // before activation.
                IsFirstTimeOpened = false;
            }
            catch (Exception exc)
            {
                Debug.LogException(exc);
            }

            gameObject.SetActive( true );
        }

        public void Deactivate()
        {
            // DeactivateCore runs while the lifetime is still alive, and only then is everything
            // registered on Lifetime ended.
            DeactivateCore();

            _lifetimeDefinition.Terminate();

            gameObject.SetActive(false);

            Loading = false;
        }


        public void Close()
        {
            OnClose();
        }

        public virtual void OnBackClick()
        {
            UI.Manager.Close(ParentWindow);
        }

        protected virtual void ActivateCore( object data )
        {
        }

        protected virtual void DeactivateCore()
        {
        }

        public virtual void PopupWillShown()
        {
        }
        
        protected virtual void OnClose()
        {
            UI.Manager.NotifyOnUIAction(UIActionKind.TabClosed, this);
        }


        public virtual void Open()
        {
            OpenWindow();
        }

        public virtual void Show( object data = null )
        {
            // Calls ActivateCore with the given data but, unlike Activate, creates no lifetime and
            // records no history.
            ActivateCore( data );
        }

        public virtual void Open( object data )
        {
            OpenWindow(data);
        }
    }
}
