// Stand-in for the Unity engine's built-in components that the game uses: AudioSource, Renderer
// and MeshRenderer with their Material, Camera, Rigidbody, Collider and UI Text. They hold state
// only: nothing is rendered, played or simulated. Written from the game's and the host's calls.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour { }

    public class Material
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
        public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out Vector2 value) ? value : default;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer { }

    public class Camera : Behaviour
    {
        public float depth;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    /// <summary>Physics is not simulated: the host reports each contact.</summary>
    public class Collider : Component { }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
