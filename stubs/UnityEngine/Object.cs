// Stand-in for the Unity engine (not the real UnityEngine): the object model that the scripts call.
// No renderer, physics engine or sound device stands behind it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object compares equal to null, as in the engine.
        static bool Gone(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Takes an object out of the world with its children, or a component off its object.</summary>
        public static void Destroy(Object obj)
        {
            // Destruction takes effect at once here, taking the object out of the world and out of
            // Find's reach. Unity delays it until after the current Update loop.
            if (obj is GameObject go) go.Remove();
            else if (obj is Component part) part.gameObject.components.Remove(part);
            obj.destroyed = true;
        }

        public static void DestroyObject(Object obj) => Destroy(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go is not null) go.kept = true;
        }

        /// <summary>Copies the original's object with copies of its components, at that position.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Unlike Unity, the rotation argument is ignored and children are not copied.
            var source = original as GameObject ?? ((Component)original).gameObject;
            var copy = new GameObject(source.name + "(Clone)");
            foreach (var part in source.components.Where(c => c is not Transform))
                copy.Attach((Component)part.MemberwiseClone());
            copy.transform.position = position;
            return original is Component ? copy.GetComponent(original.GetType()) : copy;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> world = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            world.Add(this);
            Attach(new Transform());
        }

        public Transform transform => (Transform)components[0];
        public Renderer renderer => GetComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();
        public Light light => GetComponent<Light>();
        public GUIText guiText => GetComponent<GUIText>();
        public GUITexture guiTexture => GetComponent<GUITexture>();
        public Collider collider => GetComponent<Collider>();
        public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();

        public static GameObject Find(string name) => world.FirstOrDefault(go => go.name == name);

        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent need in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(need.type) == null) AddComponent(need.type);
            return Attach((Component)Activator.CreateInstance(componentType));
        }

        internal Component Attach(Component part)
        {
            part.gameObject = this;
            components.Add(part);
            if (part is MonoBehaviour script)
            {
                // A script waits for the next Host.Frame for Awake as well as Start. Unity calls
                // Awake inside AddComponent on an active object.
                script.started = false;
                Host.fresh.Add(script);
            }
            return part;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        /// <summary>Calls the method of that name on each of the object's scripts.</summary>
        public void SendMessage(string methodName)
        {
            // A method no script has is skipped silently. Unity's default logs an error for a
            // message with no receiver.
            foreach (var script in components.OfType<MonoBehaviour>().ToList()) script.Call(methodName);
        }

        internal void Remove()
        {
            destroyed = true;
            world.Remove(this);
            transform.parent = null;
            foreach (var part in components) part.destroyed = true;
            foreach (var child in transform.children.ToList()) child.gameObject.Remove();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public AudioSource audio => gameObject.audio;
        public Light light => gameObject.light;
        public GUITexture guiTexture => gameObject.guiTexture;
        public ParticleEmitter particleEmitter => gameObject.particleEmitter;
        public Rigidbody rigidbody => gameObject.rigidbody;

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        /// <summary>Looks at this object, then its children.</summary>
        public Component GetComponentInChildren(Type type) =>
            GetComponent(type) ?? transform.children.Select(c => c.GetComponentInChildren(type)).FirstOrDefault(c => c is not null);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine at once up to its first yield; the frame resumes it.</summary>
        public void StartCoroutine(IEnumerator routine) => Host.Resume(this, routine);

        /// <summary>Calls the method after that many seconds of scaled time.</summary>
        public void Invoke(string methodName, float time) => StartCoroutine(Later(methodName, time));

        IEnumerator Later(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Call(methodName);
        }

        internal object Call(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes)?.Invoke(this, null);
    }

    public class Transform : Component
    {
        /// <summary>
        /// Children keep their own positions here. In Unity, moving a parent moves its children
        /// with it.
        /// </summary>
        public Vector3 position;
        public Vector3 eulerAngles;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);

        public Vector3 forward => TransformDirection(new Vector3(0, 0, 1));

        /// <summary>Turns a direction by the Euler angles: about z, then x, then y.</summary>
        public Vector3 TransformDirection(Vector3 direction)
        {
            Turn(ref direction.x, ref direction.y, eulerAngles.z);
            Turn(ref direction.y, ref direction.z, eulerAngles.x);
            Turn(ref direction.z, ref direction.x, eulerAngles.y);
            return direction;
        }

        static void Turn(ref float a, ref float b, float degrees)
        {
            double r = degrees * Math.PI / 180, cos = Math.Cos(r), sin = Math.Sin(r);
            (a, b) = ((float)(a * cos - b * sin), (float)(a * sin + b * cos));
        }

        public void DetachChildren()
        {
            foreach (var child in children.ToList()) child.parent = null;
        }
    }
}
