/*
 * Declares a tab type that derives from ATab and adds no members of its own.
 */
using Binding;
using UnityEngine.UI;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine.EventSystems;

public class Equipment_ModifyItemTab : ATab
{
}
