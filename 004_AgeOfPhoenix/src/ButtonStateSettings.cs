/*
 * Pairs a button colour with its normal and disabled looks; ButtonColoredStates.GetSettings
 * selects an entry by that colour.
 */
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using System;
using UnityEngine;

[Serializable]
public class ButtonStateSettings
{
     public ButtonColor ButtonColor;
     public ButtonState NormalState;
     public ButtonState DisabledState;
}
