/*
 * Label-value row: Init localizes the label key once, stores the value and rebinds.
 */
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;


public class AllianceStatItem : APropertyBindableBehaviour
{
	string _text;
	string _value;

	public AllianceStatItem(){}

	[Bindable]
	public string Key
	{
		get { return _text; }
	}

	[Bindable]
	public string Value
	{
		get { return _value; }
	}

    /// <summary>
    /// The value is displayed exactly as passed, so any number formatting must happen before Init.
    /// </summary>
    public void Init(string localeKey, string value)
	{
		_text = ScriptLocalization.Get(localeKey);
		_value = value;
		
		MakeBindReadyAndRebindAll();
	}
}
