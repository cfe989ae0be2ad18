// Stand-in for the Unity engine: the player loop, Time, Screen, Application and Input, and the host
// side (Engine) through which the example builds scenes, feeds touches and reads what is shown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Screen
    {
        /// <summary>
        /// Engine.Reset fixes these at 800 by 480, whereas Unity reports the real screen or window
        /// size.
        /// </summary>
        public static int width { get; internal set; }
        public static int height { get; internal set; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
        public static void Quit() { Engine.quit = true; Engine.Emit("quit", ""); }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public int tapCount;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static List<Touch> touches = new List<Touch>();
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>The player's side: scenes, frames, touches, clicks and the printed events.</summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;
        /// <summary>Receives every printed line.</summary>
        public static Action<string> Output = Console.WriteLine;
        /// <summary>Prints Debug.Log lines too.</summary>
        public static bool ShowLog;
        /// <summary>Where Resources.LoadAll looks.</summary>
        public static string ResourcesPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");
        /// <summary>Unscaled seconds since the run started.</summary>
        public static float Clock { get; private set; }
        /// <summary>The texts drawn by GUI calls and UI Texts in the last frame.</summary>
        public static List<string> Shown = new List<string>();

        internal static string pendingLevel;
        internal static bool quit;
        internal static bool building;
        static List<GameObject> objects = new List<GameObject>();
        static Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
        static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static List<Routine> routines = new List<Routine>();
        static List<Contact> contacts = new List<Contact>();
        static List<KeyValuePair<float, string>> clicks = new List<KeyValuePair<float, string>>();
        static HashSet<string> overlapping = new HashSet<string>();
        static Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
        internal static List<string> drawn = new List<string>();
        static Dictionary<FieldInfo, object> launchValues = new Dictionary<FieldInfo, object>();

        class Routine { public MonoBehaviour owner; public IEnumerator body; public float until; }
        class Contact { public float start, end; public Vector2 at, to; public int finger = -1; public bool done; }

        /// <summary>Starts a new run: no objects, no scenes, time at zero, the game's statics as at launch.</summary>
        public static void Reset(params Assembly[] game)
        {
            objects.Clear(); scenes.Clear(); destroys.Clear(); routines.Clear(); contacts.Clear(); clicks.Clear();
            overlapping.Clear(); drawn.Clear(); Shown = new List<string>(); Input.touches.Clear();
            pendingLevel = null; quit = false; building = false; Clock = 0;
            Time.time = 0; Time.deltaTime = 0; Time.timeSinceLevelLoad = 0; Time.timeScale = 1;
            Screen.width = 800; Screen.height = 480;
            Application.loadedLevelName = "";
            // Each Reset seeds Random with 0 unless Seed is called afterwards, so runs repeat.
            // Unity seeds its generator differently on each launch.
            Random.generator = new System.Random(0);
            GUI.skin = null; GUI.depth = 0;
            AdBuddizBinding.publisherKey = null;
            foreach (Assembly assembly in game)
                foreach (Type type in assembly.GetTypes().Where(t => !t.IsDefined(typeof(CompilerGeneratedAttribute)) && !t.IsGenericTypeDefinition))
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.IsLiteral || field.IsInitOnly)
                            continue;
                        if (!launchValues.ContainsKey(field))
                            launchValues[field] = field.GetValue(null);
                        field.SetValue(null, launchValues[field]);
                    }
        }

        public static void AddScene(string name, Action build) { scenes[name] = build; }
        public static void Seed(int seed) { Random.generator = new System.Random(seed); }

        /// <summary>A touch at a point (pixels from the bottom left), from start until end seconds; a tap when end is below start.</summary>
        public static void Touch(float start, float end, Vector2 at) { Touch(start, end, at, at); }
        /// <summary>A touch that slides from one point to another while it is held.</summary>
        public static void Touch(float start, float end, Vector2 at, Vector2 to) { contacts.Add(new Contact { start = start, end = end, at = at, to = to }); }
        /// <summary>Presses at a time the UI button wired to "Class.method".</summary>
        public static void Click(float time, string target) { clicks.Add(new KeyValuePair<float, string>(time, target)); }

        /// <summary>An object that is not in the scene, to be instantiated.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name);
            go.prefab = true;
            objects.Remove(go);
            return go;
        }

        public static IEnumerable<GameObject> Objects { get { return Live().Where(g => g.activeInHierarchy); } }
        public static GameObject Find(string name) { return Live().FirstOrDefault(g => g.name == name); }

        /// <summary>Loads the first scene, without the level-loaded message.</summary>
        public static void Start(string level)
        {
            pendingLevel = level;
            Load(false);
        }

        /// <summary>Runs frames for the given unscaled seconds, or until the game quits.</summary>
        public static void Run(float seconds)
        {
            float end = Clock + seconds - FrameTime / 2;
            while (Clock < end && !quit)
                Frame();
        }

        static void Frame()
        {
            if (pendingLevel != null)
                Load(true);
            Clock += FrameTime;
            // Every frame advances exactly FrameTime of unscaled time, so deltaTime is always 1/60
            // times timeScale. In Unity, deltaTime varies from frame to frame.
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;
            ReadTouches();
            foreach (var click in clicks.Where(c => c.Key <= Clock + 1e-4f).ToList())
            {
                clicks.Remove(click);
                Press(click.Value);
            }
            foreach (MonoBehaviour b in Behaviours().Where(b => !b.started).ToList())
            {
                b.started = true;
                Send(b, "Start");
            }
            Physics();
            foreach (MonoBehaviour b in Behaviours().Where(b => b.started).ToList())
                if (Alive(b))
                    Send(b, "Update");
            foreach (Routine r in routines.ToList())
                if (r.until <= Time.time && Alive(r.owner))
                    Step(r);
            foreach (Animator a in Live().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Animator>()).ToList())
                if (a.enabled)
                    a.Advance();
            foreach (MonoBehaviour b in Behaviours().Where(b => b.GetComponent<Camera>() != null).ToList())
                if (Alive(b))
                    Send(b, "OnPostRender");
            drawn.Clear();
            GUIPass(EventType.Layout);
            GUIPass(EventType.Repaint);
            if (Input.touches.Any(t => t.phase == TouchPhase.Ended))
                GUIPass(EventType.MouseUp);
            foreach (UI.Text label in Live().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<UI.Text>()).ToList())
                if (label.enabled && label.text != "")
                    drawn.Add(Plain(label.text));
            foreach (string text in drawn.Distinct())
                if (!Shown.Contains(text))
                    Emit("text", text);
            Shown = drawn.Distinct().ToList();
            foreach (var d in destroys.Where(d => d.Value <= Time.time + 1e-4f).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.Key);
            }
        }

        static void GUIPass(EventType type)
        {
            Event.current = new Event { type = type };
            foreach (MonoBehaviour b in Behaviours().Where(b => b.started).ToList())
                if (Alive(b))
                    Send(b, "OnGUI");
        }

        static bool Alive(MonoBehaviour b) { return !b.destroyed && b.enabled && b.owner.activeInHierarchy; }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed && b.enabled);
        }

        internal static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed); }

        static void ReadTouches()
        {
            Input.touches.Clear();
            foreach (Contact c in contacts.Where(c => !c.done && c.start <= Clock + 1e-4f))
            {
                float along = c.end > c.start ? Mathf.Clamp((Clock - c.start) / (c.end - c.start), 0, 1) : 0;
                // tapCount is always 1 here, where Unity counts quick successive taps. A sliding
                // touch reports Moved on every held frame, even after it has reached its end
                // point.
                Touch touch = new Touch { position = c.at + (c.to - c.at) * along, tapCount = 1, phase = c.at == c.to ? TouchPhase.Stationary : TouchPhase.Moved };
                if (c.finger < 0)
                {
                    int finger = 0;
                    while (contacts.Any(o => o.finger == finger && !o.done))
                        finger++;
                    c.finger = finger;
                    touch.phase = TouchPhase.Began;
                }
                else if (c.end < c.start || c.end <= Clock + 1e-4f)
                {
                    touch.phase = TouchPhase.Ended;
                    c.done = true;
                }
                touch.fingerId = c.finger;
                Input.touches.Add(touch);
            }
        }

        static void Press(string target)
        {
            string[] parts = target.Split('.');
            UI.Button button = Live().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<UI.Button>())
                .FirstOrDefault(b => b.enabled && b.target != null && b.target.GetType().Name == parts[0] && b.method == parts[1]);
            if (button != null)
                Send(button.target, button.method);
        }

        static void Load(bool notify)
        {
            string level = pendingLevel;
            pendingLevel = null;
            string scene = scenes.Keys.FirstOrDefault(k => string.Equals(k, level, StringComparison.OrdinalIgnoreCase));
            if (scene == null)
            {
                Emit("error", "Level '" + level + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            List<GameObject> survivors = Live().Where(g => g.keep).ToList();
            foreach (GameObject g in Live().Where(g => !g.keep && g.transform.parent == null).ToList())
                DestroyNow(g);
            destroys.RemoveAll(d => d.Key.destroyed);
            routines.RemoveAll(r => r.owner.destroyed);
            overlapping.Clear();
            Application.loadedLevelName = scene;
            Time.timeSinceLevelLoad = 0;
            Emit("load", scene);
            building = true;
            try { scenes[scene](); }
            finally { building = false; }
            foreach (GameObject g in Live().Where(g => !g.keep).ToList())
                AwakeTree(g);
            if (notify)
                foreach (MonoBehaviour b in survivors.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
                    Send(b, "OnLevelWasLoaded", 0);
        }

        internal static void Register(GameObject go) { objects.Add(go); }

        internal static void Awake(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null || b.awoken)
                return;
            b.awoken = true;
            Send(b, "Awake");
        }

        internal static void AwakeTree(GameObject go)
        {
            if (!go.activeInHierarchy)
                return;
            foreach (Component c in go.components.ToList())
                Awake(c);
            foreach (Transform child in go.transform.children.ToList())
                AwakeTree(child.owner);
        }

        /// <summary>Calls a message on a script, with or without its parameter, as the engine does.</summary>
        internal static void Send(MonoBehaviour b, string message, object argument = null)
        {
            string key = b.GetType().FullName + "." + message;
            MethodInfo method;
            if (!messages.TryGetValue(key, out method))
            {
                for (Type t = b.GetType(); t != null && method == null; t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
                messages[key] = method;
            }
            if (method == null)
                return;
            try
            {
                object result = method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { argument });
                IEnumerator body = result as IEnumerator;
                if (body != null)
                    Step(new Routine { owner = b, body = body });
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException, b.GetType().Name + "." + message);
            }
        }

        static void Step(Routine r)
        {
            routines.Remove(r);
            try
            {
                if (!r.body.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                Report(e, r.owner.GetType().Name + " coroutine");
                return;
            }
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.until = Time.time + (wait != null ? wait.seconds - 1e-4f : 0);
            routines.Add(r);
        }

        static void Report(Exception e, string where)
        {
            Emit("exception", e.GetType().Name + ": " + e.Message + " (" + where + ")");
        }

        internal static void Emit(string kind, string text)
        {
            if (kind == "log" && !ShowLog)
                return;
            Output(Clock.ToString("F2").PadLeft(7) + " " + kind + " " + Plain(text));
        }

        /// <summary>A text as a player reads it: rich text tags dropped, lines joined.</summary>
        internal static string Plain(string text)
        {
            return Regex.Replace(text, "</?(color|size|b|i)(=[^>]*)?>", "").Replace("\n", " / ");
        }

        internal static void ScheduleDestroy(Object obj, float when) { destroys.Add(new KeyValuePair<Object, float>(obj, when)); }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
                return;
            Component component = obj as Component;
            GameObject go = component is Transform ? component.owner : obj as GameObject;
            if (go == null)
            {
                obj.destroyed = true;
                if (component != null)
                    component.owner.components.Remove(component);
                return;
            }
            foreach (Transform child in go.transform.children.ToList())
                DestroyNow(child.owner);
            if (go.transform.parent != null)
                go.transform.parent.children.Remove(go.transform);
            foreach (Component c in go.components)
                c.destroyed = true;
            go.destroyed = true;
            objects.Remove(go);
        }

        /// <summary>Copies an object with its components' field values and its children.</summary>
        internal static GameObject Clone(GameObject original, Transform parent)
        {
            GameObject clone = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
            clone.tag = original.tag;
            clone.active = original.active;
            clone.transform.parent = parent;
            clone.transform.localPosition = original.transform.localPosition;
            clone.transform.localScale = original.transform.localScale;
            var map = new Dictionary<object, object> { { original, clone } };
            foreach (Component c in original.components.Skip(1))
            {
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.owner = clone;
                copy.name = clone.name;
                clone.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in original.transform.children)
                Clone(child.owner, clone.transform);
            foreach (Component c in original.components.Skip(1))
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (t.Assembly == typeof(Engine).Assembly ? t != typeof(MonoBehaviour) : (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsNotSerialized)
                        {
                            object value = f.GetValue(c);
                            object mapped;
                            if (value != null && map.TryGetValue(value, out mapped))
                                value = mapped;
                            // Arrays, lists and plain class instances are shared with the
                            // original, where Unity's Instantiate gives the copy its own.
                            // References to the original's children or to their components are not
                            // remapped to the clone's, unlike Instantiate.
                            f.SetValue(map[c], value);
                        }
            return clone;
        }

        /// <summary>Gives a new script's serialized arrays, strings and plain classes a value, as the engine's serializer does.</summary>
        internal static void InitSerialized(Component c)
        {
            if (!(c is MonoBehaviour))
                return;
            for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((!f.IsPublic && !f.IsDefined(typeof(SerializeField))) || f.IsNotSerialized || f.GetValue(c) != null)
                        continue;
                    if (f.FieldType == typeof(string))
                        f.SetValue(c, "");
                    else if (f.FieldType.IsArray)
                        f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                    else if (f.FieldType.IsClass && f.FieldType.IsSerializable && !typeof(Object).IsAssignableFrom(f.FieldType) && f.FieldType.GetConstructor(Type.EmptyTypes) != null)
                        f.SetValue(c, Activator.CreateInstance(f.FieldType));
                }
        }

        /// <summary>Moves bodies by their velocity and sends OnTriggerEnter2D when two colliders, one a trigger, begin to overlap.</summary>
        static void Physics()
        {
            foreach (Rigidbody2D body in Live().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Rigidbody2D>()).ToList())
                body.transform.position = body.transform.position + (Vector3)(body.velocity * Time.deltaTime);
            List<Collider2D> colliders = Live().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled).ToList();
            HashSet<string> now = new HashSet<string>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    // A trigger pair fires here without any Rigidbody2D, whereas Unity needs one
                    // on at least one of the two objects. Only OnTriggerEnter2D is sent: there are
                    // no stay, exit or collision messages.
                    if (a.owner == b.owner || !(a.isTrigger || b.isTrigger) || !a.Overlaps(b))
                        continue;
                    string key = RuntimeHelpers.GetHashCode(a) + ":" + RuntimeHelpers.GetHashCode(b);
                    now.Add(key);
                    if (overlapping.Contains(key))
                        continue;
                    foreach (MonoBehaviour m in a.owner.components.OfType<MonoBehaviour>().ToList())
                        if (!a.destroyed && !b.destroyed)
                            Send(m, "OnTriggerEnter2D", b);
                    foreach (MonoBehaviour m in b.owner.components.OfType<MonoBehaviour>().ToList())
                        if (!a.destroyed && !b.destroyed)
                            Send(m, "OnTriggerEnter2D", a);
                }
            overlapping = now;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}
