/*
 * Lists the counselor's active tasks, one row each with an icon, a description and an optional
 * action button. Show subscribes FillTasksList to task-list changes for the popup's lifetime and
 * also calls it once, so the rows follow the manager's list while the popup lives. Each rebuild
 * destroys every existing row and instantiates fresh ones from the prefab under the container.
 */
#region

using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions;
using UnityEngine;

#endregion

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// CounselorTasksContent
    /// </summary>
    public class CounselorTasksContent : PopupContent
    {
        #region implemented abstract members of UIController

        protected override void Show(object data)
        {
            State.CounselorManager.ListernOnTasksListChanged(Lifetime, FillTasksList);
            FillTasksList();
            MakeBindReadyAndRebindAll();
            base.Show(data);
        }

        private void FillTasksList()
        {
            // Destroy is deferred to the end of the frame, so old rows briefly coexist with the
            // new ones created below.
            foreach (Transform item in _itemsContainer)
            {
                Destroy(item.gameObject);
            }

            foreach (var task in State.CounselorManager.ActiveTasksList)
            {
                var taskContainer = Instantiate(_itemPrefab.gameObject, _itemsContainer, false);
                var taskWidget = taskContainer.GetComponent<GenericBindableWidget>();
                taskWidget.SetValue("Icon", task.LoadIcon());
                taskWidget.SetValue("Desc", task.GetLocalizedDesc());
                // The button is visible only when the task supplies an action; that action,
                // possibly null, is bound on the next line.
                taskWidget.SetValue("ButtonIsVisible", task.GetButtonAction() != null);
                taskWidget.SetValue("ButtonAction", task.GetButtonAction());
                taskWidget.SetValue("IsGoldButton", task.IsGoldButton());
                taskWidget.gameObject.SetActive(true);
                taskWidget.MakeBindReadyAndRebindAll();
            }
        }

        #endregion

        #region Fields

        [SerializeField] private Transform _itemsContainer;

        [SerializeField] private Transform _itemPrefab;

        #endregion
    }
}
