// Stand-in for the DragonBones runtime for Unity (namespace DragonBones). No armature data ships: a built armature
// is an empty object, and playing an animation draws nothing.
using UnityEngine;

namespace DragonBones
{
    /// <summary>
    /// Exported DragonBones data as an asset.
    /// </summary>
    public class UnityDragonBonesData : ScriptableObject
    {
    }

    /// <summary>
    /// Loads DragonBones data and builds armatures from it.
    /// </summary>
    public class UnityFactory
    {
        private static UnityFactory _factory;

        public static UnityFactory factory
        {
            get { return _factory ?? (_factory = new UnityFactory()); }
        }

        public void LoadData(UnityDragonBonesData data)
        {
        }

        public UnityArmatureComponent BuildArmatureComponent(string armatureName)
        {
            return new GameObject(armatureName).AddComponent<UnityArmatureComponent>();
        }
    }

    /// <summary>
    /// An armature on a game object.
    /// </summary>
    public class UnityArmatureComponent : MonoBehaviour
    {
        private readonly Animation _animation = new Animation();

        public string sortingLayerName { get; set; }

        public Animation animation
        {
            get { return _animation; }
        }
    }

    /// <summary>
    /// Plays an armature's animations.
    /// </summary>
    public class Animation
    {
        public void Play(string animationName = null, int playTimes = -1)
        {
        }
    }
}
