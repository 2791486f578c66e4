// Stands in for the part of Unity that runs a scene, in its plainest form: a scene of live objects, a frame
// loop, held keys, one click, scene requests, box contacts and blank placeholders, so that tests and the
// example run the scripts in src/ the way Unity would call them. Not Unity's code.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Time.time moves by this much each frame.</summary>
        public const float step = 1f / 60;

        /// <summary>The scene the last Application.LoadLevel of the frame asked for, or null.</summary>
        public static string levelAsked;

        internal static readonly List<GameObject> live = new List<GameObject>();

        /// <summary>The objects live in the scene, for the host to look at.</summary>
        public static IReadOnlyList<GameObject> scene { get { return live; } }

        internal static HashSet<string> held = new HashSet<string>();
        internal static HashSet<string> heldBefore = new HashSet<string>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static object click;

        /// <summary>Empties the scene, as loading another scene would; static fields of the scripts stay.</summary>
        public static void Reset()
        {
            live.Clear();
            touching.Clear();
            held.Clear();
            heldBefore.Clear();
            click = null;
            levelAsked = null;
        }

        /// <summary>A live object with a SpriteRenderer and a Collider at the given place.</summary>
        public static GameObject Spawn(string tag, float x, float y)
        {
            GameObject obj = new GameObject(tag) { tag = tag };
            obj.transform.position = new Vector3(x, y, 0);
            obj.AddComponent<SpriteRenderer>();
            obj.AddComponent<Collider>();
            return obj;
        }

        /// <summary>Keeps an object out of the frame, as a prefab, until Instantiate copies it.</summary>
        public static GameObject Prefab(GameObject obj)
        {
            live.Remove(obj);
            return obj;
        }

        /// <summary>
        /// Fills the script's unassigned public fields with blank stand-ins for what a scene would hand in:
        /// hidden objects named after their field and kept out of the frame, hidden texts, and blank textures,
        /// sprites, skins and clips.
        /// </summary>
        public static void Placeholders(Component script)
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.GetValue(script) != null)
                    continue;
                System.Type type = field.FieldType;
                object blank = null;
                if (type == typeof(GameObject))
                {
                    GameObject obj = Prefab(Spawn("Untagged", 0, 0));
                    obj.name = field.Name;
                    obj.renderer.enabled = false;
                    blank = obj;
                }
                else if (type == typeof(GUIText))
                    blank = new GUIText { enabled = false };
                else if (type == typeof(Sprite[]))
                    blank = Enumerable.Range(0, 20).Select(i => new Sprite()).ToArray();
                else if (type == typeof(Texture) || type == typeof(Sprite) || type == typeof(GUISkin) || type == typeof(AudioClip))
                    blank = System.Activator.CreateInstance(type);
                field.SetValue(script, blank);
            }
        }

        /// <summary>Clicks, for the coming frame, the first button whose label starts with this text.</summary>
        public static void Click(string label)
        {
            click = label;
        }

        /// <summary>Clicks, for the coming frame, the first button that shows this texture.</summary>
        public static void Click(Texture image)
        {
            click = image;
        }

        internal static bool Clicked(object button)
        {
            bool hit = click is string label ? button is string text && text.StartsWith(label) : click != null && click == button;
            if (hit)
                click = null;
            return hit;
        }

        /// <summary>
        /// One frame with these keys held: Start of each new script, then Update, contacts and OnGUI of the
        /// objects live at the frame's start; objects destroyed in the frame leave at its end.
        /// </summary>
        public static void Frame(params string[] keys)
        {
            Time.frameCount++;
            Time.time = Time.frameCount * step;
            heldBefore = held;
            held = new HashSet<string>(keys);
            levelAsked = null;
            GameObject[] objects = live.ToArray();
            MonoBehaviour[] scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour script in scripts)
                if (!script.started)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            foreach (MonoBehaviour script in scripts)
                Call(script, "Update");
            Contacts(objects);
            foreach (MonoBehaviour script in scripts)
                if (!script.gameObject.destroyed)
                    Call(script, "OnGUI");
            click = null;
            live.RemoveAll(o => o.destroyed);
        }

        internal static GameObject Copy(GameObject original)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag };
            foreach (Component component in original.components.Where(c => !(c is Transform)))
                if (component.CopyTo(copy) is MonoBehaviour script)
                    script.started = false;
            return copy;
        }

        /// <summary>
        /// Box overlap in x and y of enabled colliders: an overlap that ends sends Exit, then one that
        /// begins sends Enter, to the scripts of both objects; triggers where either collider is one.
        /// </summary>
        static void Contacts(GameObject[] objects)
        {
            Collider[] colliders = objects.Where(o => !o.destroyed).Select(o => o.collider).Where(c => c != null && c.enabled).ToArray();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                    if (Overlap(colliders[i], colliders[j]))
                        now.Add((colliders[i], colliders[j]));
            foreach ((Collider a, Collider b) in touching.Except(now))
                Contact(a, b, "Exit");
            foreach ((Collider a, Collider b) in now.Except(touching))
                Contact(a, b, "Enter");
            touching = now;
        }

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 p = a.transform.position;
            Vector3 q = b.transform.position;
            return Mathf.Abs(p.x - q.x) < (a.size.x + b.size.x) / 2 && Mathf.Abs(p.y - q.y) < (a.size.y + b.size.y) / 2;
        }

        static void Contact(Collider a, Collider b, string phase)
        {
            if (a.gameObject.destroyed || b.gameObject.destroyed)
                return;
            bool trigger = a.isTrigger || b.isTrigger;
            Send(a.gameObject, b, phase, trigger);
            Send(b.gameObject, a, phase, trigger);
        }

        static void Send(GameObject to, Collider other, string phase, bool trigger)
        {
            foreach (MonoBehaviour script in to.components.OfType<MonoBehaviour>().ToArray())
                if (trigger)
                    Call(script, "OnTrigger" + phase, other);
                else
                    Call(script, "OnCollision" + phase, new Collision(other.gameObject));
        }

        /// <summary>Runs the script's own method of that name, found as Unity finds it, once.</summary>
        static void Call(MonoBehaviour script, string name, params object[] args)
        {
            System.Type[] types = args.Select(a => a.GetType()).ToArray();
            for (System.Type type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, types, null);
                if (method != null)
                {
                    method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
                    return;
                }
            }
        }
    }
}
