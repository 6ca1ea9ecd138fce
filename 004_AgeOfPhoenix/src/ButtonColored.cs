/*
 * A UI button that swaps its background sprites and text colour with its selection state, taking
 * these looks from a ButtonStateSettings chosen by colour. Changing the settings reapplies them at
 * once to the current state. Each state transition reapplies them before the base Button
 * transition runs.
 */
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ButtonColored : Button
{
     [SerializeField]
     Image _background;

     [SerializeField]
     Image _backgroundDecor;

     [SerializeField]
     Image _buttonFrame;

     [SerializeField]
     Text _buttonText;

     [SerializeField]
     public ButtonColoredStates _buttonStates;

     [SerializeField]
     ButtonStateSettings _currentSettings;

     public Text ButtonText
     {
         get { return _buttonText; }
     }

     public ButtonStateSettings CurrentSettings
     {
         get { return _currentSettings; }
         set
         {
             // Assigning the same settings object again does nothing.
             if (_currentSettings == value) return;

             _currentSettings = value;
             ApplayStateSettings(currentSelectionState);
         }
     }

     public void SetButtonColor(ButtonColor color)
     {
         CurrentSettings = _buttonStates.GetSettings(color);
     }

     protected override void DoStateTransition(SelectionState state, bool instant)
     {
         ApplayStateSettings(state);
         base.DoStateTransition(state, instant);
     }

     void ApplayStateSettings(SelectionState state)
     {
         // Without settings nothing changes, and the Highlighted state keeps whatever look was
         // applied last.
         if (_currentSettings == null || state == SelectionState.Highlighted) return;

         // Disabled uses the disabled look, and every other state uses the normal one.
         var settings = state == SelectionState.Disabled ?
             _currentSettings.DisabledState : _currentSettings.NormalState;

         _background.sprite = settings.Background;
         _backgroundDecor.sprite = settings.BackgroundDecor;
         _buttonText.color = settings.TextColor;
     }

    public override void OnPointerClick(PointerEventData eventData)
    {
        base.OnPointerClick(eventData);
    }
}
