// Stand-in for the Unity engine (not the real UnityEngine): time, input, levels, saved ints, and the
// host side (Host) that runs the frames, which only a test or the example calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), pressed = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetButton(string buttonName) => held.Contains(buttonName);
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
        public static bool GetKeyDown(string name) => down.Contains(name);
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
    }

    public static class Application
    {
        internal static readonly Dictionary<string, float> progress = new Dictionary<string, float>();
        public static string loadedLevelName { get; internal set; }
        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(string name) => Load(name, -1);
        public static void LoadLevel(int index) => Load(null, index);

        /// <summary>No scene files exist: the new level holds only the objects kept by DontDestroyOnLoad.</summary>
        static void Load(string name, int index)
        {
            loadedLevelName = name;
            loadedLevel = index;
            foreach (var go in GameObject.world.Where(go => !go.kept && go.transform.parent is null).ToList()) go.Remove();
        }

        /// <summary>1 unless the host set a lower progress for the level, standing for a level still downloading.</summary>
        public static float GetStreamProgressForLevel(string levelName) => progress.TryGetValue(levelName, out var p) ? p : 1;
    }

    /// <summary>Kept in memory for the process; a missing key reads 0.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Screen
    {
        public static bool lockCursor { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>The host's side of the stand-in engine: frames, input and a clean world. The scripts never call it.</summary>
    public static class Host
    {
        internal static readonly List<MonoBehaviour> fresh = new List<MonoBehaviour>();
        static readonly List<(MonoBehaviour owner, IEnumerator body, float due, int frame)> routines = new();
        static int frame;

        public static IReadOnlyList<GameObject> World => GameObject.world;

        /// <summary>Runs one frame of the given length.</summary>
        public static void Frame(float length)
        {
            frame++;
            Time.deltaTime = length * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.down.Clear();
            Input.down.UnionWith(Input.pressed);
            Input.pressed.Clear();

            var starting = fresh.Where(Alive).ToList();
            fresh.Clear();
            foreach (var script in starting)
            {
                script.started = true;
                script.Call("Awake");
            }
            foreach (var script in starting.Where(Alive))
                if (script.Call("Start") is IEnumerator routine) script.StartCoroutine(routine);

            Send("FixedUpdate");
            foreach (var body in Parts().OfType<Rigidbody>()) body.transform.position += body.velocity * Time.deltaTime;
            Send("Update");
            foreach (var routine in routines.Where(r => r.frame < frame && r.due <= Time.time).ToList())
            {
                routines.Remove(routine);
                if (Alive(routine.owner)) Resume(routine.owner, routine.body);
            }
            Send("OnGUI");
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator body)
        {
            if (body.MoveNext()) routines.Add((owner, body, Time.time + ((body.Current as WaitForSeconds)?.seconds ?? 0), frame));
        }

        static bool Alive(Component part) => !part.destroyed && !part.gameObject.destroyed;

        static IEnumerable<Component> Parts() => GameObject.world.ToList().SelectMany(go => go.components.ToList());

        static void Send(string message)
        {
            foreach (var script in Parts().OfType<MonoBehaviour>())
                if (script.started && script.enabled && Alive(script)) script.Call(message);
        }

        public static void Hold(string button)
        {
            Input.held.Add(button);
            Input.pressed.Add(button);
        }

        public static void Release(string button) => Input.held.Remove(button);

        /// <summary>A key or button down for the next frame only.</summary>
        public static void Press(string key) => Input.pressed.Add(key);

        public static void SetAxis(string axisName, float value) => Input.axes[axisName] = value;

        public static void SetStreamProgress(string levelName, float value) => Application.progress[levelName] = value;

        /// <summary>Empties the world, the prefs and the input, and starts time and levels afresh.</summary>
        public static void Clear()
        {
            GameObject.world.Clear();
            fresh.Clear();
            routines.Clear();
            PlayerPrefs.ints.Clear();
            Input.held.Clear();
            Input.pressed.Clear();
            Input.down.Clear();
            Input.axes.Clear();
            Application.progress.Clear();
            Application.loadedLevelName = null;
            Application.loadedLevel = 0;
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Screen.lockCursor = false;
        }
    }
}
