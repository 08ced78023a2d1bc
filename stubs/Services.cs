// Stand-in of the Unity engine's player services (PlayerPrefs, Application, Resources, Handheld, Time,
// SystemInfo): not the engine. Scene loads, links, quitting and the activity indicator are logged only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Kept in PlayerPrefs.txt in the working folder by Save, and read back on first use.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, object> prefs;

        internal static Dictionary<string, object> All => prefs ??= !File.Exists(FileName) ? new Dictionary<string, object>() :
            File.ReadLines(FileName).Select(l => l.Split('\t', 3)).ToDictionary(p => p[0], p => p[1] == "int" ? int.Parse(p[2]) : (object)p[2]);

        public static int GetInt(string key, int defaultValue = 0) => All.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static string GetString(string key, string defaultValue = "") => All.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => All[key] = value;
        public static void SetString(string key, string value) => All[key] = value;
        public static void DeleteAll() => All.Clear();

        public static void Save() =>
            File.WriteAllLines(FileName, All.Select(p => $"{p.Key}\t{(p.Value is int ? "int" : "string")}\t{p.Value}"));
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        /// <summary>Logs the load; the scene is cleared at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Load(index.ToString());
        }

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Load(name);
        }

        static void Load(string level)
        {
            Engine.Write("[engine] LoadLevel " + level);
            Engine.sceneChange = true;
        }

        public static void OpenURL(string url) => Engine.Write("[engine] OpenURL " + url);
        public static void Quit() => Engine.Write("[engine] Quit");
    }

    public static class Resources
    {
        /// <summary>A texture named by its path when Resources/path.png stands beside the program, else null.</summary>
        public static Object Load(string path, Type systemTypeInstance) =>
            File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture { name = path } : null;
    }

    public enum AndroidActivityIndicatorStyle { Large }

    public static class Handheld
    {
        static AndroidActivityIndicatorStyle style;
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle activityIndicatorStyle) => style = activityIndicatorStyle;
        public static void StartActivityIndicator() => Engine.Write("[engine] ActivityIndicator " + style);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float time => (float)Engine.now;
        public static float deltaTime => Engine.Step * timeScale;
    }

    public static class SystemInfo
    {
        public static bool supportsImageEffects = true;
    }
}
