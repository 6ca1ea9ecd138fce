/*
 * Marks a UI element with an anchor kind and reports it to the UI manager as a tutorial action. A
 * report is sent when its button is clicked or, for ToggleChooseHero anchors, when its toggle
 * changes. Static enable and disable callbacks announce the anchor appearing and disappearing.
 */
using System;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using UnityEngine;
using UnityEngine.UI;

public class TutorialAnchor : MonoBehaviour
{
    [SerializeField]
    private Button button;
    private Toggle toggle;

    [SerializeField]
    public TutorialAnchorKind anchorKind;


    /// <summary>
    /// Static, so one listener receives events from every anchor; both are null-checked before
    /// being raised.
    /// </summary>
    public static Action<TutorialAnchor> OnAnchorEnable;
    public static Action<TutorialAnchor> OnAnchorDisable;

    /// <summary>
    /// The serialized button wins; without one, a Button on the same object is used if present.
    /// </summary>
    private void Awake()
    {
        if(button == null)
        {
            button = GetComponent<Button>();
        }
        if (button != null)
        {
            button.onClick.AddListener(OnClickButton);
        }

        if (anchorKind == TutorialAnchorKind.ToggleChooseHero)
        {
            toggle = GetComponent<Toggle>();
            if (toggle != null)
            {
                toggle.onValueChanged.AddListener(OnClickToggle);
            }
        }
    }

    /// <summary>
    /// Fires on any change, whether the toggle switches on or off.
    /// </summary>
    public void OnClickToggle(bool isOn)
    {
        UI.Manager.NotifyOnTutorialAction(this);
    }

    public void OnClickButton()
    {
        UI.Manager.NotifyOnTutorialAction(this);
    }

    private void OnEnable()
    {
        if(OnAnchorEnable != null)
        {
            OnAnchorEnable(this);
        }
    }

    private void OnDisable()
    {
        if (OnAnchorDisable != null)
        {
            OnAnchorDisable(this);
        }
    }
}
