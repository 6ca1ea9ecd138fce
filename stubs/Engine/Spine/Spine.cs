// Stand-in for the Spine runtime (spine-csharp, namespace Spine): the animation state. Nothing is animated or drawn.

namespace Spine
{
    /// <summary>
    /// The animations queued on each track of a skeleton.
    /// </summary>
    public class AnimationState
    {
        public void ClearTracks()
        {
        }

        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            return new TrackEntry();
        }
    }

    /// <summary>
    /// One queued animation.
    /// </summary>
    public class TrackEntry
    {
        internal TrackEntry()
        {
        }
    }
}
