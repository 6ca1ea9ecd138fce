/*
 * Couples a Unity Slider, a text field and step buttons to one clamped ulong value. Every input
 * path ends in SetupValue, which clamps the value, moves the slider, fires OnValueChanged with the
 * signed change and raises the bound property changes. A shared locker drops binding writes made
 * while a setter is still running.
 */
using System;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using Binding;
using UnityEngine;
using UnityEngine.UI;

public class SmartSlider : APropertyBindableBehaviour
{
    [SerializeField]
    public Slider _slider;

    private ulong _maxValue = 0;
    private ulong _minSliderValue = 0;
    private ulong _minAvailableValue = 0;

	private bool _isInteractable = false;
	private bool _isDirty = false;

	/// <summary>
	/// While a setter holds it, any bound write triggered by the raised change events returns at
	/// once instead of re-entering SetupValue.
	/// </summary>
	private readonly Locker _inputLocker = new Locker();
	
    public event Action<ulong, long, SmartSlider> OnValueChanged;

    [Bindable]
    public float SliderProgress
    {
        get { return Value; }
		set
		{
			if (_inputLocker.Locked)
				return;

			using (_inputLocker.Setup())
			{
				// The cast truncates, so a slider position of 12.7 becomes 12.
				SetupValue((ulong) value);
			}
		}
    }

    [Bindable]
    public string ValueText
    {
        get { return Value.ToCommaString(); }
        set
        {
			if (_inputLocker.Locked)
				return;

			using (_inputLocker.Setup())
			{
				//when device language en
				value = value.Replace(".", string.Empty).Replace(",", string.Empty);
				// Removing both separators turns 1,250 or 1.250 into 1250; text that fails to
				// parse leaves realV at 0, which SetupValue raises to the minimum available value.
				ulong realV;
				ulong.TryParse(value, out realV);
                SetupValue(realV);
            }
        }
    }

    [Bindable]
    public string MaxValueText
    {
        get { return _maxValue.ToCommaString(); }
    }

    [Bindable]
    public bool CanIncrease
    {
        // Both step flags are false while _isInteractable is set, and SetupValue ignores all input
        // during that time.
        get { return !_isInteractable && Value < _maxValue; }
    }

    [Bindable]
    public bool CanDecrease
    {
        get { return !_isInteractable && Value > _minAvailableValue; }
    }

    [Bindable]
    public bool IsInteractable
    {
        get { return _isInteractable; }
    }

    public ulong Value { get; private set; }

    public ulong MaxValue
    {
        get { return _maxValue; }
    }

    public void Init(ulong maxValue, ulong minSliderValue = 0, ulong minAvailableValue = 0, ulong currentValue = 0)
    {
        if (_slider == null)
        {
            _slider = GetComponentInChildren<Slider>();
        }
        // The slider range starts at minSliderValue, but Value never falls below
        // minAvailableValue: with 0 and 5 the slider spans from 0 yet settles at 5.
        _slider.minValue = minSliderValue;
        _slider.maxValue = maxValue;

        _maxValue = maxValue;
        _minSliderValue = minSliderValue;
        _minAvailableValue = minAvailableValue;

        SetupValue(currentValue);
    
        
        MakeBindReadyAndRebindAll();
    }

	void Update()
	{
		// Raises the bound changes again one frame after a value change that fired the callback.
		if (_isDirty)
		{
			RebindeSimple();
			_isDirty = false;
		}
	}
	
    public void SetupValue(ulong newValue, bool withCallback = true)
    {
        if (_isInteractable)
            return;

        var oldValue = Value;
        // Clamps between the minimum available value and the maximum: with 5 and 100, an input of
        // 150 gives 100 and an input of 2 gives 5.
        Value = Math.Max(_minAvailableValue, Math.Min(_maxValue, newValue));
        _slider.value = Value;

        if (oldValue != Value && withCallback)
        {
            if (OnValueChanged != null)
                OnValueChanged(Value, (long)(Value- oldValue), this);
				
			_isDirty = true;
        }

        RebindeSimple();
    }

    private void RebindeSimple()
    {
        RaisePropertyChanged("ValueText");
        RaisePropertyChanged("MaxValueText");
        RaisePropertyChanged("CanIncrease");
        RaisePropertyChanged("CanDecrease");
        RaisePropertyChanged("SliderProgress");
    }
    
    public void Increase()
    {
        if (CanIncrease == false)
            return;

        SetupValue(Value + 1);
    }

    public void Decrease()
    {
        if (CanDecrease == false)
            return;

        // CanDecrease guarantees Value is above the minimum available value, so subtracting 1
        // cannot wrap below zero.
        SetupValue(Value - 1);
    }

    public void SetInteractable(bool isInteractable)
    {
        _isInteractable = isInteractable;
        RaisePropertyChanged("CanIncrease");
        RaisePropertyChanged("CanDecrease");
        RaisePropertyChanged("IsInteractable");
    }
}
