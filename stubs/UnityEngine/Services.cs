// Stand-in for Unity (UnityEngine): Application, PlayerPrefs (a key=value text file) and Debug's console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static int targetFrameRate;
        public static int loadedLevel { get; internal set; } = -1;
        public static string loadedLevelName { get; internal set; }
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index) => Engine.LoadLevel(index);
        /// <summary>
        /// The address is only printed here; Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("[url] " + url);
        public static void Quit()
        {
            Console.WriteLine("[app] the game quit");
            Engine.QuitRequested = true;
        }
    }

    /// <summary>Saved progress, one key=value a line, in the file PLAYERPREFS names, else playerprefs.txt.</summary>
    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> data;
        static string path;

        static Dictionary<string, int> Data
        {
            get
            {
                if (data != null) return data;
                path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
                data = new Dictionary<string, int>();
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path))
                    {
                        int eq = line.LastIndexOf('=');
                        if (eq > 0 && int.TryParse(line.Substring(eq + 1), out int v)) data[line.Substring(0, eq)] = v;
                    }
                return data;
            }
        }

        public static IReadOnlyDictionary<string, int> All => Data;
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Data.TryGetValue(key, out int v) ? v : defaultValue;

        public static void SetInt(string key, int value)
        {
            if (Data.TryGetValue(key, out int was) && was == value) return;
            data[key] = value;
            // The file is rewritten on each change, unlike Unity, which keeps changes in memory
            // until PlayerPrefs.Save or quitting.
            Save();
        }

        public static void DeleteAll()
        {
            Data.Clear();
            Save();
        }

        static void Save() => File.WriteAllLines(path, data.Select(p => p.Key + "=" + p.Value));
    }

    public static class Debug
    {
        internal static string last;

        /// <summary>A message equal to the one just before it is not written again, as the console's Collapse does.</summary>
        public static void Log(object message)
        {
            string text = message?.ToString() ?? "Null";
            if (text == last) return;
            last = text;
            Console.WriteLine(text);
        }

        /// <summary>
        /// Written like a plain Log here, unlike Unity, which marks the entry as an error.
        /// </summary>
        public static void LogError(object message) => Log(message);
    }
}
