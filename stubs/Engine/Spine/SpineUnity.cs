// Stand-in for the Spine runtime for Unity (spine-unity, namespace Spine.Unity): the skeleton animation component.
// No skeleton file ships, so nothing is drawn.
namespace Spine.Unity
{
    /// <summary>
    /// Plays animations on a skeleton.
    /// </summary>
    public class SkeletonAnimation : UnityEngine.MonoBehaviour
    {
        private AnimationState _state;

        public AnimationState state
        {
            get { return _state ?? (_state = new AnimationState()); }
        }
    }
}
