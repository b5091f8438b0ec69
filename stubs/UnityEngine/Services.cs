// A stand-in for the Unity engine, which can't be had here: its input, clock, settings, files and
// logs, its scene loading, UI and pointer events.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// The keys that the host holds down, and those it pressed since the last step.
    /// </summary>
    public static class Input
    {
        public static readonly HashSet<string> held = new HashSet<string>();
        public static readonly HashSet<string> down = new HashSet<string>();

        public static bool GetKey(string name) => held.Contains(name);

        public static bool GetKeyDown(string name) => down.Contains(name);
    }

    /// <summary>
    /// The physics step and a clock that the host moves on.
    /// </summary>
    public static class Time
    {
        public static readonly float deltaTime = 0.02f;
        public static float timeScale = 1;
        public static double time;
    }

    /// <summary>
    /// Random numbers.
    /// </summary>
    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>
        /// A whole number from min up to, but not including, max.
        /// </summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    /// <summary>
    /// The running program: where its data lives and whether it was asked to quit.
    /// </summary>
    public static class Application
    {
        public static string persistentDataPath = Directory.CreateDirectory(
            Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "playground")).FullName;
        public static bool quitting;

        public static void Quit()
        {
            quitting = true;
        }
    }

    /// <summary>
    /// Whole numbers kept by key in a file in persistentDataPath, so they outlive a run.
    /// </summary>
    public static class PlayerPrefs
    {
        private static string path => Path.Combine(Application.persistentDataPath, "playerprefs.json");

        private static Dictionary<string, int> Read() => File.Exists(path)
            ? JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText(path))
            : new Dictionary<string, int>();

        private static void Change(System.Action<Dictionary<string, int>> change)
        {
            Dictionary<string, int> prefs = Read();
            change(prefs);
            File.WriteAllText(path, JsonSerializer.Serialize(prefs));
        }

        public static int GetInt(string key, int defaultValue) => Read().TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value) => Change(prefs => prefs[key] = value);

        public static void DeleteKey(string key) => Change(prefs => prefs.Remove(key));
    }

    /// <summary>
    /// JSON over an object's public fields.
    /// </summary>
    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions fields = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), fields);

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, fields);
    }

    /// <summary>
    /// The error log, on standard error.
    /// </summary>
    public static class Debug
    {
        public static void LogError(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }

    /// <summary>
    /// The scene's sky.
    /// </summary>
    public static class RenderSettings
    {
        public static Material skybox;
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Records the scene asked for; the host loads it once the current step or command is over.
    /// </summary>
    public static class SceneManager
    {
        public static int? requested;

        public static void LoadScene(int sceneBuildIndex)
        {
            requested = sceneBuildIndex;
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A text on the screen.
    /// </summary>
    public class Text : Component
    {
        public string text = "";
        public Color color = new Color(0, 0, 0, 1);
        public int fontSize = 14;
    }

    /// <summary>
    /// A slider; the host sets its value and runs the handler bound to it.
    /// </summary>
    public class Slider : Component
    {
        public float value;
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// What the pointer's events carry.
    /// </summary>
    public class PointerEventData
    {
    }

    /// <summary>
    /// Told when the pointer enters the object.
    /// </summary>
    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    /// <summary>
    /// Told when the pointer leaves the object.
    /// </summary>
    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}
