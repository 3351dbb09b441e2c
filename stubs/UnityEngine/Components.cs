// Stand-in for the Unity engine: the built-in components that src/ uses, with no rendering or physics.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Keeps its parameters; when a bool turns on, its clip plays for one second and at its end the
    /// animator sends a message named like the parameter to its own object.
    /// </summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        readonly Dictionary<string, float> clips = new Dictionary<string, float>();

        public void SetBool(string name, bool value)
        {
            if (value && !GetBool(name)) { clips[name] = 1; }
            parameters[name] = value;
        }

        public void SetInteger(string name, int value) => parameters[name] = value;

        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && (bool)v;

        public int GetInteger(string name) => parameters.TryGetValue(name, out var v) ? (int)v : 0;

        void Update()
        {
            foreach (var clip in clips.Keys.ToList())
            {
                clips[clip] -= Time.deltaTime;
                if (clips[clip] <= 0) { clips.Remove(clip); gameObject.SendMessage(clip); }
            }
        }
    }

    public class Material
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;

        public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out var v) ? v : Vector2.zero;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = new Material[0];
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class TrailRenderer : Renderer
    {
    }

    public class Camera : Behaviour
    {
        public float depth;

        // a primeira camera ativa com a tag MainCamera
        public static Camera main => Engine.Active<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");
    }

    /// <summary>A box of the given size around its object's position.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Touches(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return System.Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && System.Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        float current;

        // o valor fica entre 0 e 1
        public float value
        {
            get => current;
            set => current = System.Math.Clamp(value, 0f, 1f);
        }
    }
}
