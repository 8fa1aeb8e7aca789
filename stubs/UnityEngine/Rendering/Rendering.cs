// Stand-in for UnityEngine's renderers, materials, camera, animator and audio: their properties hold what the game sets; nothing is drawn, animated or heard.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new();
        static readonly Dictionary<string, Shader> shaders = new();

        public static int PropertyToID(string name)
        {
            if (!ids.TryGetValue(name, out var id)) ids[name] = id = ids.Count + 1;
            return id;
        }

        /// <summary>
        /// Any name gives a shader here, made on the first request and cached; Unity's Shader.Find
        /// returns null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name)
        {
            if (!shaders.TryGetValue(name, out var s)) shaders[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<int, Color> colors = new();
        readonly Dictionary<int, Vector2> offsets = new();

        public Material(Shader shader) { name = shader.name; }

        public Material(Material source)
        {
            name = source.name;
            colors = new Dictionary<int, Color>(source.colors);
            offsets = new Dictionary<int, Vector2>(source.offsets);
        }

        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Color GetColor(string name) => GetColor(Shader.PropertyToID(name));
        public Color GetColor(int id) => colors.TryGetValue(id, out var c) ? c : default;
        public void SetColor(string name, Color value) => SetColor(Shader.PropertyToID(name), value);
        public void SetColor(int id, Color value) => colors[id] = value;
        public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(Shader.PropertyToID(name), out var o) ? o : default;
        public void SetTextureOffset(string name, Vector2 value) => offsets[Shader.PropertyToID(name)] = value;
    }

    public class Sprite : Object { }
    public class Font : Object { }

    public abstract class Renderer : Component
    {
        [field: SerializeField] public bool enabled { get; set; } = true;
        [field: SerializeField] public Material sharedMaterial { get; set; }
        bool ownMaterial;

        // As in Unity, the first read gives this renderer its own copy of the shared material.
        public Material material
        {
            get
            {
                // The copy keeps the source's name, whereas Unity appends " (Instance)" to the
                // name of the material it instantiates.
                if (!ownMaterial && sharedMaterial != null) { sharedMaterial = new Material(sharedMaterial); ownMaterial = true; }
                return sharedMaterial;
            }
            set { sharedMaterial = value; ownMaterial = true; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        [field: SerializeField] public Sprite sprite { get; set; }
        [field: SerializeField] public Color color { get; set; } = Color.white;
    }

    public class TrailRenderer : Renderer
    {
        [field: SerializeField] public float time { get; set; } = 5;
        [field: SerializeField] public float widthMultiplier { get; set; } = 1;
        public void Clear() { } // no trail points are recorded, so there are none to drop
    }

    public class ParticleSystem : Component { }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (var c in FindObjectsOfType<Camera>())
                    if (c.isActiveAndEnabled && c.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        public float aspect => (float)Screen.width / Screen.height;
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
    }

    public enum CameraClearFlags { Skybox = 1, SolidColor = 2 }

    public class Canvas : Behaviour
    {
        public static void ForceUpdateCanvases() { } // there is no layout to bring up to date
    }

    // Only the float parameters are kept: the game reads them back.
    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new();

        public void Play(string stateName) { }
        public float GetFloat(string name) => floats.TryGetValue(name, out var v) ? v : 0;
        public void SetFloat(string name, float value) => floats[name] = value;
        public void SetBool(string name, bool value) { }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        [field: SerializeField] public AudioClip clip { get; set; }
        [field: SerializeField] public bool mute { get; set; }
        [field: SerializeField] public bool loop { get; set; }

        public void Play() { }
        public void Stop() { }
        public void PlayOneShot(AudioClip clip, float volumeScale = 1) { }
    }
}
