using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine, the game's static state as the program starts, an empty PlayerPrefs
/// file of its own, and the console captured; it plays the scenes the example builds with its commands.
/// </summary>
public abstract class Play : IDisposable
{
    static Dictionary<FieldInfo, object> statics;
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    readonly string prefs = Path.GetTempFileName();

    protected Play()
    {
        if (statics == null)
        {
            statics = new[] { typeof(General).Assembly, typeof(admob.Admob).Assembly }.SelectMany(a => a.GetTypes())
                .Where(t => !t.ContainsGenericParameters && t.Namespace != "UnityEngine" && t.Namespace != "UnityEngine.UI")
                .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
            Scenes.Register();
        }
        foreach (var s in statics) s.Key.SetValue(null, s.Value);
        Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
        Engine.Reset();
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
    }

    /// <summary>What the scripts, the ad stand-ins and the engine printed so far.</summary>
    protected string Output => output.ToString();

    /// <summary>Runs the example's commands, one a line.</summary>
    protected static void Do(string commands)
    {
        foreach (string line in commands.Split('\n')) Commands.Execute(line.Trim());
    }

    /// <summary>Opens a mission as the chosen character (1 James to 5 Mia) and lets its first frame run.</summary>
    protected static void Mission(int level, int character = 1)
    {
        PlayerPrefs.SetInt("selectedchar", character);
        Engine.LoadLevel(level);
        Engine.Frame();
    }

    protected static GameObject Find(string name) => Commands.Named(name);
    protected static T Get<T>(string name) => Find(name).GetComponent<T>();
    protected static bool Shown(string name) => Find(name).activeInHierarchy;
    protected static int Pref(string key) => PlayerPrefs.GetInt(key);
}
