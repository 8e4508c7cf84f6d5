// Stand-in for Unity's Time, Input, Debug, Application, SystemInfo, JsonUtility, WWW, the yield
// instructions and SceneManager. Input is set by the host with Input.Press and Input.Release.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's clock, keyboard, logging, application, JSON, web request and scene-loading
    /// classes over state kept in Engine. Input is fed by the host through Press and Release and
    /// cleared each frame by EndFrame.
    /// </summary>
    public static class Time
    {
        public static float deltaTime => Engine.FrameTime;
        /// <summary>
        /// Returns the frame time, the same value as deltaTime, where Unity returns a separate
        /// fixed step.
        /// </summary>
        public static float fixedDeltaTime => Engine.FrameTime;
        public static float time => (float)Engine.time;
        public static float timeSinceLevelLoad => (float)(Engine.time - Engine.levelTime);
    }

    public enum KeyCode { Tab, Escape, Space, P, UpArrow, DownArrow, RightArrow, LeftArrow }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static void Press(KeyCode key) { held.Add(key); down.Add(key); }
        public static void Release(KeyCode key) => held.Remove(key);
        internal static void EndFrame() => down.Clear();
        internal static void Reset() { held.Clear(); down.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine(message);
        public static void LogException(Exception exception) => Console.WriteLine(exception);
    }

    public static class Application
    {
        static string dataPath;
        public static string persistentDataPath
        {
            get => dataPath ??= Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "StukaVR")).FullName;
            set => dataPath = value;
        }
        public static void Quit() => Engine.quit = true;
        /// <summary>
        /// Only prints the URL, where Unity opens it in the system's browser.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine(url);
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Gives the machine name, where Unity gives a per-device identifier.
        /// </summary>
        public static string deviceUniqueIdentifier => Environment.MachineName;
    }

    public static class JsonUtility
    {
        static IEnumerable<FieldInfo> Fields(Type t) => t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(f => f.IsPublic || f.IsDefined(typeof(SerializeField)));

        public static string ToJson(object obj)
        {
            var node = new JsonObject();
            foreach (var f in Fields(obj.GetType())) node[f.Name] = JsonSerializer.SerializeToNode(f.GetValue(obj), f.FieldType);
            return node.ToJsonString();
        }

        public static T FromJson<T>(string json)
        {
            var obj = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(T));
            var node = JsonNode.Parse(json).AsObject();
            foreach (var f in Fields(typeof(T)))
                if (node.TryGetPropertyValue(f.Name, out var v) && v != null) f.SetValue(obj, v.Deserialize(f.FieldType));
            return (T)obj;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // A real HTTP GET; a coroutine that yields it goes on when the answer is in.
    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task task;
        public string text { get; private set; } = "";
        public string error { get; private set; }
        public bool isDone => task.IsCompleted;

        public WWW(string url) { task = Fetch(url); }

        async Task Fetch(string url)
        {
            try
            {
                using var answer = await client.GetAsync(url).ConfigureAwait(false);
                text = await answer.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!answer.IsSuccessStatusCode) error = $"{(int)answer.StatusCode} {answer.ReasonPhrase}";
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        internal void Wait() => task.Wait();
        public static string EscapeURL(string s) => System.Net.WebUtility.UrlEncode(s);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void Register(string name, Action build) => Engine.scenes[name] = build;

        public static void LoadScene(string sceneName)
        {
            if (Engine.scenes.ContainsKey(sceneName)) Engine.pendingScene = sceneName;
            else Debug.LogError($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings");
        }

        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
    }
}
