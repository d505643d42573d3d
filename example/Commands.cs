/*
 * Turns each text line into one action on the simulated game. Execute splits the line into words,
 * picks a case by verb and word count, then calls Engine or changes a named object. Object
 * arguments go through Named, which tries an exact object name before a tag. With and Need print a
 * short notice instead of acting when the object or component is missing. Click finds a script
 * method by reflection and hands it to Engine.Click, and show prints Describe's one-line summary
 * of each object. Numbers are read in the invariant culture, and a number that fails to parse
 * throws out of Execute.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CoverShooter;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The typed commands with which a player plays the scenes: buttons, keys, touches, time passing.</summary>
public static class Commands
{
    /// <summary>
    /// Uses the invariant culture, so "0.5" means one half whatever the system locale is. Text that
    /// is not a number throws FormatException, which Program's loop prints as an error line.
    /// </summary>
    static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>Runs one command line; returns false when the run should end.</summary>
    public static bool Execute(string line)
    {
        // RemoveEmptyEntries keeps repeated spaces from adding empty arguments. A blank line gives
        // zero words and is skipped, and the run goes on.
        string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (a.Length == 0) return true;
        // The key joins the verb with the word count, so "move Box 1 2 3" selects "move/5". The
        // same verb with the wrong number of arguments falls through to the unknown-command case.
        switch (a[0] + "/" + a.Length)
        {
            case "quit/1": return false;
            case "load/2":
                // Checks first that the index has a registered scene, so a bad index only prints a
                // notice. A non-integer index throws from int.Parse.
                if (Engine.SceneName(int.Parse(a[1])) == null) Console.WriteLine("no scene at build index " + a[1]);
                else Engine.LoadLevel(int.Parse(a[1]));
                break;
            case "click/2": Click(a[1]); break;
            case "wait/2": Engine.Run(F(a[1])); break;
            case "key/2":
                // Enum.TryParse is case-sensitive and also accepts a plain number, which becomes
                // the KeyCode with that value.
                if (Enum.TryParse(a[1], out KeyCode key)) Engine.PressKey(key);
                else Console.WriteLine("unknown key " + a[1]);
                break;
            case "hold/2": Engine.Hold(a[1]); break;
            case "release/2": Engine.Release(a[1]); break;
            case "tap/3": Engine.Touch(F(a[1]), F(a[2])); break;
            // Prints "no Slider there" when the object exists but has no Slider.
            case "slide/3": With(a[1], g => Need(g.GetComponent<Slider>(), "Slider", s => s.value = F(a[2]))); break;
            case "move/5": With(a[1], g => g.transform.position = new Vector3(F(a[2]), F(a[3]), F(a[4]))); break;
            case "face/3":
                With(a[1], g => With(a[2], t =>
                {
                    Vector3 d = t.transform.position - g.transform.position;
                    // Atan2(d.x, d.z) measures the angle from +Z toward +X. A target at offset (1,
                    // 0, 1) gives 45 degrees. Only the yaw is set, so height differences are
                    // ignored.
                    g.transform.rotation = Quaternion.Euler(0, (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
                }));
                break;
            case "show/1":
                Console.WriteLine($"scene {Application.loadedLevel} {Application.loadedLevelName}, time scale {Time.timeScale:0.##}, " +
                    $"sound {(AudioListener.pause ? "paused" : "on")}, volume {AudioListener.volume:0.##}");
                // Lists only objects active in the hierarchy. show with a name also prints a
                // hidden object and marks it.
                foreach (GameObject g in Engine.Objects.Where(g => g.activeInHierarchy).ToList()) Console.WriteLine(Describe(g));
                break;
            case "show/2": With(a[1], g => Console.WriteLine(Describe(g) + (g.activeInHierarchy ? "" : " (hidden)"))); break;
            case "prefs/1":
                foreach (var p in PlayerPrefs.All.OrderBy(p => p.Key)) Console.WriteLine(p.Key + "=" + p.Value);
                break;
            default: Console.WriteLine("unknown command: " + line); break;
        }
        // Even a command that succeeded ends the run when Engine reports a quit request made
        // during it.
        return !Engine.QuitRequested;
    }

    /// <summary>An object by name, else the first active one with that tag.</summary>
    public static GameObject Named(string name) => Engine.Find(name) ?? GameObject.FindGameObjectWithTag(name);

    static void With(string name, Action<GameObject> act)
    {
        GameObject g = Named(name);
        if (g == null) Console.WriteLine("no object " + name);
        else act(g);
    }

    static void Need<T>(T c, string what, Action<T> act) where T : class
    {
        if (c == null) Console.WriteLine("no " + what + " there");
        else act(c);
    }

    /// <summary>
    /// A UI button's On Click: the public method of the scene's component of that type, an active one first;
    /// or, for NAME.SetActive where NAME is an object and not a script type, GameObject.SetActive(true) on it.
    /// </summary>
    static void Click(string target)
    {
        string[] p = target.Split('.');
        // Needs exactly one dot, as in "MainMenu.Play". It takes the first type with that simple
        // name that derives from MonoBehaviour, searching every loaded assembly.
        Type type = p.Length != 2 ? null : AppDomain.CurrentDomain.GetAssemblies().SelectMany(x => x.GetTypes())
            .FirstOrDefault(t => t.Name == p[0] && typeof(MonoBehaviour).IsAssignableFrom(t));
        // Only public instance methods without parameters qualify.
        MethodInfo method = type?.GetMethod(p[1], BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
        // OrderBy is stable, so this takes the first component on an active object in
        // Engine.Objects order, or else the first on an inactive one.
        Component c = type == null ? null : Engine.Objects.Select(g => g.GetComponent(type)).Where(x => x != null)
            .OrderBy(x => x.gameObject.activeInHierarchy ? 0 : 1).FirstOrDefault();
        // The SetActive fallback applies only when the left part did not resolve to a script type.
        GameObject shown = type == null && p.Length == 2 && p[1] == "SetActive" ? Named(p[0]) : null;
        if (shown != null) Engine.Click(() => shown.SetActive(true));
        else if (method == null || c == null) Console.WriteLine("nothing to click: " + target);
        else Engine.Click(() => method.Invoke(c, null));
    }

    /// <summary>
    /// Matches named colours only by exact equality. Any other colour is written with two decimals,
    /// so (0.5, 0.25, 0, 1) gives "rgba(0.5, 0.25, 0, 1)".
    /// </summary>
    static string Colour(Color c) =>
        c == Color.green ? "green" : c == Color.yellow ? "yellow" : c == Color.red ? "red" : c == Color.white ? "white"
        : c == Color.black ? "black" : $"rgba({c.r:0.##}, {c.g:0.##}, {c.b:0.##}, {c.a:0.##})";

    /// <summary>One line: the name, the position where it is not the origin, the rotation where it is turned, and the components' state.</summary>
    public static string Describe(GameObject g)
    {
        string s = g.name;
        if (g.transform.position != Vector3.zero) s += " " + g.transform.position;
        if (g.transform.eulerAngles != Vector3.zero) s += " rotation " + g.transform.eulerAngles;
        foreach (Component c in g.GetComponents<Component>())
        {
            // The first matching arm wins. A disabled Camera therefore prints "Camera off" rather
            // than reaching the generic Behaviour arm, and a CrosshairChanger with neither flag
            // set falls through to the later arms. An enabled component with no arm of its own
            // adds nothing to the line.
            string state = c switch
            {
                Text t => $"Text \"{t.text}\" {Colour(t.color)}",
                Image i => $"Image fill {i.fillAmount:0.##} {Colour(i.color)}" + (i.sprite != null ? " sprite " + i.sprite.name : "")
                    + (i.enabled ? "" : " off"),
                Slider l => $"Slider {l.value:0.##}",
                Button b => "Button " + (b.interactable ? "interactable" : "not interactable"),
                Camera m => "Camera " + (m.enabled ? "on" : "off"),
                CharacterHealth h => $"health {h.Health:0.##}" + (h.enabled ? "" : " (off)"),
                Gun n => $"Gun clip {n.Clip} of {n.ClipSize}, damage {n.Damage:0.##}",
                CrosshairChanger when CrosshairChanger.redcross || CrosshairChanger.blackcross =>
                    "crosshair " + (CrosshairChanger.redcross ? "red" : "black"),
                CharacterMotor m => $"weapon {m.CurrentWeapon}" + (m.IsAiming ? " aiming" : "") + (m.enabled ? "" : " (motor off)"),
                Behaviour b when !b.enabled => b.GetType().Name + " off",
                _ => null
            };
            if (state != null) s += ", " + state;
        }
        return s;
    }
}
