// Stand-in for the DragonBones runtime for Unity (namespace DragonBones). No armature data ships: a built armature
// holds only the slot objects the client reads (under its "Slots" child, each with the mesh renderer the runtime draws
// it with: "text", CampaignActClaimWindow's caption slot), and playing an animation draws nothing.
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
            var armature = new GameObject(armatureName).AddComponent<UnityArmatureComponent>();
            var slots = new GameObject("Slots");
            slots.transform.SetParent(armature.transform, false);
            var text = new GameObject("text");
            text.transform.SetParent(slots.transform, false);
            text.AddComponent<MeshRenderer>();
            return armature;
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
