// Stand-in for the Unity engine, not the engine itself: a small player loop that runs the game's
// MonoBehaviours the way Unity does (Awake, Start, Update, triggers, Invoke, coroutines, scene loads),
// so that the scripts build and run outside Unity. Engine is the stand-in's own host API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host registers a builder for each scene's build index and runs frames of a fixed step.
    /// </summary>
    public static class Engine
    {
        public const float Step = 0.02f;
        public static readonly List<Drawing> Drawn = new List<Drawing>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static int pending = -1;
        internal static bool building;
        internal static double time;
        static int frame;
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static readonly List<KeyValuePair<GameObject, Collider>> contacts = new List<KeyValuePair<GameObject, Collider>>();

        class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double until;
            public int frame;
        }

        public static IEnumerable<GameObject> Objects => objects;

        public static void AddScene(int index, Action build) => scenes[index] = build;

        /// <summary>Loads a scene at once: the current scene's objects go and the builder runs.</summary>
        public static void Load(int index)
        {
            pending = -1;
            if (!scenes.TryGetValue(index, out var build))
            {
                Debug.LogError("Scene " + index + " couldn't be loaded: it is not in the build settings");
                return;
            }
            objects.Clear();
            routines.Clear();
            invokes.Clear();
            contacts.Clear();
            loads.Clear();
            Drawn.Clear();
            Application.loadedLevel = index;
            building = true;
            try { build(); } finally { building = false; }
            foreach (var o in objects.ToArray()) Wake(o);
            Debug.Log("Loaded scene " + index);
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / Step); n > 0; n--) Frame();
        }

        public static void Frame()
        {
            frame++;
            // Every frame advances by the fixed Step scaled by timeScale, so deltaTime is 0.02 at
            // scale 1 and 0 at scale 0, where Unity measures real frame time instead.
            Time.deltaTime = Step * Time.timeScale;
            time += Time.deltaTime;
            Drawn.Clear();
            foreach (var c in contacts.ToArray()) Send(c.Key, "OnTriggerStay", c.Value);
            var live = Behaviours().ToList();
            foreach (var b in live)
                if (b.enabled && !b.started && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start"); }
            foreach (var b in live)
                if (b.enabled && b.started && b.gameObject.activeInHierarchy) Call(b, "Update");
            foreach (var i in invokes.ToArray())
                if (time >= i.due - 1e-6 && invokes.Remove(i)) Call(i.owner, i.method);
            // Coroutines resume whether or not their owner is still active, whereas Unity stops an
            // object's coroutines when the object is deactivated.
            foreach (var r in routines.ToArray())
                if (frame >= r.frame && time >= r.until - 1e-6) Resume(r);
            // OnDrawGizmos runs every frame on each enabled script of an active object, whereas
            // Unity calls it only in the editor when gizmos are drawn.
            foreach (var b in Behaviours().Where(b => b.enabled).ToList()) Call(b, "OnDrawGizmos");
            foreach (var op in loads.ToArray()) op.Advance();
            if (pending >= 0) Load(pending);
        }

        /// <summary>A collider tagged <paramref name="tag"/> enters the trigger of <paramref name="target"/>.</summary>
        public static void Enter(GameObject target, string tag)
        {
            var other = new GameObject(tag) { tag = tag }.AddComponent<Collider>();
            contacts.Add(new KeyValuePair<GameObject, Collider>(target, other));
            Send(target, "OnTriggerEnter", other);
        }

        public static void Exit(GameObject target, string tag)
        {
            var c = contacts.FirstOrDefault(k => k.Key == target && k.Value.tag == tag);
            if (c.Value == null) return;
            contacts.Remove(c);
            Send(target, "OnTriggerExit", c.Value);
        }

        internal static void Schedule(MonoBehaviour owner, string method, float delay) =>
            invokes.Add(new Invocation { owner = owner, method = method, due = time + delay });

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Resume(r);
        }

        static void Resume(Routine r)
        {
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception e) { Report(e, r.owner, "coroutine"); more = false; }
            if (!more) { routines.Remove(r); return; }
            var wait = r.body.Current as WaitForSeconds;
            // Only WaitForSeconds delays by time here; yielding null or any other value waits one
            // frame, whereas Unity gives its other yield instructions their own waits.
            r.until = wait != null ? time + wait.seconds : double.MinValue;
            r.frame = frame + 1;
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>());

        /// <summary>Awake on each script of an object, and of its children, that is active and has not woken.</summary>
        internal static void Wake(GameObject o)
        {
            if (building || !o.activeInHierarchy) return;
            foreach (var b in o.GetComponents<MonoBehaviour>()) Wake(b);
            for (int i = 0; i < o.transform.childCount; i++) Wake(o.transform.GetChild(i).gameObject);
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (building || b.awoken || !b.gameObject.activeInHierarchy) return;
            b.awoken = true;
            Call(b, "Awake");
        }

        static void Send(GameObject target, string message, Collider other)
        {
            if (!target.activeInHierarchy) return;
            foreach (var b in target.GetComponents<MonoBehaviour>()) Call(b, message, other);
        }

        /// <summary>Calls a script's method by name, as Unity's messages do; a missing one is passed over.</summary>
        internal static object Call(MonoBehaviour b, string name, params object[] args)
        {
            var key = b.GetType().FullName + "." + name + "/" + args.Length;
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m == null ? null : Send(b, m, args);
        }

        /// <summary>Invokes a method; an exception is logged and play goes on, as in Unity.</summary>
        public static object Send(object target, MethodInfo method, object[] args)
        {
            try { return method.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException, target, method.Name); return null; }
        }

        static void Report(Exception e, object target, string where) =>
            Debug.LogError(e.GetType().Name + ": " + e.Message + " (" + target.GetType().Name + "." + where + ")");
    }

    /// <summary>What Gizmos and Debug.DrawRay drew in the last frame.</summary>
    public struct Drawing
    {
        public string kind;
        public Vector3 from, to;
        public Color color;
        public float radius;

        public override string ToString() =>
            kind + " " + from + (kind == "Sphere" ? " r=" + radius : " to " + to) + " " + color;
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        readonly List<Component> components = new List<Component>();

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;

        public bool activeInHierarchy =>
            activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Changing activity sends no OnEnable or OnDisable here, and neither does setting
            // enabled, unlike Unity.
            activeSelf = value;
            if (value) Engine.Wake(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b) Engine.Wake(b);
            return c;
        }

        /// <summary>
        /// This matches the name only, not a path with slashes as Unity accepts.
        /// </summary>
        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time);

        /// <summary>
        /// This returns nothing, whereas Unity returns a Coroutine handle.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Call(this, methodName));

        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>Rotations are not modelled: every object keeps Quaternion.identity.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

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

        public Vector3 position
        {
            // Parent rotation and scale are ignored here: the world position is the sum of local
            // positions up the chain, whereas Unity also applies them.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public Vector3 TransformDirection(Vector3 direction) => direction;

        /// <summary>A direct child by name, active or not.</summary>
        public Transform Find(string n) => children.FirstOrDefault(c => c.gameObject.name == n);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>Progress climbs to 0.9 over a few frames; once activation is allowed the scene switches.</summary>
    public class AsyncOperation
    {
        readonly int scene;
        public float progress { get; private set; }
        public bool isDone { get; private set; }
        public bool allowSceneActivation { get; set; } = true;

        internal AsyncOperation(int scene) => this.scene = scene;

        internal void Advance()
        {
            if (progress < 0.9f) progress = Math.Min(0.9f, progress + 0.25f);
            else if (allowSceneActivation)
            {
                isDone = true;
                progress = 1f;
                Engine.pending = scene;
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for the run, whereas Unity saves them to disk.
        /// </summary>
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) => prefs.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key, float defaultValue = 0f) => prefs.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Debug
    {
        static string last;

        public static void Log(object message) => Write(message == null ? "Null" : message.ToString());

        public static void LogError(object message) => Write("Error: " + message);

        public static void DrawRay(Vector3 start, Vector3 dir, Color color) =>
            Engine.Drawn.Add(new Drawing { kind = "Ray", from = start, to = start + dir, color = color });

        /// <summary>A line equal to the one before it is not written again, as the console collapses it.</summary>
        static void Write(string line)
        {
            if (line == last) return;
            last = line;
            Console.WriteLine(line);
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawSphere(Vector3 center, float radius) =>
            Engine.Drawn.Add(new Drawing { kind = "Sphere", from = center, to = center, color = color, radius = radius });

        public static void DrawLine(Vector3 from, Vector3 to) =>
            Engine.Drawn.Add(new Drawing { kind = "Line", from = from, to = to, color = color });
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        /// <summary>
        /// Both only log here, so no browser opens and play does not end.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("Application.OpenURL " + url);
        public static void Quit() => Debug.Log("Application.Quit");
    }

    public static class QualitySettings
    {
        static int level;

        public static int GetQualityLevel() => level;

        public static void SetQualityLevel(int index)
        {
            level = index;
            Debug.Log("QualitySettings.SetQualityLevel " + index);
        }
    }

    public static class AudioListener
    {
        static float listenerVolume = 1f;

        public static float volume
        {
            get => listenerVolume;
            set { listenerVolume = value; Debug.Log("AudioListener.volume " + value); }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.pending = sceneBuildIndex;

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            var op = new AsyncOperation(sceneBuildIndex);
            Engine.loads.Add(op);
            return op;
        }
    }
}
