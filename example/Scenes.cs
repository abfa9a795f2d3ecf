/*
 * Builds each scene's objects in code for Engine, with scenes 1 and 2 sharing one gameplay
 * builder. Obj makes a named object under a parent, active or not. Wire then fills a script's
 * still-empty public object and component fields with child objects named after those fields,
 * leaving fields that are already set alone. Builders run while Engine is building, so no Awake
 * runs until Load has the whole scene and wakes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built in code as the editor's scenes would hold them: a field named X gets an
/// object named X, and art is left out. The panels and objects that the code only opens start hidden.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.AddScene(0, MenuScene);
        Engine.AddScene(1, GamePlayScene);
        Engine.AddScene(2, GamePlayScene);
        Engine.AddScene(3, SplashScene);
    }

    static void MenuScene()
    {
        Obj("Camera", null).AddComponent<AudioSource>().enabled = false;
        Obj("Sound", null).AddComponent<AudioSource>().enabled = false;
        Obj("AdsManager", null).AddComponent<AdsManager>();
        Obj("heyyyy", null).AddComponent<heyyyy>();
        var menu = Obj("Menu", null).AddComponent<Menu>();
        // Arrays named here get that many elements: FX gets two, and the button and lock arrays
        // get nineteen each. Each hidden name is a field whose objects start inactive.
        Wire(menu, new Dictionary<string, int> { { "FX", 2 }, { "button", 19 }, { "buttons", 19 }, { "locks", 19 }, { "locks1", 19 } },
            "MainPanel1", "MainPanel2", "PlayModePanel", "SETTINGBLACK", "LoadingToGameplay", "SwimmingPanel",
            "ArrowPEachaButton", "Sorry", "SorryMode", "Congo", "ModeCongo", "ExitPAnel");
        // MainPanel1 and LoadingPanel were filled by Wire above, so their animators can only be
        // added after it.
        menu.MainPanel1.AddComponent<Animator>().enabled = false;
        menu.LoadingPanel.AddComponent<Animator>().enabled = false;
        menu.ArrowAgaButton.AddComponent<Button>();
        foreach (var b in menu.button.Concat(menu.buttons)) b.interactable = false;
    }

    static void GamePlayScene()
    {
        var canvas = Obj("Canvas", null);
        canvas.AddComponent<AudioSource>().enabled = false;
        foreach (var name in new[] { "LevelStartInstruction", "Instructions", "LC", "Damage", "Rewarded" }) Obj(name, canvas, false);
        Obj("Crosshairs", canvas);
        canvas.transform.Find("LC").gameObject.AddComponent<Animator>().enabled = false;

        var gamePlay = Obj("GamePlay", null);
        gamePlay.AddComponent<AudioSource>().enabled = false;
        var test11 = Obj("test11", gamePlay);
        foreach (var name in new[] { "Doug", "Button", "Fail" }) Obj(name, gamePlay, false);
        Obj("CF2-Canvas", Obj("WalkingCanvas", gamePlay), false);
        Obj("CF2-Canvas", Obj("ShootingCanvas", gamePlay), false);

        // Player is the object that enter and exit commands act on when no object is named.
        var player = Obj("Player", test11);
        Wire(player.AddComponent<CollisionCheck>(), new Dictionary<string, int> { { "Control", 5 } });
        // Wire has made Hurting a component on a child object, and it starts switched off.
        player.GetComponent<CollisionCheck>().Hurting.enabled = false;
        player.AddComponent<ExampleClass>().enabled = false;
        player.AddComponent<Animation>().enabled = false;

        var cam = Obj("Cam", null);
        cam.transform.position = new Vector3(0, 2, -10);
        cam.AddComponent<FrostEffect>().enabled = false;
        cam.AddComponent<lkjsfdf>();

        var level = gamePlay.AddComponent<Level_Loading>();
        // These two fields are set by hand before Wire, so Wire leaves them alone.
        level.player = player;
        level.Cam = cam;
        level.LEvels_Rings = Enumerable.Range(1, 10).Select(n => Obj("Rings" + n, gamePlay, false)).ToArray();
        // These are the target counts per shooting level, 65 in all. The targets themselves are
        // active but sit under inactive levels, so none runs until its level is shown.
        var targets = new[] { 6, 6, 5, 6, 6, 10, 4, 10, 6, 6 };
        level.ShootingLEvels = Enumerable.Range(0, 10).Select(i => Obj("Shooting" + (i + 1), gamePlay, false)).ToArray();
        for (int i = 0; i < 10; i++)
            for (int n = 1; n <= targets[i]; n++) Obj("Target" + n, level.ShootingLEvels[i]).AddComponent<Target>();
        Wire(level, new Dictionary<string, int>(), "PauseJhootabutton", "LevelFail", "PAusepane", "TryAgainPanel",
            "WalkTutorial", "WalkTutorialScitpt", "ShootTutorial", "ShootTutorialScript", "Level1Tutorial");
        level.LCButtons.enabled = false;

        Grid("Grid", false);
        Grid("GridCoroutine", true);
        var route = Obj("Route", null).AddComponent<AIWayPoints>();
        route.check = true;
        for (int n = 1; n <= 4; n++)
        {
            var point = Obj("Waypoint" + n, route.gameObject);
            // The position is set after parenting, under a root at the origin: Waypoint1
            // (10,0,10), Waypoint2 (20,0,0), Waypoint3 (30,0,10), Waypoint4 (40,0,0).
            point.transform.position = new Vector3(n * 10, 0, n % 2 * 10);
            route.waypoints.Add(point.transform);
        }
    }

    static void SplashScene()
    {
        Wire(Obj("LoadToMain", null).AddComponent<LoadToMain>(), new Dictionary<string, int>(), "LoadingScreen");
    }

    /// <summary>A placeholder mesh for AutoLOD: a flat grid of 12 by 12 vertices.</summary>
    static void Grid(string name, bool coroutine)
    {
        const int n = 12;
        var mesh = new Mesh
        {
            vertices = Enumerable.Range(0, n * n).Select(i => new Vector3(i % n, 0, i / n)).ToArray(),
            triangles = Enumerable.Range(0, (n - 1) * (n - 1)).SelectMany(c =>
            {
                // Cell c lies in row c/(n-1) and column c%(n-1). For example, c = 12 gives vertex
                // 13, and its two triangles use 13, 25, 14 and 14, 25, 26. The 121 cells give 726
                // indices.
                int v = c / (n - 1) * n + c % (n - 1);
                return new[] { v, v + n, v + 1, v + 1, v + n, v + n + 1 };
            }).ToArray()
        };
        var o = Obj(name, null);
        o.AddComponent<MeshFilter>().sharedMesh = mesh;
        o.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material() };
        o.AddComponent<AutoLOD>().coroutine = coroutine;
    }

    static GameObject Obj(string name, GameObject parent, bool active = true)
    {
        var o = new GameObject(name);
        // A null parent leaves the object at the root. SetActive comes after parenting, and during
        // a build it wakes nothing.
        o.transform.parent = parent?.transform;
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// Sets a script's unset public fields as the inspector would: each object or component field
    /// gets a child object of that name, arrays get the given lengths, and a button gets its image.
    /// </summary>
    static void Wire(MonoBehaviour script, Dictionary<string, int> lengths, params string[] hidden)
    {
        foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            var type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
            // A field that is already set is kept, and so is any field whose type is neither
            // GameObject nor Component; arrays are judged by their element type.
            if (f.GetValue(script) != null || !(type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))) continue;
            Func<string, object> make = name =>
            {
                // Hidden goes by field name, so every element of a hidden array starts inactive.
                var o = Obj(name, script.gameObject, !hidden.Contains(f.Name));
                // A button field gets an Image on its object before the Button itself is added.
                if (type == typeof(Button)) o.AddComponent<Image>();
                return type == typeof(GameObject) ? o : (object)o.AddComponent(type);
            };
            if (!f.FieldType.IsArray) { f.SetValue(script, make(f.Name)); continue; }
            // Arrays not listed in lengths get zero elements, and elements are named like FX[0].
            var array = Array.CreateInstance(type, lengths.TryGetValue(f.Name, out var length) ? length : 0);
            for (int i = 0; i < array.Length; i++) array.SetValue(make(f.Name + "[" + i + "]"), i);
            f.SetValue(script, array);
        }
    }
}
