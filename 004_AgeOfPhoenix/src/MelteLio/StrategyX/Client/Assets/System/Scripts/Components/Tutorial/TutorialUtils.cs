namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    using global::System;
    using global::System.Collections;
    using global::System.Linq;

    using DG.Tweening.Core;

    using MelteLio.StrategyX.Common.Api;

    using UnityEngine;

    using Game = AgeOfPhoenix.Client.Assets.System.Core.Game;

    /// <summary>
    /// What the tutorial steps share: telling which anchor was tapped, finding an anchored button
    /// or a list item and pointing the arrow at it, showing a building in the city, and waiting in
    /// a coroutine until something holds.
    /// </summary>
    public class TutorialUtils
    {
        private TutorialArrow Arrow
        {
            get { return TutorialArrow.GetInstance(); }
        }

        public bool IsAnchor(object obj, TutorialAnchorKind anchorKind)
        {
            var anchor = obj as TutorialAnchor;
            return anchor != null && anchor.anchorKind == anchorKind;
        }

        /// <summary>
        /// The first anchor of the kind under root, inactive ones included when asked; null when
        /// there is none.
        /// </summary>
        public Transform FindButton(Transform root, TutorialAnchorKind anchorKind, bool inactive = true)
        {
            var anchor = root.GetComponentsInChildren<TutorialAnchor>(inactive).FirstOrDefault(a => a.anchorKind == anchorKind);
            return anchor == null ? null : anchor.transform;
        }

        /// <summary>
        /// The first active anchor of the kind anywhere in the scene; null when there is none.
        /// </summary>
        public Transform FindButtonInScene(TutorialAnchorKind anchorKind)
        {
            var anchor = UnityEngine.Object.FindObjectsOfType<TutorialAnchor>()
                .FirstOrDefault(a => a.anchorKind == anchorKind && a.gameObject.activeInHierarchy);
            return anchor == null ? null : anchor.transform;
        }

        /// <summary>
        /// Points the arrow at the anchor of the kind under root (anywhere in the scene when root
        /// is null); false when it is not there (yet).
        /// </summary>
        public bool TryFindButton(Transform root, TutorialAnchorKind buttonId, ArrowDirection dir = ArrowDirection.ToUp, bool inactive = true)
        {
            var button = root == null ? FindButtonInScene(buttonId) : FindButton(root, buttonId, inactive);
            if (button == null)
                return false;

            Arrow.Show(button, null, dir);
            return true;
        }

        /// <summary>
        /// As above, with the arrow kept inside the container (a scrolled list) and turned to the
        /// side of the screen the button is on when autorotate is set.
        /// </summary>
        public bool TryFindButton(Transform root, Transform container, TutorialAnchorKind buttonId, ArrowDirection dir = ArrowDirection.ToUp, bool autorotate = false)
        {
            var button = root == null ? FindButtonInScene(buttonId) : FindButton(root, buttonId);
            if (button == null)
                return false;

            Arrow.Show(button, container, dir, autorotate);
            return true;
        }

        public void SetArrowToTarget(Transform target, Transform container, bool autorotate, ArrowDirection dir)
        {
            Arrow.Show(target, container, dir, autorotate);
        }

        /// <summary>
        /// The list item of the tab that stands for the value (compared with Equals, so the value
        /// must be boxed as the item's own type); null when it is not built yet.
        /// </summary>
        public Transform FindTabItemTarget(AnItemsTab tab, object value)
        {
            var target = tab.GetComponentsInChildren(typeof(ITutorialValueObject))
                .FirstOrDefault(t => ((ITutorialValueObject) t).GetTutorialValue().Equals(value));
            return target != null ? target.transform : null;
        }

        /// <summary>
        /// Moves the city camera to the building on the cell, then points the arrow down at it.
        /// </summary>
        public void ShowBuilding(CityCellId cell)
        {
            var city = Game.TutorialManager.TutorialCityController;
            city.SetFocusToBuilding(cell.Id, () => Arrow.Show(city.GetPlaceById(cell.Id), null, ArrowDirection.ToDown, true));
        }

        /// <summary>
        /// Shows the highest-level building of the type.
        /// </summary>
        public void ShowBuilding(BuildingType buildingType)
        {
            ShowBuilding(Game.State.City.GetCellIdOfMaxLevelBuilding(buildingType));
        }

        /// <summary>
        /// A coroutine that checks the condition once a frame until it holds, then runs the
        /// callback.
        /// </summary>
        public IEnumerator WaitForTrue(DOGetter<bool> condition, Action callback = null)
        {
            while (!condition())
            {
                yield return null;
            }

            if (callback != null)
                callback();
        }
    }
}
