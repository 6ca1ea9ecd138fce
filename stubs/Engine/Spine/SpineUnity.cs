// Stand-in for the Spine runtime for Unity (spine-unity, namespace Spine.Unity): the skeleton components and data
// asset. No skeleton file ships, so nothing is drawn.
namespace Spine.Unity
{
    /// <summary>
    /// A skeleton's data as an asset.
    /// </summary>
    public class SkeletonDataAsset : UnityEngine.ScriptableObject
    {
        private SkeletonData _skeletonData;

        public SkeletonData GetSkeletonData(bool quiet)
        {
            return _skeletonData ?? (_skeletonData = new SkeletonData());
        }
    }

    /// <summary>
    /// Draws a skeleton.
    /// </summary>
    public class SkeletonRenderer : UnityEngine.MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;

        public SkeletonDataAsset SkeletonDataAsset
        {
            get { return skeletonDataAsset; }
        }
    }

    /// <summary>
    /// Plays animations on a skeleton.
    /// </summary>
    public class SkeletonAnimation : SkeletonRenderer
    {
        private AnimationState _state;

        public AnimationState state
        {
            get { return _state ?? (_state = new AnimationState()); }
        }
    }
}
