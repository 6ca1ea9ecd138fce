/*
 * Holds the login screen's popup widgets and exposes them through read-only properties. It also
 * runs the connect and reconnect flows. Awake wires the debug-login popup to hide itself and this
 * panel before connecting. TryReconnect hides the panel and the calling object, runs the stored
 * reconnect callback, then connects. Start shows the debug-login button only in debug builds.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using MelteLio.StrategyX.Client.System.Scripts.Components.GUI.PopupComponents;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.System.Scripts.Components
{
	public class LoginPopups : MonoBehaviour
	{
		#region ViewFields
		
		[Group("Popups")]
		[SerializeField]
		private Text _popupsTitle;
		
		[SerializeField]
		private LoginResponseContent _loginResponse;
		
		[SerializeField]
		private GameObject _debugLoginButton;

		[SerializeField] 
		private LicenseConsentContent _licenseConsentPopup;

		[Header("DebugLogin")]
		[SerializeField]
		private DebugLoginContent _debugLoginPopup;

		[SerializeField]
		private DebugLoginHistoryContent _loginHistoryPopup;
		
		#endregion

		/// <summary>
		/// Invoked by TryReconnect without a null check, so SetReconnectAction must be called
		/// before any reconnect attempt.
		/// </summary>
		private Action _onReconnectAction;
		
		public LoginResponseContent LoginResponseContent
		{
			get { return _loginResponse; }
		}

		public Text PopupsTitle
		{
			get { return _popupsTitle; }
		}

		public GameObject DebugLoginButton
		{
			get { return _debugLoginButton; }
		}

		public DebugLoginContent DebugLoginPopup
		{
			get { return _debugLoginPopup; }
		}

		public DebugLoginHistoryContent LoginHistoryPopup
		{
			get { return _loginHistoryPopup; }
		}

		public LicenseConsentContent LicenseConsentPopup
		{
			get { return _licenseConsentPopup; }
		}

		void Awake()
		{
			// Hiding both objects before Connect means any popup the connection manager shows
			// afterwards starts from a closed login panel.
			DebugLoginPopup.Init(() =>
			{
				DebugLoginPopup.gameObject.SetActive(false);
				gameObject.SetActive(false);
				Game.ConnectionManager.Connect();
			});
		}

		public void SetReconnectAction(Action onReconnectAction)
		{
			_onReconnectAction = onReconnectAction;
		}

		/// <summary>
		/// The callback runs before Connect, so any state it resets is in place when the new
		/// connection starts.
		/// </summary>
		public void TryReconnect(GameObject invoker)
		{
			gameObject.SetActive(false);
			invoker.SetActive(false);
			_onReconnectAction();
			Game.ConnectionManager.Connect();
		}

		public void HidePopups()
		{
			gameObject.SetActive(false);
		}

		private void Start()
		{
			// The button's visibility is set here, after Awake, so the debug flag in the scene
			// decides it regardless of the prefab's saved state.
			bool debugLoginButtonEnabled = Assets.System.Core.Game.IsDebug;
			_debugLoginButton.SetActive(debugLoginButtonEnabled);
		}
	}
}
