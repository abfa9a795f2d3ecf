using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One run of the example host from a fresh start: the static state of the scripts and of the engine
/// stand-in is put back as it was when the program started, and what is printed is kept.
/// </summary>
public sealed class Play : IDisposable
{
    static readonly List<KeyValuePair<FieldInfo, object>> initial = (
        from t in new[] { typeof(Menu), typeof(GameObject) }.SelectMany(a => a.Assembly.GetTypes())
        where !t.ContainsGenericParameters
        from f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
        where !f.IsLiteral
        select new KeyValuePair<FieldInfo, object>(f, f.GetValue(null))).ToList();

    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    public Play()
    {
        foreach (var p in initial)
            if (p.Value is IList list) list.Clear();
            else if (p.Value is IDictionary map) map.Clear();
            else if (!p.Key.IsInitOnly) p.Key.SetValue(null, p.Value);
        Console.SetOut(output);
        Program.Start();
    }

    public string Log => output.ToString();

    public Play Do(params string[] commands)
    {
        foreach (var c in commands) Program.Command(c);
        return this;
    }

    /// <summary>From the menu to a level of a mode ("Walking" or "Shooting"), as a player goes.</summary>
    public Play Level(string mode, int n) =>
        Do("load 0", "click Menu BackFromModeSelectiontoMAin2", "click Menu OnClick" + mode + "Mode",
            "click Menu OnClickLevelSelection " + n, "wait 1");

    /// <summary>Starts play, past the instructions that the first time in a mode shows.</summary>
    public Play Begin(string mode) =>
        Do("click Level_Loading OKkkkkkkkkkkkkkkkkkkk", "click Level_Loading TapToContinue" + (mode == "Shooting" ? "1" : ""));

    public static GameObject Find(string name) => Program.Find(name);
    public static bool Active(string name) => Find(name).activeInHierarchy;
    public static T Get<T>(string name) => Find(name).GetComponent<T>();
    public static string Text(string name) => Get<UnityEngine.UI.Text>(name).text;
    public static bool Flag(string animator) => Get<Animator>(animator).GetBool(animator);

    public void Dispose()
    {
        Console.SetOut(console);
        Assert.DoesNotContain("Exception", Log);
    }
}
