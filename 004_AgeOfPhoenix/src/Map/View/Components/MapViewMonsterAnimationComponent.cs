/*
 * Adds idle wandering around a home position to the march animation component. With CanWalk set,
 * InitializePosition places the root at a random point within one unit of home and picks a next
 * point. Update then alternates between walking there at MoveSpeed and waiting a random
 * WaitTimeMin to WaitTimeMax seconds. StartFight first walks home at double speed and only then
 * calls the base attack and facing; StopFight resumes wandering. With CanWalk off, the monster
 * stays at home and uses the base behaviour directly. The base Update runs after this logic every
 * frame.
 */
using Map.Converters;
using UnityEngine;

namespace Map.View.Components
{
	public class MapViewMonsterAnimationComponent : MapViewMarchAnimationComponent
	{
		[Tooltip("Unity position per second")]
		public float MoveSpeed = 1f;
		[Tooltip("can move")]
		public bool CanWalk = true;
		[Tooltip("min wait seconds")]
		public float WaitTimeMin = 0.5f;
		[Tooltip("max wait seconds")]
		public float WaitTimeMax = 3f;
		[Tooltip("min move radius (default 0 unity position)")]
		public float MoveRadiusMin = 0;
		[Tooltip("max move radius (default 1 unity position)")]
		public float MoveRadiusMax = 1;
		[Tooltip("health bar transform")]
		public Transform HealthBarTransform;

		private Vector3 _initPosition;
		private Vector3 _nextPosition;
		/// <summary>
		/// _movable turns wandering on, and _moveToInit turns on the walk home before a fight;
		/// StartFight clears the first and sets the second, and StopFight does the reverse.
		/// </summary>
		private bool _movable;
		private bool _moveToInit;
		private float _waitTime;
		private bool _waitState;

		private Vector3 _fromPosition;
		private Vector3 _toPosition;

		protected override void Awake()
		{
			base.Awake();
			// Falls back to this object's transform, so HealthBarTransform is set after Awake.
			if (HealthBarTransform == null)
				HealthBarTransform = transform;
		}

		public override void StartDeath()
		{
			// Stops both kinds of movement so the dying monster stays where it is.
			_moveToInit = false;
			_movable = false;
			base.StartDeath();
		}

		public override void StartFight(Vector3 fromPosition, Vector3 toPosition)
		{
			if (CanWalk)
			{
				_movable = false;
				_fromPosition = fromPosition;
				_toPosition = toPosition;
				_moveToInit = true;
				StartWalk();
				// Faces home while walking there; the fight facing is set only once Update sees
				// the monster arrive home.
				Rotate(RootTransform.localPosition, _initPosition);
			}
			else
			{
				base.StartFight(fromPosition, toPosition);
			}
		}

		public override void StopFight()
		{
			// The base call requests idle and the default rotation; with CanWalk, the walk trigger
			// and facing below replace both at once.
			base.StopFight();
			if (CanWalk)
			{
				_movable = true;
				_moveToInit = false;
				GenerateNext();
				StartWalk();
				Rotate(RootTransform.localPosition, _nextPosition);
			}
		}

		public void InitializePosition(Vector3 initPosition)
		{
			_movable = true;
			_moveToInit = false;
			_initPosition = initPosition;
			if (CanWalk)
			{
				// The first random value ranges from 0 to 1 and the second from 0 to 2π. Unlike
				// GenerateNext, this spawn point ignores MoveRadiusMin and MoveRadiusMax.
				var spawnPosition = (_initPosition + MapConverter.PolarRad(UnityEngine.Random.Range(0.0f, 1.0f), UnityEngine.Random.Range(0.0f, 2 * Mathf.PI)).ToVector3());
				RootTransform.localPosition = spawnPosition;
				GenerateNext();
				StartWalk();
				Rotate(spawnPosition, _nextPosition);
			}
			else
			{
				RootTransform.localPosition = _initPosition;
				StartIdle();
			}
		}

		protected override void Update()
		{
			if (CanWalk)
			{
				if (_moveToInit)
				{
					RootTransform.localPosition = Vector3.MoveTowards(RootTransform.localPosition, _initPosition, MoveSpeed * 2 * Time.deltaTime);
					// MoveTowards lands exactly on the target once the remaining distance fits in
					// one step, so this near-exact comparison does become true.
					if (Equals(RootTransform.localPosition, _initPosition))
					{
						_moveToInit = false;
						base.StartFight(_fromPosition, _toPosition);
					}
				}

				if (_movable)
				{
					// _waitTime starts at 0, so the first update walks at once; a new wait is
					// drawn only after each arrival.
					_waitTime -= Time.deltaTime;
					var prevState = _waitState;
					_waitState = _waitTime > 0;
					// Walking happens only once the wait is below zero; on a frame where it is
					// exactly zero, the monster neither waits nor walks.
					if (_waitTime < 0)
					{
						RootTransform.localPosition = Vector3.MoveTowards(RootTransform.localPosition, _nextPosition, MoveSpeed * Time.deltaTime);
						if (Equals(RootTransform.localPosition, _nextPosition))
						{
							// On arrival, picks a wait time, the next point and the facing toward
							// it, then shows idle for the wait.
							_waitTime = Random.Range(WaitTimeMin, WaitTimeMax);
							GenerateNext();
							Rotate(RootTransform.localPosition, _nextPosition);
							StartIdle();
						}
					}
					// The walk trigger is sent only on the frame the wait runs out. For example, a
					// 1.2 s wait ticks down, and the frame it drops to zero or below restarts the
					// walk.
					if (prevState && !_waitState)
					{
						StartWalk();
					}
				}
			}
			base.Update();
		}

		private void GenerateNext()
		{
			// Random.value × 360 × Deg2Rad gives an angle from 0 to 2π, and the radius lies
			// between MoveRadiusMin and MoveRadiusMax, which by default is within one unit of
			// home.
			_nextPosition = _initPosition + MapConverter.PolarRad(Random.Range(MoveRadiusMin, MoveRadiusMax), Random.value * 360 * Mathf.Deg2Rad).ToVector3();
		}

		/// <summary>
		/// Comparing against float.Epsilon amounts to an exact match, and z uses a strict
		/// less-than. This relies on MoveTowards snapping exactly onto its target.
		/// </summary>
		private bool Equals(Vector3 left, Vector3 right)
		{
			return System.Math.Abs(left.x - right.x) <= float.Epsilon
				   && System.Math.Abs(left.y - right.y) <= float.Epsilon
				   && System.Math.Abs(left.z - right.z) < float.Epsilon;
		}
	}
}
