/*
 * A popup content type with no members of its own, so it behaves exactly as PopupContent does.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using Binding;
using I2.Loc;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents
{
    public class ModerationPopupContent : PopupContent
    {
    }
}
