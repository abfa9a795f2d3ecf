/*
 * Reads commands from standard input, one per line, and turns each into an action on the running
 * scene. An action can call a public script method as a button would, set a slider or dropdown,
 * move a tagged collider into or out of a trigger, advance time or load a scene. It can also print
 * the object tree, a preference or a type's public static fields. Start must run first so that the
 * scenes are registered and scene 0 is built. Objects are looked up by name with active ones
 * first, and a malformed number is reported without ending the session.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The example host: it does the part of Unity's editor and player. It builds the game's scenes,
/// starts in scene 0 and plays it from typed commands, one a line, until the input ends.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Start();
        string line;
        // ReadLine gives null at the end of input, which ends the session.
        while ((line = Console.ReadLine()) != null)
        {
            try { Command(line); }
            catch (FormatException) { Console.WriteLine("Not a number in: " + line.Trim()); }
        }
    }

    public static void Start()
    {
        Scenes.Register();
        Engine.Load(0);
    }

    public static void Command(string line)
    {
        // Runs of spaces collapse, so "  wait   1" gives two words, and the echo below shows that
        // normalized form.
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        Debug.Log("> " + string.Join(" ", w));
        // A third word names the object whose trigger is used; if no object has that name, target
        // stays null and the guards below send the command to the unknown branch rather than to
        // Player.
        var target = w.Length > 2 && (w[0] == "enter" || w[0] == "exit") ? Find(w[2]) : null;
        switch (w[0])
        {
            // Every extra word is parsed as an int, so "click Menu Play 3" looks for a public
            // Play(int) on a Menu script.
            case "click" when w.Length > 2: Click(w[1], w[2], w.Skip(3).Select(n => (object)int.Parse(n)).ToArray()); break;
            case "value" when w.Length > 2 && Find(w[1]) != null: Value(Find(w[1]), float.Parse(w[2], CultureInfo.InvariantCulture)); break;
            case "enter" when w.Length > 1 && (w.Length == 2 || target != null): Engine.Enter(target ?? Find("Player"), w[1]); break;
            case "exit" when w.Length > 1 && (w.Length == 2 || target != null): Engine.Exit(target ?? Find("Player"), w[1]); break;
            // Time passes in whole frames of Engine.Step, so "wait 1" runs 50 frames.
            case "wait" when w.Length > 1: Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
            case "load" when w.Length > 1: Engine.Load(int.Parse(w[1])); break;
            case "show" when w.Length == 1: Show(); break;
            // A name that no object has falls through to the unknown branch.
            case "show" when Find(w[1]) != null: Show(Find(w[1]), ""); break;
            case "pref" when w.Length > 1:
                // A stored nonzero int prints as an int; a missing key or an int of 0 prints
                // through GetFloat.
                Console.WriteLine(w[1] + " = " + (PlayerPrefs.GetInt(w[1]) != 0 ? PlayerPrefs.GetInt(w[1]) : PlayerPrefs.GetFloat(w[1])));
                break;
            case "static" when w.Length > 1 && typeof(Menu).Assembly.GetType(w[1]) != null:
                foreach (var f in typeof(Menu).Assembly.GetType(w[1]).GetFields(BindingFlags.Public | BindingFlags.Static))
                    Console.WriteLine(w[1] + "." + f.Name + " = " + f.GetValue(null));
                break;
            default: Console.WriteLine("Unknown command or object: " + line.Trim()); break;
        }
    }

    /// <summary>An object of the scene by name, an active one first.</summary>
    public static GameObject Find(string name) =>
        Engine.Objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();

    /// <summary>A UI button wired to a public method of a script in the scene.</summary>
    static void Click(string script, string method, object[] args)
    {
        // Scripts of active objects come first, and within that order the first whose class name
        // matches wins.
        var b = Engine.Objects.OrderBy(o => !o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>())
            .FirstOrDefault(s => s.GetType().Name == script);
        // Parameter types must match the arguments exactly, all Int32 here, so an overload taking
        // float is not found.
        var m = b?.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, null,
            args.Select(a => a.GetType()).ToArray(), null);
        if (m == null) Console.WriteLine("Unknown script or method: " + script + " " + method);
        else Engine.Send(b, m, args);
    }

    static void Value(GameObject o, float value)
    {
        // Slider wins over Dropdown; a dropdown takes the value truncated, so 2.7 becomes 2.
        if (o.GetComponent<Slider>() != null) o.GetComponent<Slider>().value = value;
        else if (o.GetComponent<Dropdown>() != null) o.GetComponent<Dropdown>().value = (int)value;
        else Console.WriteLine(o.name + " has no slider or dropdown");
    }

    static void Show()
    {
        foreach (var o in Engine.Objects.Where(o => o.transform.parent == null).ToList()) Show(o, "");
        foreach (var d in Engine.Drawn) Console.WriteLine("drawn: " + d);
    }

    static void Show(GameObject o, string indent)
    {
        var parts = o.GetComponents<Component>().Where(c => !(c is Transform)).Select(Describe);
        var p = o.transform.localPosition;
        // The offset is printed only when the local position is nonzero, and it is printed as the
        // world position.
        var at = p.x == 0 && p.y == 0 && p.z == 0 ? "" : " at " + o.transform.position;
        Console.WriteLine(indent + o.name + at + (o.activeSelf ? "" : " (inactive)") + " [" + string.Join(", ", parts) + "]");
        for (int i = 0; i < o.transform.childCount; i++) Show(o.transform.GetChild(i).gameObject, indent + "  ");
    }

    static string Describe(Component c)
    {
        var s = c.GetType().Name;
        switch (c)
        {
            case Text t: s += " \"" + t.text.Replace("\n", "\\n") + "\""; break;
            case Image i: s += " fill=" + i.fillAmount; break;
            case Slider v: s += " value=" + v.value; break;
            case Dropdown d: s += " value=" + d.value; break;
            case AudioSource a: s += " volume=" + a.volume; break;
            case Button b: s += b.interactable ? " interactable" : " not interactable"; break;
            case Animator a: s += string.Concat(a.flags.Select(f => " " + f.Key + "=" + f.Value)); break;
            case MeshFilter f: s += Counts(f); break;
            case LODGroup g:
                s += string.Concat(g.GetLODs().Select(l => " (" + l.screenRelativeTransitionHeight + ":" +
                    string.Concat(l.renderers.Select(r => Counts(r.GetComponent<MeshFilter>()))) + ")"));
                break;
        }
        // A disabled Behaviour gets " off" after its details.
        return c is Behaviour h && !h.enabled ? s + " off" : s;
    }

    /// <summary>
    /// The index array holds three entries per triangle, so the 12 by 12 grid gives 144 vertices
    /// and 242 triangles.
    /// </summary>
    static string Counts(MeshFilter f) =>
        " " + f.sharedMesh.vertices.Length + " vertices " + f.sharedMesh.triangles.Length / 3 + " triangles";
}
