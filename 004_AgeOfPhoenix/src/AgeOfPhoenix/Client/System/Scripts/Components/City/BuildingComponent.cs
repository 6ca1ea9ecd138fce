/*
 * Gives a city building sprite its click behaviour, a brief highlight pulse and its hover hint. A
 * click passes two gates (the building's button state and a 1.5 second throttle that also waits
 * for any active UI controller), then sets the pulse running in Update and starts the Wait
 * coroutine. After LightTime seconds of real time, Wait plays the click sound and fires the signal
 * that subscribers registered through SubscribeOnClick. When the pulse finishes, the component
 * disables itself, and OnDisable resets the light to zero.
 */
using System;
using System.Collections;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Audio;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.EventSystems;
using Utils;
using Random = System.Random;

namespace AgeOfPhoenix.Client.System.Scripts.Components.City
{
  public class BuildingComponent : MonoBehaviour, IPointerClickHandler, IHintInfo
  {
    /// <summary>
    /// Length of the highlight pulse in seconds, and also the real-time delay before the click
    /// sound and signal.
    /// </summary>
    private const float LightTime = 0.5f;

    public BuildingType BuildingType;
    
    [SerializeField] private AudioItemProp _clickItem;
    [SerializeField] private Transform _levelIconPoint;
    [SerializeField] private Animator[] _anims;
    private Signal _onClick;
    private float _lastTime;
    private SpriteRenderer _spriteRenderer;
    private Transform _transform;
    private Material _material;
    private bool _lightAnimate;
    private float _startTime;
    private Coroutine _wait;

    private void Awake()
    {
      // Tied to the eternal lifetime, so the signal itself never ends; each listener is removed
      // only by the lifetime it passed to SubscribeOnClick.
      _onClick = new Signal(EternalLifetime.Instance);
      _spriteRenderer = GetComponent<SpriteRenderer>();
      // The highlight is set through this material reference, which SetLight writes to.
      _material = _spriteRenderer.material;
      _transform = transform;
    }

    private void OnEnable()
    {
      // Replaces whatever was assigned in the inspector with every Animator under this object,
      // each time the object is enabled.
      _anims = GetComponentsInChildren<Animator>();
      foreach (var animator in _anims)
      {
        // Each animator starts at a random point in its clip, so identical buildings do not
        // animate in step.
        animator.SetTime(UnityEngine.Random.Range(0, 100));
      }
    }

    /// <summary>
    /// Sprite sorting order, so callers can decide which buildings draw over others.
    /// </summary>
    public int Order
    {
      get { return _spriteRenderer.sortingOrder; }
      set { _spriteRenderer.sortingOrder = value; }
    }

    public float YPosition
    {
      get { return _transform.localPosition.y; }
    }

    public Transform LevelIconPoint
    {
      get { return _levelIconPoint; }
    }

    public void SubscribeOnClick(Lifetime lifetime, Action listener)
    {
      _onClick.Subscribe(lifetime, listener);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
      // Buildings whose city button is Inactive ignore clicks completely.
      if (Game.State.CityButtonsManager.GetButtonState(BuildingType) == CityButtonsManager.CityButtonState.Inactive)
      {
        return;
      }

      // Clicks are dropped within 1.5 seconds of the last accepted click, and while a UI
      // controller is active.
      if (Time.time - _lastTime < 1.5f || UI.Manager.HasActiveController)
      {
        return;
      }

      _lastTime = Time.time;
      _startTime = 0f;
      _lightAnimate = true;
      // Update runs only while the component is enabled, so this restarts the pulse animation.
      enabled = true;

      StopWait();
      StartCoroutine(Wait());
    }

    private IEnumerator Wait()
    {
      yield return new WaitForSecondsRealtime(LightTime);

      _clickItem.Play(this);
      _onClick.Fire();
    }

    private void StopWait()
    {
      if (_wait != null)
      {
        StopCoroutine(_wait);
        _wait = null;
      }
    }
    
    /// <summary>
    /// Drives the pulse 1 - |cos(dt·π)| for dt = elapsed/LightTime: 0 at dt 0, a peak of 1 at dt
    /// 0.5 (0.25 s), and back toward 0 as dt nears 1.
    /// </summary>
    private void Update ()
    {
      if (_lightAnimate)
      {
        _startTime += Time.deltaTime;
        var dt = _startTime / LightTime;
        if (dt >= 1)
        {
          // Disabling calls OnDisable, which clears the pulse state and sets the light to 0.
          enabled = false;
        }
        else
        {
          SetLight(1 - Mathf.Abs(-Mathf.Cos(dt * Mathf.PI)));
        }
      }
    }

    private void OnDisable()
    {
      StopWait();

      _lightAnimate = false;
      _startTime = 0f;
      SetLight(0f);
    }

    private void SetLight(float value)
    {
      // Writes the shader float "_Light" and assigns the material back to the renderer.
      _material.SetFloat("_Light", value);
      _spriteRenderer.material = _material;
    }

    public string GetHintText ()
    {
      return BuildingType.GetLocalizedName();  
    }
  }
}
