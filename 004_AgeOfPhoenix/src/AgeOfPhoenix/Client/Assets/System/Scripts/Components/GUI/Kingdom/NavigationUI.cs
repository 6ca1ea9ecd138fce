/*
 * Map navigation HUD. It binds the current view coordinates, the distance to the user's city and a
 * pointer angle toward it, and its buttons open map-related tabs and popups. Awake defines a named
 * lifetime and readies the bindings. Start subscribes to user moves and to view move, zoom, start,
 * stop and click events, and every move or zoom rebinds all values. FadeControl elements are faded
 * out shortly after the map starts moving and faded back in after it stops or is clicked. That
 * fading state is shared through _autoFade, _fadeOutInProcess and the single _delayFade coroutine,
 * which each fade path stops before starting another.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Settings;
using AgeOfPhoenix.Client.Assets.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using Binding;
using I2.Loc;
using Map.Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
	public class NavigationUI : UIController
	{
		private bool _isFadeOutState;
		/// <summary>
		/// FadeOut sets this to false. While it is false the automatic fades are skipped and Update
		/// fades back in once any UI controller becomes active.
		/// </summary>
		private bool _autoFade = true;
		
		private SettingsManager _settingsManager;
		private Coroutine _delayFade;
		/// <summary>
		/// True while a delayed fade-out is pending, so repeated start-move events do not
		/// reschedule it.
		/// </summary>
		private bool _fadeOutInProcess;
		
		private LifetimeDefinition _lifetime;

		[Bindable]
		public string CurrentPositionText
		{
			get
			{
				var point = CurrentPosition;
				// For example, a view at 12,40 gives "X:12 Y:40".
				return $"X:{point.x} Y:{point.y}";
			}
		}

		[Bindable]
		public MapPoint CurrentPosition
		{
			get
			{
				var position = Game.State.MapManager.View.Position;
				return new MapPoint(position.x, position.y);
			}
		}

		[Bindable]
		public bool ShowDistance
		{
			get
			{
				// DistanceToCity is 0 while the view is not loaded, which hides the distance.
				return this.DistanceToCity >= 1;
			}
		}

		[Bindable]
		public int DistanceToCity
		{
			get
			{
				if (Game.State.MapManager.View.Loaded)
				{
					// The cast drops the fraction, so a distance of 3.7 shows as 3.
					return (int) Game.State.MapManager.View.DistanceToUser;
				}

				return 0;
			}
		}

		[Bindable]
		public string DistanceToCityText
		{
			get
			{
				// The distance number followed by the localized distance suffix.
				return string.Format("{0}{1}", this.DistanceToCity, ScriptLocalization.distance);
			}
		}

		[Bindable]
		public bool IsFadeOutState
		{
			get
			{
				return this._isFadeOutState;
			}
			set
			{
				if (this._isFadeOutState != value)
				{
					this._isFadeOutState = value;
					this.RaisePropertyChanged("IsFadeOutState");
				}
			}
		}

		private IEnumerable<FadeControl> FadeControls
		{
			get
			{
				return FadeControl.AllList;
			}
		}

		[Bindable]
		public Quaternion PointerRotation
		{
			get
			{
				var distanceToUser = Game.State.MapManager.View.DistanceToUser;

				// A NaN distance leaves the pointer unrotated.
				if((!float.IsNaN(distanceToUser)))
				{
					KingdomLocation userLocation = Game.State.MapManager.Context.User.Location;
					var currentLocation = this.CurrentPosition;

					var userVector = Game.State.MapManager.Context.Converter.MapToWorld((MapPoint)userLocation);
					var currentVector =
						Game.State.MapManager.Context.Converter.MapToWorld(new MapPoint(currentLocation.x,
							currentLocation.y));

					// This is atan2(user.z − current.z, user.x − current.x) in degrees, the
					// direction from the viewed point to the user's city on the world XZ plane.
					// For example, a city purely in +x gives 0°, and one purely in +z gives 90°.
					float angle = Mathf.Atan2((float)(-currentVector.z - -userVector.z),
									(float)(userVector.x - currentVector.x)) * Mathf.Rad2Deg;

					return Quaternion.Euler(0, 0, angle);
				}

				return Quaternion.identity;
			}
		}

		private void Awake()
		{
			this._lifetime = MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.Define(Game.Lifetime, "MapNavigationUI");
			this._settingsManager = Game.Settings;
			MakeBindReadyAndRebindAll();
		}

		private void Start()
		{
			var view = Game.State.MapManager.View;

			// Subscriptions are made in Start under _lifetime, so OnDestroy's Terminate ends them.
			Game.State.MapManager.Context.User.SubscribeOnMove(_lifetime.Lifetime, UpdateCoordinates);
			view.SubscribeOnMove(_lifetime.Lifetime, this.OnMoveHandler);
			view.SubscribeOnStartMove(_lifetime.Lifetime, this.OnStartMoveHandler);
			view.SubscribeOnStopMove(_lifetime.Lifetime, this.OnStopMoveHandler);
			view.SubscribeOnZoom(_lifetime.Lifetime, this.OnZoomHandler);
			view.SubscribeOnClick(_lifetime.Lifetime, this.OnClickHandler);
		}

		private void OnDisable()
		{
			// Disabling always restores the faded controls.
			FadeIn();
		}

		private void OnDestroy()
		{
			_lifetime.Terminate();
		}

		private void Update()
		{
			// Only after a direct FadeOut, when _autoFade is false, does an open UI controller
			// bring the controls back.
			if (!_autoFade && Game.UI.Manager.HasActiveController)
			{
				FadeIn();
			}
		}

		private void OnZoomHandler(Vector3 position)
		{
			UpdateCoordinates();
		}
		private void OnMoveHandler(Vector3 position)
		{
			UpdateCoordinates();
		}
		
		private void OnStopMoveHandler(Vector3 position)
		{
			if (Game.Settings.IsMapAutoHide)
			{
				AutoFadeIn();
			}
		}

		private void OnClickHandler(Vector3 position)
		{
			AutoFadeIn();
		}
		
		private void OnStartMoveHandler(Vector3 position)
		{
			if (Game.Settings.IsMapAutoHide)
			{
				// Fades out only when the object is active, automatic mode is on, no fade-out is
				// already pending, and the auto-hide panel setting is on.
				if (base.gameObject.activeSelf && _autoFade && !_fadeOutInProcess && _settingsManager.KingdomAutoHidePanel)
				{
					_fadeOutInProcess = true;
					if (_delayFade != null)
					{
						base.StopCoroutine(_delayFade);
					}
					// After the default 0.5 s delay, FadeOut clears _autoFade and the callback
					// sets it back to true. This keeps automatic fading active after an automatic
					// fade-out.
					_delayFade = base.StartCoroutine(DelayAction(delegate
					{
						this.FadeOut();
						this._autoFade = true;
						_fadeOutInProcess = false;
					}));
				}
			}
		}
		
		private void AutoFadeIn()
		{
			// Skipped while the view is still moving. The stop-move event calls it again once
			// movement ends.
			if (base.gameObject.activeSelf && _autoFade && !Game.State.MapManager.View.IsMoving && _settingsManager.KingdomAutoHidePanel)
			{
				// Clearing the flag cancels the pending fade-out state, so the next start-move can
				// schedule a new one.
				_fadeOutInProcess = false;
				if (_delayFade != null)
				{
					base.StopCoroutine(_delayFade);
				}
				_delayFade = base.StartCoroutine(DelayAction(FadeIn));
			}
		}
		
		/// <summary>
		/// Waits delay seconds of scaled game time, then runs action if it is not null.
		/// </summary>
		private IEnumerator DelayAction(Action action, float delay = 0.5f)
		{
			yield return new WaitForSeconds(delay);
			if (action != null)
			{
				action();
			}
			yield break;
		}

		private void UpdateCoordinates()
		{
			RebindAll();
		}

		public void GoHome()
		{
			Game.State.MapManager.View.MoveToUser();
		}

		public void AllianceHallsShow()
		{
			ShowAllAllianceHalls();
		}

		public void ShowMoveController()
		{
			Game.UI.OpenPopup(PopupId.KingdomMoveByCoordinatesPopUp, null);
		}

		public void FadeIn()
		{
			// Stops any pending delayed fade, so a queued FadeOut cannot run after this.
			_fadeOutInProcess = false;
			if (_delayFade != null)
			{
				base.StopCoroutine(_delayFade);
			}
			_delayFade = null;
			_autoFade = true;
			foreach (var item in this.FadeControls)
			{
				item.FadeIn();
			}
			IsFadeOutState = false;
		}

		public void FadeOut()
		{
			_fadeOutInProcess = false;
			if (_delayFade != null)
			{
				base.StopCoroutine(_delayFade);
			}
			_delayFade = null;
			// Marks this as a direct fade-out. The automatic path restores _autoFade right after
			// calling this.
			_autoFade = false;
			foreach (var item in this.FadeControls)
			{
				item.FadeOut();
			}
			IsFadeOutState = true;
		}

		public void ShowMarkers()
		{
			Game.UI.GetTab<Kingdom_MarkersTab>(WindowId.Markers).Open();
		}

		public void OpenWatchtowerNavigation()
		{
			Game.UI.GetTab<Watchtower_NavigatorTab>(WindowId.Watchtower, 1).Open();
		}

		public void ShowAllAllianceHalls()
		{
			Game.UI.OpenPopup(PopupId.AllianceHallPopUp, null);
		}

		public void OpenMinimap()
		{
			Game.UI.GetTab<MiniMapTab>(WindowId.MiniMap).Open();
		}

		public void OpenKingdomsMap()
		{
			Game.Manager.SwitchState(GameState.KingdomsMap);
		}
	}
}
