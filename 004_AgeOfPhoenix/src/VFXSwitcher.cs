/*
 * Shows or hides its GameObject to match one graphics setting category. Start subscribes to
 * settings changes with a lifetime nested in Game.Lifetime and applies the current value once.
 * OnDestroy ends that lifetime, which removes the listener. Start and OnDestroy are used instead
 * of enable and disable, because hiding the object must not stop it from hearing a later change
 * that turns it back on.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;

public class VFXSwitcher : MonoBehaviour
{
  private enum Type
  {
    None,
    Effect,
    Water,
    Shadows,
    Animations,
  }

  [SerializeField]
  private Type _vfxType;

  LifetimeDefinition _lifetimeDefinition;

  private void Start()
  {
    _lifetimeDefinition = Lifetimes.Define(Game.Lifetime);

    Game.Settings.ListenSettingsChange(_lifetimeDefinition.Lifetime, Rebind);

    Rebind();
  }

  private void OnDestroy()
  {
    if (_lifetimeDefinition != null)
    {
      _lifetimeDefinition.Terminate();
      _lifetimeDefinition = null;
    }
  }

  private void Rebind()
  {
    switch (_vfxType)
    {
      case Type.None:
        // None only logs a warning; the object stays as it is.
        Debug.LogWarning("VFX type is None. Set proper type or delete unnecessary script");
        return;
      case Type.Effect:
        gameObject.SetActive(Game.Settings.IsEffectsOn);
        break;
      case Type.Water:
        gameObject.SetActive(Game.Settings.IsWaterOn);
        break;
      case Type.Shadows:
        gameObject.SetActive(Game.Settings.IsShadowsOn);
        break;
      case Type.Animations:
        gameObject.SetActive(Game.Settings.IsAnimationsOn);
        break;
    }
  }
}
