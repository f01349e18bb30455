// Stand-in for the Unity engine (not the real UnityEngine): the engine parts that the scripts reach.
// Each keeps plain state; no renderer, physics engine or sound device stands behind it.
namespace UnityEngine
{
    public class Material
    {
        public Color color = Color.white;
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class CharacterController : Collider
    {
        /// <summary>Moves the object and stops it on a flat ground at y = 0.</summary>
        public CollisionFlags Move(Vector3 motion)
        {
            var at = transform.position + motion;
            var landed = at.y <= 0;
            if (landed) at.y = 0;
            transform.position = at;
            return landed ? CollisionFlags.CollidedBelow : CollisionFlags.None;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        /// <summary>Adds the force over one 0.02 s physics step to the velocity (mass 1); the frame moves the object.</summary>
        public void AddForce(Vector3 force) => velocity += force * 0.02f;
    }

    public class Light : Behaviour { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class Animation : Behaviour
    {
        internal string playing;
        public void Play(string animation) => playing = animation;
        public bool IsPlaying(string name) => playing == name;
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color = Color.white;
    }

    public class ParticleEmitter : Component
    {
        public bool emit = true;
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        readonly int width;
        readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            pixels = new Color[width * height];
        }

        public void SetPixel(int x, int y, Color color) => pixels[y * width + x] = color;
        public Color GetPixel(int x, int y) => pixels[y * width + x];

        /// <summary>The pixels are kept as set; there is no graphics device to upload them to.</summary>
        public void Apply() { }
    }
}
