/*
 * Queues a list of Spine animations on track 0 when the component starts or is enabled, including
 * in edit mode. Each entry is added RepeatCount times in order with its Delay. An entry with
 * RepeatCount 0 or less is added as a loop and ends the list. For example, [Idle x2, Wave x0, Jump
 * x1] plays Idle twice, then loops Wave, and Jump is never queued.
 */
using System;
using System.Collections.Generic;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using Spine.Unity;
using UnityEngine;

/// <summary>
/// Controls animation and sequence of it
/// </summary>
[ExecuteInEditMode]
[RequireComponent(typeof(SkeletonAnimation))]
public class SpineAnimationController: MonoBehaviour
{
    [SerializeField]
    private SkeletonAnimation _skeleton;

    [Serializable]
    public class AnimationBindingPair {
        public string AnimationName;
        public int Delay;
        public int RepeatCount = 1;
    }

    [SerializeField]
    public List<AnimationBindingPair> _animationList;

    void Awake()
    {
        // Falls back to the SkeletonAnimation on the same object, which RequireComponent ensures,
        // when the field is unassigned.
        if (_skeleton == null)
        {
            _skeleton = GetComponent<SkeletonAnimation>();
        }
    }

    void Start()
    {
        // On first activation OnEnable has already run; ClearTracks in PlayTrackList keeps this
        // second call from doubling the queue.
        PlayTrackList();
    }

    private void OnEnable()
    {
        PlayTrackList();
    }

    void PlayTrackList() {
        if (_animationList.Count == 0) {
            return;
        }

        // Clearing first means re-enabling restarts the sequence instead of adding to an old
        // queue.
        _skeleton.state.ClearTracks();

        for (int i = 0; i < _animationList.Count; i++)
        {
            if (_animationList[i].RepeatCount > 0) {
                for (int repeatPlaceHolder = 0; repeatPlaceHolder < _animationList[i].RepeatCount; repeatPlaceHolder++) {
                    _skeleton.state.AddAnimation(0, _animationList[i].AnimationName, false, _animationList[i].Delay);
                }
            } else {
                _skeleton.state.AddAnimation(0, _animationList[i].AnimationName, loop:true, delay:_animationList[i].Delay);
                // Nothing queued after a looping entry would ever play, so the list stops here.
                break;
            }
        }
    }
}
