/*
 * Asset holding the settings for each button colour; GetSettings returns the first match and
 * throws if no entry has that colour.
 */
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using UnityEngine;
using System.Linq;

public class ButtonColoredStates : ScriptableObject
{
     [SerializeField]
     public ButtonStateSettings[] ButtonStateSettings;

     public ButtonStateSettings GetSettings(ButtonColor color)
     {
         return ButtonStateSettings.First(b => b.ButtonColor == color);
     }
}
