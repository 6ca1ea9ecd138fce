/*
 * Drives a map unit's animator and facing. The public Start methods set one of four named
 * triggers, and fights also set a target facing computed from two positions. Update then turns
 * RootTransform toward that facing at RotationSpeed degrees per second. It also retries a trigger
 * that was requested before the Animator was initialized and fires a post-update signal for
 * subscribers. The signal lives on a lifetime defined in Awake and terminated in OnDestroy.
 * Disabling the component sends it back to idle and the default rotation.
 */
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using Utils;

namespace Map.View.Components
{
	public class MapViewMarchAnimationComponent : MonoBehaviour
	{
		public Transform RootTransform;
		public Animator Animator;
		public string IdleTrigger;
		public string AttackTrigger;
		public string DeathTrigger;
		public string WalkTrigger;
		public Vector3 DefaultRotation = new Vector3(0, 180, 0);
		public Axis3 Axis = Axis3.Y;
		[Tooltip("Degrees per second")]
		public float RotationSpeed = 360 * 1f;

		private LifetimeDefinition _lifetimeDefinition;
		private Signal _onPostUpdate;

		private Quaternion _targetRotation;
		private string _targetTrigger;
		/// <summary>
		/// Set when a trigger arrives before the Animator is initialized. Update then calls
		/// SetTrigger with _targetTrigger every frame until the call goes through.
		/// </summary>
		private bool _needInitialize = false;

		protected virtual void Awake()
		{
			_lifetimeDefinition = Lifetimes.Define(EternalLifetime.Instance);
			_onPostUpdate = new Signal(_lifetimeDefinition.Lifetime);
			// Starts from the current rotation, so Update does not turn the root until a new
			// target is set.
			if (RootTransform != null)
				_targetRotation = RootTransform.localRotation;
		}

		void OnDestroy()
		{
			_lifetimeDefinition.Terminate();
		}

		void OnDisable()
		{
			StopFightInternal(false);
		}

		public void SubscribeOnPostUpdate(Lifetime lifetime, System.Action listener)
		{
			_onPostUpdate.Subscribe(lifetime, listener);
		}

		public virtual void StopFight()
		{
			StopFightInternal(true);
		}

		public virtual void StartFight(Vector3 fromPosition, Vector3 toPosition)
		{
			SetTrigger(AttackTrigger);
			Rotate(fromPosition, toPosition);
		}

		public virtual void StartDeath()
		{
			SetTrigger(DeathTrigger);
		}

		public virtual void StartIdle()
		{
			SetTrigger(IdleTrigger);
		}

		public virtual void StartWalk()
		{
			SetTrigger(WalkTrigger);
		}
		/// <summary>
		/// Does nothing without an Animator. Otherwise it requests idle and points the target
		/// facing at DefaultRotation, which Update then turns toward.
		/// </summary>
		protected virtual void StopFightInternal(bool enable)
		{
			if (Animator != null)
			{
				SetTrigger(IdleTrigger);
				_targetRotation = Quaternion.Euler(DefaultRotation);
			}
		}

		protected void SetTrigger(string trigger)
		{
			if (Animator != null)
			{
				_targetTrigger = trigger;
				if (!Animator.isInitialized)
				{
					_needInitialize = true;
				}
				else
				{
					_needInitialize = false;
					// All four triggers are reset first so that an earlier trigger not yet
					// consumed cannot fire after this one.
					Animator.ResetTrigger(IdleTrigger);
					Animator.ResetTrigger(AttackTrigger);
					Animator.ResetTrigger(DeathTrigger);
					Animator.ResetTrigger(WalkTrigger);
					Animator.SetTrigger(trigger);
				}
			}
		}

		protected void Rotate(Vector3 from, Vector3 to)
		{
			// Uses the ground plane (x, z). Facing +x gives atan2 = 0, so 0 - 90 = -90 degrees;
			// facing +z gives 90 degrees, so -90 - 90 = -180.
			var vector = new Vector2(to.x - from.x, to.z - from.z);
			var angleVectorUnity = Mathf.Atan2(vector.y, vector.x);
			var angleDegree = Mathf.Rad2Deg * -angleVectorUnity - 90;
			var targetRotation = Quaternion.identity;
			// The angle goes on the single axis chosen in Axis; any other value leaves the
			// identity rotation.
			switch (Axis)
			{
				case Axis3.X:
					targetRotation.eulerAngles = new Vector3(angleDegree, 0, 0);
					break;
				case Axis3.Y:
					targetRotation.eulerAngles = new Vector3(0, angleDegree, 0);
					break;
				case Axis3.Z:
					targetRotation.eulerAngles = new Vector3(0, 0, angleDegree);
					break;
			}
			_targetRotation = targetRotation;
		}

		protected virtual void Update()
		{
			// Without a RootTransform, nothing here runs, including the pending-trigger retry and
			// the post-update signal.
			if (RootTransform != null)
			{
				// Turns by at most RotationSpeed × deltaTime degrees per frame; at 360 and a 0.02
				// s frame, that is 7.2 degrees.
				RootTransform.localRotation = Quaternion.RotateTowards(RootTransform.localRotation, _targetRotation,
					RotationSpeed * Time.deltaTime);
				if (_needInitialize)
				{
					SetTrigger(_targetTrigger);
				}
				_onPostUpdate.Fire();
			}
		}
	}
}
