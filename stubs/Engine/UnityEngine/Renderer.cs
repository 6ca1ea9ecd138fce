// Stand-in for UnityEngine.Renderer, MeshRenderer, SpriteRenderer, LineRenderer and ParticleSystem (Unity 5.5/5.6
// engine core): nothing is drawn or played; renderers keep the materials and values scripts set. Reading material gives the
// renderer its own copy of the shared material, as the engine does.
namespace UnityEngine
{
    /// <summary>
    /// The base of components that draw; here it only keeps its settings.
    /// </summary>
    public class Renderer : Component
    {
        private Material _material;
        private bool _ownsMaterial;

        public bool enabled { get; set; } = true;

        public int sortingOrder { get; set; }

        public Material sharedMaterial
        {
            get { return _material; }
            set
            {
                _material = value;
                _ownsMaterial = false;
            }
        }

        public Material material
        {
            get
            {
                if (!_ownsMaterial && _material != null)
                {
                    _material = new Material(_material);
                    _ownsMaterial = true;
                }
                return _material;
            }
            set
            {
                _material = value;
                _ownsMaterial = true;
            }
        }
    }

    /// <summary>
    /// Draws a mesh.
    /// </summary>
    public class MeshRenderer : Renderer
    {
    }

    /// <summary>
    /// Draws a sprite; a new one has the engine's default sprite material, as in the engine.
    /// </summary>
    public sealed class SpriteRenderer : Renderer
    {
        private static readonly Material DefaultMaterial = new Material((Shader)null) { name = "Sprites-Default" };

        public SpriteRenderer()
        {
            sharedMaterial = DefaultMaterial;
        }

        public Color color { get; set; } = Color.white;
    }

    /// <summary>
    /// Draws a line through points (the 5.x API with SetWidth/SetColors).
    /// </summary>
    public sealed class LineRenderer : Renderer
    {
        private Vector3[] _positions = new Vector3[2];

        public void SetPosition(int index, Vector3 position)
        {
            _positions[index] = position;
        }

        public void SetWidth(float start, float end)
        {
        }

        public void SetColors(Color start, Color end)
        {
        }
    }

    /// <summary>
    /// A particle effect; nothing plays.
    /// </summary>
    public sealed class ParticleSystem : Component
    {
        public void Play()
        {
        }

        public void Play(bool withChildren)
        {
        }

        public void Stop()
        {
        }

        public void Stop(bool withChildren)
        {
        }

        public void Clear()
        {
        }
    }
}
