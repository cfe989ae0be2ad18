// Stand-in for the Unity engine: objects, game objects, components and transforms.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's object model: a game object keeps its components in a list whose first
    /// entry is its Transform, and a destroyed object compares equal to null and throws on checked
    /// access. Creating, cloning, activating and destroying objects hand off to Engine, which
    /// registers, awakes and schedules them.
    /// </summary>
    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public class Object
    {
        internal bool destroyed;
        public string name;

        internal void Check()
        {
            if (destroyed)
                throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
        }

        public static implicit operator bool(Object o) { return o != null; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object && this == (Object)o; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (obj != null)
                Engine.ScheduleDestroy(obj, Time.time + t);
        }
        public static void DestroyImmediate(Object obj)
        {
            if (obj != null)
                Engine.DestroyNow(obj);
        }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component).gameObject;
            go.transform.root.gameObject.keep = true;
        }
        public static Object Instantiate(Object original) { return Instantiate(original, ((GameObject)original).transform.position, Quaternion.identity); }
        /// <summary>
        /// The rotation argument is ignored in this stub, and the original is cast to GameObject.
        /// Unity applies the rotation and can also clone a component or another Object.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = Engine.Clone((GameObject)original, null);
            clone.transform.position = position;
            Engine.AwakeTree(clone);
            return clone;
        }
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Component> found = Engine.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToList();
            Array array = Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++)
                array.SetValue(found[i], i);
            return (Object[])array;
        }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool keep;
        internal bool prefab;
        string tagName = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            Engine.Register(this);
            AddComponent(typeof(Transform));
        }

        /// <summary>
        /// Any string is accepted as a tag in this stub, unlike Unity, which throws when a tag is
        /// set that is not defined.
        /// </summary>
        public string tag { get { Check(); return tagName; } set { Check(); tagName = value; } }
        public GameObject gameObject { get { Check(); return this; } }
        public Transform transform { get { Check(); return (Transform)components[0]; } }
        public bool activeSelf { get { Check(); return active; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && !prefab && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

        public void SetActive(bool value)
        {
            Check();
            active = value;
            if (activeInHierarchy)
                Engine.AwakeTree(this);
        }

        public Component GetComponent(Type type)
        {
            Check();
            return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        }
        public Component GetComponent(string type)
        {
            Check();
            return components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type);
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public T[] GetComponents<T>()
        {
            Check();
            return components.Where(c => !c.destroyed).OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(string className)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
            if (type == null)
            {
                Engine.Emit("error", "AddComponent asking for invalid class name '" + className + "'");
                return null;
            }
            return AddComponent(type);
        }
        public Component AddComponent(Type type)
        {
            Check();
            Component c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            c.name = name;
            Engine.InitSerialized(c);
            components.Add(c);
            foreach (RequireComponent need in type.GetCustomAttributes<RequireComponent>(true))
                if (GetComponent(need.type) == null)
                    AddComponent(need.type);
            if (activeInHierarchy && !Engine.building)
                Engine.Awake(c);
            return c;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.Live().FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject { get { Check(); return owner; } }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public Component GetComponent(string type) { return gameObject.GetComponent(type); }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled { get { Check(); return isEnabled; } set { Check(); isEnabled = value; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
    }

    public class Transform : Component
    {
        Vector3 local;
        Vector3 scale = new Vector3(1, 1, 1);
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get { Check(); return local; } set { Check(); local = value; } }
        public Vector3 localScale { get { Check(); return scale; } set { Check(); scale = value; } }
        public Vector3 position
        {
            // World position is the parent's position plus the local offset in this stub. Unity
            // also applies the parent's rotation and scale. For example, with the parent at (1, 0,
            // 0) scaled by 2 and a local offset of (1, 0, 0), this stub gives (2, 0, 0) where
            // Unity gives (3, 0, 0).
            get { Check(); return parentTransform == null ? local : parentTransform.position + local; }
            set { Check(); local = parentTransform == null ? value : value - parentTransform.position; }
        }
        public Transform parent
        {
            get { Check(); return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
                position = world;
            }
        }
        public Transform root { get { return parent == null ? this : parent.root; } }

        public void Translate(Vector3 translation) { position = position + translation; }

        public Transform Find(string name)
        {
            Check();
            // Only a direct child's exact name matches in this stub, unlike Unity, which also
            // follows slash-separated paths through the hierarchy.
            return children.FirstOrDefault(c => !c.destroyed && c.owner.name == name);
        }
    }

    public class Renderer : Component
    {
        bool drawn = true;
        /// <summary>Whether the object is drawn; a change is printed, as a sign that shows or hides is seen.</summary>
        public bool enabled
        {
            get { return drawn; }
            set
            {
                if (value != drawn)
                    Engine.Emit(value ? "shown" : "hidden", name);
                drawn = value;
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }
}
