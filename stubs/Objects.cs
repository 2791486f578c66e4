// Stands in for Unity's engine (UnityEngine): a plain version of the objects and components the scripts
// in src/ use, written from how they use them. Not Unity's code; scenes, art and sounds are not part of it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Puts a copy of a game object and its components into the scene at the given place.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Host.Copy((GameObject)original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>Takes a game object out of the scene at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            ((GameObject)obj).destroyed = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        /// <summary>A new object joins the live scene, as in Unity.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)Add(new Transform());
            Host.live.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Add(new T());
        }

        /// <summary>The string form names a class of the engine, as in AddComponent("AudioSource").</summary>
        public Component AddComponent(string className)
        {
            return Add((Component)System.Activator.CreateInstance(typeof(GameObject).Assembly.GetType("UnityEngine." + className, true)));
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(System.Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(System.Type type)
        {
            return gameObject.GetComponent(type);
        }

        internal Component CopyTo(GameObject target)
        {
            return target.Add((Component)MemberwiseClone());
        }
    }

    /// <summary>A child moves with its parent: its position is the parent's position plus localPosition.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>Setting a parent keeps the world position, as in Unity.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set { Vector3 world = position; parentTransform = value; position = world; }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>
    /// Base of every script. The empty virtual methods are the ones the converted scripts override; the
    /// host finds each script's own Start, Update, OnGUI and contact methods by name, as Unity does.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public virtual void Start() {}
        public virtual void Update() {}
        public virtual void OnGUI() {}
        public virtual void Main() {}

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    /// <summary>A box of the given size around the object's position; isTrigger makes its contacts triggers.</summary>
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Collision
    {
        internal Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; private set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        /// <summary>Plays nothing: there is no sound device here.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) {}
    }

    public class AudioClip : Object {}
    public class Texture : Object {}
    public class Sprite : Object {}
    public class GUISkin : Object {}
}
