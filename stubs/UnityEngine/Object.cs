// Stand-in for the Unity engine (the host, not served by any registry): objects, components and the frame loop,
// only what the project calls. Not Unity's code.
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

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }

        /// <summary>
        /// Destruction happens at once here: the object reads as null straight away, and a
        /// GameObject leaves the scene list along with its children. Unity defers Destroy to the
        /// end of the current frame.
        /// </summary>
        public static void Destroy(Object o)
        {
            GameObject g = o as GameObject;
            if (g != null)
            {
                foreach (Transform c in g.transform.children.ToArray()) Destroy(c.gameObject);
                foreach (Component c in g.components) c.destroyed = true;
                Engine.objects.Remove(g);
            }
            if (o != null) o.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object o)
        {
            GameObject g = o is Component ? ((Component)o).gameObject : (GameObject)o;
            g.kept = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject g in Engine.objects.ToArray())
                if (g.activeInHierarchy)
                    foreach (Component c in g.components)
                        if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
    }

    public class GameObject : Object
    {
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        /// <summary>
        /// Only Awake is sent here; Unity also sends OnEnable and OnDisable to enabled scripts when
        /// the active state changes.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (activeInHierarchy) Engine.Awaken(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            c.name = name;
            c.destroyed = destroyed;
            components.Add(c);
            if (activeInHierarchy) Engine.Awaken(this);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components) if (c is T) return c as T;
            return null;
        }

        /// <summary>
        /// A method name that no component has is silently ignored here; Unity's SendMessage, with
        /// its default options, logs an error when nothing receives it.
        /// </summary>
        public void SendMessage(string method)
        {
            foreach (Component c in components.ToArray())
            {
                MethodInfo m = c.GetType().GetMethod(method, Engine.Any, null, Type.EmptyTypes, null);
                if (m != null) m.Invoke(c, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool awoken, started;
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine { }

    public class MonoBehaviour : Behaviour
    {
        internal List<IEnumerator> routines = new List<IEnumerator>();
        internal Dictionary<IEnumerator, float> waits = new Dictionary<IEnumerator, float>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (Engine.Step(this, routine)) routines.Add(routine);
            return new Coroutine();
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 forward = new Vector3(0, 0, 1);

        /// <summary>
        /// This offsets by the parent's position alone; Unity's Transform also applies the parents'
        /// rotation and scale.
        /// </summary>
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        /// <summary>
        /// A null parent throws here on p.children; Unity accepts null and makes the object a root.
        /// </summary>
        public void SetParent(Transform p)
        {
            if (parent != null) parent.children.Remove(this);
            parent = p;
            p.children.Add(this);
        }

        public Transform FindChild(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.gameObject.name == part);
                if (t == null) return null;
            }
            return t;
        }

        /// <summary>
        /// Only the forward field changes here; Unity's LookAt rotates the transform, and forward
        /// follows from that rotation.
        /// </summary>
        public void LookAt(Vector3 target) { forward = (target - position).normalized; }
    }

    /// <summary>The host's side of the stand-in: scene registry and the frame loop that a start program drives.</summary>
    public static class Engine
    {
        internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static List<GameObject> objects = new List<GameObject>();
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string pendingLevel;
        static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal static void Call(Component c, string method)
        {
            string key = c.GetType().FullName + "." + method;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
                methods[key] = m = c.GetType().GetMethod(method, Any, null, Type.EmptyTypes, null);
            if (m == null) return;
            object r = m.Invoke(c, null);
            if (r is IEnumerator) ((MonoBehaviour)c).StartCoroutine((IEnumerator)r);
        }

        internal static void Awaken(GameObject g)
        {
            foreach (Component c in g.components.ToArray())
                if (!c.awoken && !c.destroyed) { c.awoken = true; Call(c, "Awake"); }
            foreach (Transform t in g.transform.children.ToArray())
                if (t.gameObject.activeSelf) Awaken(t.gameObject);
        }

        /// <summary>Runs a coroutine up to its next yield; false when it has ended.</summary>
        internal static bool Step(MonoBehaviour b, IEnumerator r)
        {
            float until;
            if (b.waits.TryGetValue(r, out until) && Time.time < until) return true;
            b.waits.Remove(r);
            if (!r.MoveNext()) return false;
            // Only WaitForSeconds is waited on. Any other yielded value, including a Coroutine or
            // an IEnumerator, resumes next frame, whereas Unity waits for such a nested routine to
            // finish.
            WaitForSeconds w = r.Current as WaitForSeconds;
            if (w != null) b.waits[r] = Time.time + w.seconds;
            return true;
        }

        /// <summary>Destroys every object and forgets the scenes' state: a fresh host.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToArray()) Object.Destroy(g);
            objects.Clear();
            pendingLevel = null;
            Time.timeScale = 1;
            Time.time = 0;
        }

        public static void LoadScene(string level)
        {
            foreach (GameObject g in objects.ToArray())
                if (!g.kept && g.transform.parent == null) Object.Destroy(g);
            Application.loadedLevelName = level;
            scenes[level]();
        }

        static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject g in objects.ToArray())
                if (g.activeInHierarchy)
                    foreach (Component c in g.components.ToArray())
                        if (c is MonoBehaviour && ((MonoBehaviour)c).enabled && !c.destroyed) list.Add((MonoBehaviour)c);
            return list;
        }

        /// <summary>One frame of dt seconds: Start, Update, coroutines, animation, OnGUI, then a pending level load.</summary>
        public static void Frame(float dt)
        {
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour b in Live())
                if (!b.started) { b.started = true; Call(b, "Start"); }
            foreach (MonoBehaviour b in Live())
                if (!b.destroyed) Call(b, "Update");
            foreach (MonoBehaviour b in Live())
                foreach (IEnumerator r in b.routines.ToArray())
                    if (!Step(b, r)) b.routines.Remove(r);
            foreach (GameObject g in objects.ToArray())
                foreach (Animation a in g.components.OfType<Animation>()) a.Advance(Time.deltaTime);
            GUI.BeginFrame();
            foreach (MonoBehaviour b in Live())
                if (!b.destroyed) { GUI.depth = 0; Call(b, "OnGUI"); }
            GUI.EndFrame();
            Input.EndFrame();
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                LoadScene(level);
            }
        }
    }
}
