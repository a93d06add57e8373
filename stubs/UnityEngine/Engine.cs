// Stand-in for the Unity engine (the host), not Unity itself: fixed frames, scenes of a build list, input,
// coroutines and contacts, with the host-side calls (Engine) that a scene builder, a test and the example make.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        const float FrameTime = 1f / 60;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        internal static string pending;
        static int frame;
        /// <summary>Set by Application.Quit.</summary>
        public static bool quit;

        public static IReadOnlyList<GameObject> Objects => objects;
        public static IReadOnlyDictionary<string, int> Prefs => PlayerPrefs.values;

        /// <summary>The build list: scene names in build order, each with what builds it.</summary>
        public static void Register(params (string name, Action build)[] buildList)
        {
            scenes.Clear();
            scenes.AddRange(buildList);
        }

        public static GameObject Find(string name) => objects.FirstOrDefault(o => o.name == name);
        public static void Hold(KeyCode key) => Input.wanted.Add(key);
        public static void Release(KeyCode key) => Input.wanted.Remove(key);
        public static void Touch(float x, float y) => Input.begun.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) });

        /// <summary>Unloads the running scene, its objects and coroutines, and builds the named one.</summary>
        public static void Load(string name)
        {
            pending = null;
            int index = scenes.FindIndex(s => s.name == name);
            if (index < 0)
            {
                Debug.LogError("Scene '" + name + "' is not in the build list");
                return;
            }
            foreach (var o in objects) o.destroyed = true;
            objects.Clear();
            routines.Clear();
            touching.Clear();
            Application.loadedLevel = index;
            Application.loadedLevelName = name;
            scenes[index].build();
        }

        internal static string SceneName(int index) => index >= 0 && index < scenes.Count ? scenes[index].name : "build index " + index;

        public static void Frame(int count = 1)
        {
            for (int n = 0; n < count; n++) Step();
        }

        static void Step()
        {
            frame++;
            // Every frame lasts exactly 1/60 s times timeScale here, whereas Unity measures real
            // frame time.
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.Next();
            var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            // Awake waits for the next frame here. Unity calls Awake as soon as the object is
            // created or first activated.
            foreach (var b in behaviours.Where(b => !b.awoken)) if (Live(b)) { b.awoken = true; b.Send("Awake"); }
            foreach (var b in behaviours.Where(b => !b.started)) if (Live(b)) { b.started = true; b.Send("Start"); }
            foreach (var b in behaviours) if (b.started && Live(b)) b.Send("Update");
            foreach (var r in routines.ToList())
                if (r.owner.gameObject.destroyed || (r.frame < frame && Time.time >= r.resume && !Advance(r))) routines.Remove(r);
            foreach (var b in behaviours) if (b.started && Live(b)) b.Send("LateUpdate");
            Contacts();
            if (pending != null) Load(pending);
        }

        static bool Live(MonoBehaviour b) => b.enabled && !b.gameObject.destroyed && b.gameObject.activeInHierarchy;

        internal static void Remove(GameObject gameObject)
        {
            gameObject.destroyed = true;
            objects.Remove(gameObject);
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float resume;
            public int frame;
        }

        /// <summary>Runs the coroutine to its first yield now, as Unity does.</summary>
        internal static void Run(MonoBehaviour owner, IEnumerator steps)
        {
            var routine = new Routine { owner = owner, steps = steps, frame = frame };
            if (Advance(routine)) routines.Add(routine);
        }

        static bool Advance(Routine routine)
        {
            if (!routine.steps.MoveNext()) return false;
            routine.resume = routine.steps.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            return true;
        }

        internal static List<BoxCollider> Colliders() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider>()).ToList();

        /// <summary>Tells both sides of each pair of boxes that began to overlap this frame, where one has a Rigidbody.</summary>
        static void Contacts()
        {
            var colliders = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    BoxCollider a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b)) || (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null)) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        // Only the Enter messages are sent here. Unity also sends OnTriggerStay
                        // and OnTriggerExit, and OnCollisionStay and OnCollisionExit.
                        Tell(a, "OnTriggerEnter", b);
                        Tell(b, "OnTriggerEnter", a);
                    }
                    else
                    {
                        Tell(a, "OnCollisionEnter", new Collision { collider = b });
                        Tell(b, "OnCollisionEnter", new Collision { collider = a });
                    }
                }
            touching = now;
        }

        static void Tell(Collider side, string message, object other)
        {
            foreach (var b in side.gameObject.components.OfType<MonoBehaviour>().ToList()) b.Send(message, other);
        }
    }

    public static class Time
    {
        public static float deltaTime, time, timeScale = 1;
    }

    public enum KeyCode { Escape, I }

    public enum TouchPhase { Began }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> wanted = new HashSet<KeyCode>();
        internal static List<Touch> begun = new List<Touch>();
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), last = new HashSet<KeyCode>();
        static List<Touch> touches = new List<Touch>();

        internal static void Next()
        {
            last = held;
            held = new HashSet<KeyCode>(wanted);
            touches = begun;
            begun = new List<Touch>();
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !last.Contains(key);
        public static bool GetKeyUp(KeyCode key) => last.Contains(key) && !held.Contains(key);
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
    }

    /// <summary>In memory for the run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static int loadedLevel { get; internal set; }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(string name) => Engine.pending = name;
        public static void LoadLevel(int index) => LoadLevel(Engine.SceneName(index));
        public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL " + url);

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            Engine.quit = true;
        }
    }

    public static class Screen
    {
        public static int width = 800, height = 480;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
        /// <summary>
        /// Draws nothing here; Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}

namespace UnityEngine.UI
{
}
