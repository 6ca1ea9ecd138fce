/*
 * Base for screens and popups that a UI manager shows, hides and closes. The nested Internal class
 * exposes the protected hooks and the lifetime slot, so the manager can call them while subclasses
 * only override them. By default, showing rebinds before activating the object, and hiding just
 * deactivates it.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public abstract class UIController : APropertyBindableBehaviour
    {
        /// <summary>
        /// Set and read by the manager through Internal.SetLifetime and GetLifetime; this base
        /// class never creates or ends it.
        /// </summary>
        protected LifetimeDefinition LifetimeDefinition { get; set; }

        protected virtual void Show(object data)
        {
            // Rebinding before activation means the object appears with current data, not with
            // values from its last show.
            MakeBindReadyAndRebindAll();
            gameObject.SetActive(true);
        }

        protected virtual void Hide(UIController nextController = null)
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Empty hook for teardown; Internal.Close calls it after Hide.
        /// </summary>
        protected virtual void Close()
        {
            
        }

        /// <summary>
        /// Routes through the manager rather than hiding directly, so the manager's own close
        /// handling runs.
        /// </summary>
        public virtual void CloseSelf()
        {
            Game.UI.Manager.Close(this);
        }

        public virtual void OnBackClick()
        {
            CloseSelf();
        }

        public virtual void PopupWillShown()
        {
            
        }

        internal static class Internal
        {
            public static void Show(UIController owner, object data)
            {
                owner.Show(data);
            }

            public static void Hide(UIController owner, UIController nextController = null)
            {
                owner.Hide(nextController);
            }

            /// <summary>
            /// Hide runs before Close, so a subclass's Close sees the object already deactivated.
            /// </summary>
            public static void Close(UIController owner, UIController nextController = null)
            {
                owner.Hide(nextController);
                owner.Close();
            }

            public static void PopupWillShown(UIController owner)
            {
                owner.PopupWillShown();
            }

            public static LifetimeDefinition GetLifetime(UIController owner)
            {
                return owner.LifetimeDefinition;
            }

            public static void SetLifetime(UIController owner, LifetimeDefinition lifetime)
            {
                owner.LifetimeDefinition = lifetime;
            }
        }
    }
}
