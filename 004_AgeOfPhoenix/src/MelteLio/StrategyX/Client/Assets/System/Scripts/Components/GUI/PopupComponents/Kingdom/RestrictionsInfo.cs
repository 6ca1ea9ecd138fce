/*
 * Base for panels that draw a checklist from a dictionary mapping restriction names to pass flags.
 * Subclasses supply Subscribe and GetRestrictions. UpdateRestrictions removes the old rows and
 * creates one RestrictionItem per entry, using the key plus "_caption" as the localization key.
 */
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom
{
    public abstract class RestrictionsInfo : Binding.APropertyBindableBehaviour
    {
        #region Prefabs
        [SerializeField]
        public GameObject _restrictionItem;

        [SerializeField]
        public Transform _restrictionsContainer;
        #endregion

        protected abstract void Subscribe(Lifetime lifetime);
        protected abstract Dictionary<string, bool> GetRestrictions();

        protected virtual void UpdateRestrictions()
        {
            foreach (Transform child in _restrictionsContainer)
            {
                // Unity's Destroy takes effect only at the end of the frame. Deactivating first
                // hides the old rows at once.
                child.gameObject.SetActive(false);
                Destroy(child.gameObject);
            }

            foreach (var restriction in GetRestrictions())
            {
                var gObj = Instantiate(_restrictionItem);
                gObj.transform.SetParent(_restrictionsContainer);
                gObj.transform.localScale = Vector3.one;

                // The flag is copied into a local, so each checker returns a snapshot taken at
                // build time. For example, a pair of "x" and false becomes an unmet row keyed
                // "x_caption".
                var completed = restriction.Value;
                gObj.GetComponent<RestrictionItem>().Init(restriction.Key+"_caption", () => completed);
            }

            RebindAll();
        }
    }
}
