/*
 * Shows a full-canvas incoming-attack frame while the map context's incoming-attack collection has
 * entries and destroys it once that collection is empty. Start checks the current state once, then
 * re-checks on every change of the collection under a child lifetime of the game lifetime.
 * OnDestroy terminates that lifetime, so the handler stops once the component is destroyed.
 */
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components
{
	public class IncomingAttackFrameController : MonoBehaviour
	{
		#region Private Fields

		private GameObject _incomingAttackFrame;

		private LifetimeDefinition _lifetime;

		#endregion
		#region Unity Methods

		void Start()
		{
			CheckIncomingAttackVisibility();
			_lifetime = Lifetimes.Define(Game.Lifetime);
			Game.State.MapManager.Context.IncomingAttack.SubscribeOnChanged(_lifetime.Lifetime, (_, __) => {
				CheckIncomingAttackVisibility();
			});
		}

		void OnDestroy()
		{
			_lifetime.Terminate();
		}

		#endregion;


		#region Private Methods

		private void CheckIncomingAttackVisibility()
		{
			// Creates the frame only when none exists, so repeated change events never stack
			// duplicates.
			if (_incomingAttackFrame == null && Game.State.MapManager.Context.IncomingAttack.Any())
			{
				GameObject prefab = Resources.Load<GameObject>("UIPrefabs/IncomingAttackFrame");
				_incomingAttackFrame = Instantiate(prefab, Game.UI.Canvas.transform);
				_incomingAttackFrame.transform.localScale = Vector3.one;
				RectTransform transform = _incomingAttackFrame.GetComponent<RectTransform>();
				// Zero offsets stretch the frame to fill the canvas, whatever size the prefab was
				// saved with.
				transform.offsetMin = transform.offsetMax = Vector2.zero;
			}

			// Unity's == reports a destroyed object as null, so after Destroy the next non-empty
			// change creates a fresh frame.
			if (_incomingAttackFrame != null && Game.State.MapManager.Context.IncomingAttack.IsEmpty)
			{
				Destroy(_incomingAttackFrame.gameObject);
			}
		}

		#endregion
	}
}
