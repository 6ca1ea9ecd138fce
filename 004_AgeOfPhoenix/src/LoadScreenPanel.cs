/*
 * Drives the loading screen: a progress slider, a status label and a connection hint that a
 * repeating Game.Timeline action replaces with a random localized hint while the hint routine
 * runs.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

public class LoadScreenPanel : MonoBehaviour
{
	[SerializeField]
	private Slider _loadingProgressBar;

	[SerializeField]
	private Text _versionText;

	[SerializeField]
	private Text _serverText;

	[SerializeField]
	private Text _statusString;

	[SerializeField]
	private Text _connectionProgressHint;

	private Action _setConnectionHintAction;

	private void Awake()
	{
		// The delegate is created once and cached, so StopHintsRoutine can remove exactly the
		// instance that StartHintsRoutine added; Awake must run before either call.
		this._setConnectionHintAction = delegate
		{
			// The integer overload of Random.Range excludes its maximum, so the key suffix is 1
			// through 15.
			this._connectionProgressHint.text = ScriptLocalization.Get($"{"ConnectionProgressHint_"}{UnityEngine.Random.Range(1, 16)}");
		};
	}

	public void StartHintsRoutine()
	{
		Game.Timeline.AddAction(_setConnectionHintAction, 0f, 4f);
		// The bar starts slightly above empty rather than at zero.
		_loadingProgressBar.normalizedValue = 0.01f;
		_statusString.text = ScriptLocalization.UnpackingResources;
	}

	public void StopHintsRoutine()
	{
		Game.Timeline.RemoveAllActionOccurrences(_setConnectionHintAction);
		_connectionProgressHint.text = string.Empty;
	}

	public void Reset()
	{
		StopHintsRoutine();
	}

	public void SetStatus(string status)
	{
		_statusString.text = status;
	}

	public void SetProgres(float progress, bool add = false)
	{
		_loadingProgressBar.normalizedValue = progress;
	}
}
