// Stand-in for the Spine runtime (spine-csharp, namespace Spine): animation state and skeleton data. Nothing is
// animated or drawn.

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

    /// <summary>
    /// The setup of a skeleton; with no data loaded its size is zero.
    /// </summary>
    public class SkeletonData
    {
        public float height;
    }
}
