/*
 * Animates a march on the map. Set stores the endpoints and the progress source, turns MovableRoot
 * to face the direction of travel and starts a looping steps sound. Update then places MovableRoot
 * by lerping between the endpoints at the current progress. StartFight and StopFight switch the
 * animator triggers between attack and walk, and StartFight starts a looping battle sound. Dispose
 * stops the fight, drops the progress source and fades out the audio.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using Map.Providers;
using UnityEngine;
using Utils;
using Utils.AsyncAudio;
using AgeOfPhoenix.Client.System.Audio;

namespace Map.View
{
    public class MapViewMarchPrefab : TransformBehaviour
    {
        public Transform MovableRoot;
        /// <summary>
        /// Selects the local axis around which the heading rotation is applied.
        /// </summary>
        public Axis3 Axis;
        /// <summary>
        /// Each lock flag keeps that coordinate of MovableRoot's current position instead of the
        /// interpolated one.
        /// </summary>
        public bool LockX;
        public bool LockY;
        public bool LockZ;
        public bool Rotate = true;
        public Animator[] Animators;
        public string AttackTrigger;
        public string WalkTrigger;

        private Vector3 _from;
        private Vector3 _to;
        private IMarchProgressProvider _progress;

        public void StartFight()
        {
            foreach (var a in Animators)
            {
                // The opposite trigger is reset first, so a walk trigger still pending does not
                // fire after the attack.
                if (!string.IsNullOrEmpty(WalkTrigger))
                    a.ResetTrigger(WalkTrigger);
                if (!string.IsNullOrEmpty(AttackTrigger))
                    a.SetTrigger(AttackTrigger);
            }
            // Any playing sound fades out before the battle loop takes its place.
            KillAudio(true);
            audioSource = Game.Audio.Play(AudioId.BattleAnimation).SetLoop(true).Set3DSettings(new VolumetricAudioSettings(transform, Game.State.MapManager.View.CameraTarget)); ;
        }

        public void StopFight()
        {
            foreach (var a in Animators)
            {
                if (!string.IsNullOrEmpty(AttackTrigger))
                    a.ResetTrigger(AttackTrigger);
                if (!string.IsNullOrEmpty(WalkTrigger))
                    a.SetTrigger(WalkTrigger);
            }
        }

        public void Set(Vector3 from, Vector3 to, IMarchProgressProvider progressProvider)
        {
            _from = from;
            _to = to;
            _progress = progressProvider;
            if (Rotate)
            {
                var deltaX = to.z - from.z;
                var deltaY = to.x - from.x;
                // Atan2(dz, dx) gives the heading measured from +x. Moving along +z gives 90°, so
                // rot is 0; moving along +x gives 0°, so rot is 90.
                var cos = Mathf.Atan2(deltaX, deltaY);
                var rot = Mathf.Rad2Deg * -cos + 90;
                var quaternion = Quaternion.identity;
                switch (Axis)
                {
                    case Axis3.X:
                        quaternion.eulerAngles = new Vector3(rot, 0, 0);
                        break;
                    case Axis3.Y:
                        quaternion.eulerAngles = new Vector3(0, rot, 0);
                        break;
                    case Axis3.Z:
                        quaternion.eulerAngles = new Vector3(0, 0, rot);
                        break;
                }
                MovableRoot.localRotation = quaternion;
                // The steps sound starts only when Rotate is true.
                KillAudio();
                audioSource = Game.Audio.Play(AudioId.BattleStepsLoop).SetLoop(true).Set3DSettings(new VolumetricAudioSettings(transform, Game.State.MapManager.View.CameraTarget));;
            }
        }

        private void Update()
        {
            if (_progress != null)
            {
                var oldPos = MovableRoot.localPosition;
                // Progress 0 places the root at _from and 1 at _to; 0.25 puts it a quarter of the
                // way, and Lerp clamps t to [0, 1].
                var newPos = Vector3.Lerp(_from, _to,  (float) _progress.Progress);
                if (LockX)
                    newPos.x = oldPos.x;
                if (LockY)
                    newPos.y = oldPos.y;
                if (LockZ)
                    newPos.z = oldPos.z;
                MovableRoot.localPosition = newPos;
                // The 3D sound is updated each frame to follow the moving march.
                if (audioSource != null)
                    audioSource.Update3DSound();
            }
        }

        public void Dispose()
        {
            // StopFight leaves the animators on the walk trigger before the march is released.
            StopFight();
            _progress = null;
            KillAudio(true);
        }

        private AsyncAudioSource audioSource;

        /// <summary>
        /// Stops the sound, fading it if asked, and forgets the source so that later calls do
        /// nothing.
        /// </summary>
        private void KillAudio(bool useFade = false)
        {
            if (audioSource != null)
            {
                audioSource.Stop(useFade);
                audioSource = null;
            }
        }
    }
}
