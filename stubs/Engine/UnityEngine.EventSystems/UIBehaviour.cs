// Stand-in for Unity UI's UnityEngine.EventSystems.UIBehaviour (Unity 5.5/5.6): the base of the UI components,
// with the overridable message methods the engine calls by name.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Base class of the UI components; subclasses override the engine messages.
    /// </summary>
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake()
        {
        }

        protected virtual void OnEnable()
        {
        }

        protected virtual void Start()
        {
        }

        protected virtual void OnDisable()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }

        protected virtual void OnRectTransformDimensionsChange()
        {
        }
    }
}
