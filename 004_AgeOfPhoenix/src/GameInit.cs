/*
 * Boots the client: installs log handlers, keeps the static root alive across scene loads and logs
 * the launch event. It then loads the preloader, music and login bundles in parallel with
 * bundle-manager initialisation, and opens the login scene once all four coroutines have finished.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System;
using System.Collections;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using MelteLio.StrategyX.Common;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameInit : MonoBehaviour
{
	[SerializeField]
	private GameObject _static;

	private void Awake()
	{
		Debug.logger.logHandler = new LogHandler();
		CommonLogger.Instance.Impl = new CommonLoggerImpl();
		DontDestroyOnLoad(_static);
		Game.SetInitDone();

		// Raised before any loading starts, so profiling covers the whole startup.
		Profiler.maxNumberOfSamplesPerFrame = -1;

		AnalyticsContext.LogAppLaunchedEvent();

		StartCoroutine(LoadGameAsync());
	}

	/// <summary>
	/// Counts unfinished coroutines; Complete is true only when every Retain has a matching
	/// Release.
	/// </summary>
	private class WaitStatus
	{
		private int _count;

		public bool Complete
		{
			get { return _count == 0; }
		}

		public void Retain()
		{
			_count++;
		}

		public void Release()
		{
			_count--;
		}
	}
	
	IEnumerator LoadGameAsync()
	{
		var status = new WaitStatus();
		// StartCoroutine runs DoCoroutine up to its first yield at once, so Retain has run for all
		// four before the loop below first checks Complete.
		StartCoroutine(DoCoroutine(status, StartCoroutine(AssetRefUtil.BundleManager.Init())));
		StartCoroutine(DoCoroutine(status, StartCoroutine(AssetRefUtil.BundleManager.LoadBundleAsync("preloader"))));
		StartCoroutine(DoCoroutine(status, StartCoroutine(AssetRefUtil.BundleManager.LoadBundleAsync("music"))));
		StartCoroutine(DoCoroutine(status, StartCoroutine(AssetRefUtil.BundleManager.LoadBundleAsync("scene_login"))));
		while (!status.Complete)
		{
			yield return null;
		}

		// If any of the four coroutines never finishes, the count never returns to zero and the
		// login scene is never loaded.
		SceneManager.LoadScene("Scene_Login");
	}

	IEnumerator DoCoroutine(WaitStatus waitStatus, Coroutine coroutine)
	{
		waitStatus.Retain();
		yield return coroutine;
		waitStatus.Release();
	}
}
