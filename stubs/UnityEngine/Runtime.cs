// Stand-in for the Unity engine's runtime services that the game calls: Time, Input, Screen,
// PlayerPrefs (kept in memory for the run), AudioListener, Application, Gizmos (drawing is the
// renderer's: nothing is drawn) and the script attributes. Written from the game's calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>One frame is 1/60 s of real time, times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        internal static int frameCount;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        /// <summary>True in the frame in which the host presses the key.</summary>
        public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Application
    {
        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadLevel(int index) => Engine.sceneToLoad = index;
        public static void Quit() => Engine.quit = true;
        /// <summary>There is no browser: the address is printed.</summary>
        public static void OpenURL(string url) => Console.WriteLine("open " + url);
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }

    public class SerializeField : Attribute { }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Holds the scene builders that the host registers, by index.</summary>
    public static class SceneManager
    {
        public static List<(string name, Action build)> scenes = new List<(string, Action)>();

        /// <summary>Drops every object of the current scene and builds the scene at index.</summary>
        public static void LoadScene(int index)
        {
            Engine.roots.Clear();
            Console.WriteLine($"scene {index}: {scenes[index].name}");
            scenes[index].build();
            foreach (Transform root in Engine.roots.ToArray())
                if (root.gameObject.activeSelf)
                    Engine.Wake(root.gameObject);
        }
    }
}

// Imported by the crane's UI script; nothing in it is used.
namespace UnityEngine.EventSystems { }
