// Stand-in for Unity's engine, not Unity's code: time, input, the application, and Engine, the
// host's part: it runs frames and resets to an empty scene, as Unity's player loop would.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        internal static float time;
        internal static int frameCount;
    }

    public enum KeyCode
    {
        A, D, E, S, W, X, Space, Escape, Alpha1, Alpha2, Alpha3, Alpha4,
    }

    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
        public static bool GetKeyUp(KeyCode key) => before.Contains(key) && !held.Contains(key);
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    public static class Engine
    {
        // One frame: the keys held and the time it took, then Start, Update, due coroutines and
        // a pending scene load.
        public static void RunFrame(float deltaTime, params KeyCode[] held)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.frameCount++;
            Input.before = Input.held;
            Input.held = new HashSet<KeyCode>(held);

            List<MonoBehaviour> behaviours = Running();
            foreach (var b in behaviours.Where(b => b && b.enabled && !b.started))
            {
                b.started = true;
                b.Call("Start");
            }
            foreach (var b in behaviours.Where(b => b && b.enabled && b.gameObject.activeInHierarchy)) b.Call("Update");
            foreach (var b in Running()) b.RunCoroutines();
            SceneManager.Finish();
        }

        // An empty scene, with the build's scenes named in build order; the first is active.
        public static void Reset(params string[] buildScenes)
        {
            foreach (var g in GameObject.live.ToList()) g.Remove();
            SceneManager.Reset(buildScenes);
            Input.held.Clear();
            Input.before.Clear();
            Time.time = 0;
            Time.frameCount = 0;
        }

        static List<MonoBehaviour> Running() =>
            GameObject.live.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; }
        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        static List<string> build = new List<string>();
        static Scene active;
        static Scene? pending;

        public static Scene GetActiveScene() => active;
        public static void LoadScene(int sceneBuildIndex) => Load(sceneBuildIndex, sceneBuildIndex.ToString());
        public static void LoadScene(string sceneName) => Load(build.IndexOf(sceneName), sceneName);

        static void Load(int index, string asked)
        {
            if (index < 0 || index >= build.Count) Console.Error.WriteLine($"Scene '{asked}' couldn't be loaded: it is not in the build.");
            else pending = new Scene(build[index], index);
        }

        // At the end of a frame: every root object not kept is destroyed, and the scene is active.
        internal static void Finish()
        {
            if (pending is not Scene scene) return;
            pending = null;
            foreach (var g in GameObject.live.Where(g => g.transform.parent == null && !g.kept).ToList()) g.Remove();
            active = scene;
        }

        internal static void Reset(string[] scenes)
        {
            build = scenes.ToList();
            pending = null;
            active = scenes.Length > 0 ? new Scene(scenes[0], 0) : new Scene(null, -1);
        }
    }
}
