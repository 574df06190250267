// Stands in for the Unity engine, which can't run here: the members that the game's scripts call,
// and Engine, the frame loop that a host (the example, the tests) uses to load scenes and run frames.
// No physics, rendering, input or sound output.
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

        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        /// <summary>
        /// Copies only this object and its components, not its child objects, unlike Unity, whose
        /// Instantiate clones the whole hierarchy.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent = null) { return original.Copy(parent); }

        /// <summary>
        /// Destruction takes effect at once: the object leaves the scene, its components and
        /// routines end, and its children go too. Unity instead delays the destroy until after the
        /// current frame's updates.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (!o) return;
            o.destroyed = true;
            GameObject g = o as GameObject;
            if (g == null) return;
            Engine.objects.Remove(g);
            foreach (Component c in g.GetComponents<Component>()) c.destroyed = true;
            Engine.routines.RemoveAll(r => r.owner.destroyed);
            foreach (GameObject child in Engine.objects.ToArray())
                if (child.transform.parent == g.transform) Destroy(child);
        }

        /// <summary>
        /// Casts to GameObject, so passing a component throws, unlike Unity, which keeps that
        /// component's object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { ((GameObject)target).keep = true; }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<T>()).ToArray();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal bool active = true, keep;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        internal bool kept { get { return keep || (transform.parent != null && transform.parent.gameObject.kept); } }

        public void SetActive(bool value)
        {
            active = value;
            foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) Engine.Awake(b);
        }

        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour b) Engine.Awake(b);
            return c;
        }

        public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }
        public static GameObject FindWithTag(string tag) { return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy); }

        /// <summary>
        /// The options argument is ignored, so nothing is logged when no behaviour receives the
        /// message, unlike Unity with RequireReceiver.
        /// </summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) Engine.Call(b, methodName, value);
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name + "(Clone)") { tag = tag, active = active };
            copy.transform.position = transform.position;
            copy.transform.parent = parent;
            foreach (Component c in components.Skip(1)) copy.components.Add(c.Clone(copy));
            foreach (MonoBehaviour b in copy.GetComponents<MonoBehaviour>()) Engine.Awake(b);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        internal Component Clone(GameObject owner)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            if (c is MonoBehaviour b) b.awoken = b.started = false;
            return c;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) { Engine.StartRoutine(this, After(methodName, time)); }

        IEnumerator After(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Engine.Call(this, methodName, null);
        }

        public void StartCoroutine(string methodName) { Engine.StartRoutine(this, (IEnumerator)Engine.Call(this, methodName, null)); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class ScriptableObject : Object { }
    public class Collider : Component { }
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        /// <summary>
        /// Empty body, so no sound plays, unlike Unity.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// Fixed at 1/60 s times timeScale, unlike Unity, where it is the measured length of the
        /// last frame.
        /// </summary>
        public static float deltaTime { get { return (float)(Engine.step * timeScale); } }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class QualitySettings
    {
        static int level;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
        public static int GetQualityLevel() { return level; }
    }

    /// <summary>
    /// Holds only ints, in memory for this process only, unlike Unity, which also stores floats and
    /// strings and saves them to disk.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) { ints.TryGetValue(key, out int value); return value; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(int index)
        {
            SceneManagement.SceneManager.LoadScene(index >= 0 && index < Engine.Scenes.Count ? Engine.Scenes[index].name : "#" + index);
        }

        /// <summary>
        /// Only calls OnApplicationQuit on active behaviours and sets quitting for the host loop,
        /// whereas Unity closes the player.
        /// </summary>
        public static void Quit()
        {
            foreach (MonoBehaviour b in Engine.Behaviours())
                if (b.gameObject.activeInHierarchy) Engine.Call(b, "OnApplicationQuit", null);
            Engine.quitting = true;
        }
    }

    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public struct Ray { }
    public struct RaycastHit { }
    public class AndroidJavaClass { }
    public class AndroidJavaObject { }

    /// <summary>
    /// The host's side of the engine: the build settings, the scene objects and the frame loop.
    /// </summary>
    public static class Engine
    {
        public const double step = 1.0 / 60;
        /// <summary>Scene names in build order, each with the code that lays that scene out.</summary>
        public static readonly List<(string name, Action layout)> Scenes = new List<(string name, Action layout)>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static bool quitting;
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static double now;
        internal static int pending = -1;
        static bool loading;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double due;
        }

        /// <summary>Runs frames for the given span of seconds.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / step); i++) Frame();
        }

        public static void Frame()
        {
            if (pending >= 0) Load();
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && Live(b)) { b.started = true; Call(b, "Start", null); }
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Live(b)) Call(b, "Update", null);
            foreach (Routine r in routines.ToArray())
                if (r.due <= now && routines.Contains(r)) Resume(r);
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Live(b)) Call(b, "LateUpdate", null);
            now += step * Time.timeScale;
        }

        static void Load()
        {
            int index = pending;
            pending = -1;
            foreach (GameObject o in objects.ToArray())
                if (!o.kept) Object.Destroy(o);
            Debug.Log("[scene " + Scenes[index].name + " loaded]");
            loading = true;
            Scenes[index].layout();
            loading = false;
            Application.loadedLevel = index;
            foreach (MonoBehaviour b in Behaviours()) Awake(b);
        }

        internal static List<MonoBehaviour> Behaviours() { return objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList(); }

        static bool Live(MonoBehaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

        internal static void Awake(MonoBehaviour b)
        {
            if (b.awoken || loading || !objects.Contains(b.gameObject) || !b.gameObject.activeInHierarchy) return;
            b.awoken = true;
            Call(b, "Awake", null);
        }

        internal static object Call(MonoBehaviour b, string method, object arg)
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return null;
            try { return m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + b.GetType().Name + "." + method);
                return null;
            }
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps)
        {
            if (steps == null) return;
            Routine r = new Routine { owner = owner, steps = steps };
            routines.Add(r);
            Resume(r);
        }

        static void Resume(Routine r)
        {
            if (!r.steps.MoveNext()) { routines.Remove(r); return; }
            WaitForSeconds wait = r.steps.Current as WaitForSeconds;
            r.due = now + (wait == null ? 0 : wait.seconds);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            int index = Engine.Scenes.FindIndex(s => s.name == sceneName);
            if (index < 0) Debug.Log("Error: scene '" + sceneName + "' is not in the build settings");
            else Engine.pending = index;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill;
        public float fillAmount { get { return fill; } set { fill = value < 0 ? 0 : value > 1 ? 1 : value; } }
    }

    public class Button : Behaviour { }

    public class Text : Behaviour
    {
        public string text = "";
    }
}
