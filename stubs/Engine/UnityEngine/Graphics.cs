// Stand-in for the engine's art types (Unity 5.5/5.6 engine core): Shader, Material, Texture, Texture2D,
// RenderTexture and Sprite. Nothing is drawn and no asset ships: textures are blank placeholders (white pixels),
// materials keep the values scripts set so they can read them back.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A shader by name; global keywords change nothing.
    /// </summary>
    public sealed class Shader : Object
    {
        private Shader(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Any name finds a shader: no shader files ship, so one stands for each name.
        /// </summary>
        public static Shader Find(string name)
        {
            return new Shader(name);
        }

        public static void EnableKeyword(string keyword)
        {
        }

        public static void DisableKeyword(string keyword)
        {
        }
    }

    /// <summary>
    /// A material: a shader and the property values scripts set on it.
    /// </summary>
    public class Material : Object
    {
        private Dictionary<string, object> _properties = new Dictionary<string, object>();

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : string.Empty;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            _properties = new Dictionary<string, object>(source._properties);
        }

        public Shader shader { get; set; }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Vector2 mainTextureScale
        {
            get { return Get("_MainTex_ST_Scale", Vector2.one); }
            set { _properties["_MainTex_ST_Scale"] = value; }
        }

        public void SetFloat(string name, float value)
        {
            _properties[name] = value;
        }

        public void SetInt(string name, int value)
        {
            _properties[name] = (float)value;
        }

        public void SetColor(string name, Color value)
        {
            _properties[name] = value;
        }

        public Color GetColor(string name)
        {
            return Get(name, Color.white);
        }

        public void SetVector(string name, Vector4 value)
        {
            _properties[name] = value;
        }

        public Vector4 GetVector(string name)
        {
            return Get(name, Vector4.zero);
        }

        public void SetTexture(string name, Texture value)
        {
            _properties[name] = value;
        }

        internal override Object CloneObject()
        {
            return new Material(this);
        }

        private T Get<T>(string name, T fallback)
        {
            object value;
            return _properties.TryGetValue(name, out value) && value is T ? (T)value : fallback;
        }
    }

    /// <summary>
    /// The base of textures: a size.
    /// </summary>
    public class Texture : Object
    {
        public int width { get; internal set; }

        public int height { get; internal set; }
    }

    /// <summary>
    /// A blank placeholder texture: every pixel is white.
    /// </summary>
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public Color GetPixel(int x, int y)
        {
            return Color.white;
        }

        public Color GetPixelBilinear(float u, float v)
        {
            return Color.white;
        }
    }

    /// <summary>
    /// The pixel format of a render texture.
    /// </summary>
    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Depth = 1,
        ARGBHalf = 2,
        Default = 7
    }

    /// <summary>
    /// A texture a camera renders into; nothing renders here.
    /// </summary>
    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Frees the texture's memory on the graphics card; there is none here.
        /// </summary>
        public void Release()
        {
        }
    }

    /// <summary>
    /// A sprite: a rectangle of a texture.
    /// </summary>
    public sealed class Sprite : Object
    {
        private Sprite(Rect rect)
        {
            this.rect = rect;
        }

        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite(rect);
        }

        /// <summary>
        /// The blank placeholder sprite art loads as.
        /// </summary>
        internal static Sprite Placeholder(string name)
        {
            Sprite sprite = Create(new Texture2D(4, 4), new Rect(0f, 0f, 4f, 4f), new Vector2(0.5f, 0.5f));
            sprite.name = name;
            return sprite;
        }
    }
}
