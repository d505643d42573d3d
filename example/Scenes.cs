/*
 * Builds every scene in code and registers it with Engine under its build index, so loading an
 * index runs the matching builder. Small helpers make named objects, box colliders, sliders and
 * numbered model sets. Fill gives each empty public reference field of a scene script a fresh
 * object named after the field, so commands can reach it by that name. All missions share one
 * builder: five inactive characters, the General script with camera, map and UI, the air strike
 * rig, props and a health pickup prefab, then the objectives of the level. The static enemyCount
 * numbers enemies across one mission.
 */
using System;
using System.Linq;
using System.Reflection;
using CoverShooter;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Builds each build index in code, as its scene file would: objects named after the fields they fill,
/// their components and values, what is hidden at the start. Where the player walks, things stand ahead
/// along +Z; nothing with a collider stands on the camera's first line of sight (x 0, height 1.6).
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Indexed by build index, 0 to 19. For most missions the entry is also the name of the level's
    /// script type.
    /// </summary>
    static readonly string[] Names =
    {
        "MainMenu", "Streets_Part1", "Streets_Part2", "Lvl3_theCity", "Lvl4_theCity", "Lvl5_theCity", "lvl6_theCity",
        "Lvl7_theCity", "Lvl8_theCity", "Lvl9_HQ", "Lvl10_HQ", "Lvl11_HQ", "Lvl12_theHQ", "Lvl13_HQ", "Lvl14_theHQ",
        "Lvl15_theHQ", "CharacterSelection", "WeaponsSelection", "Loading", "Store"
    };

    public static void Register()
    {
        Engine.RegisterScene(0, Names[0], MainMenuScene);
        for (int i = 1; i <= 15; i++)
        {
            // Copies the loop variable so each lambda keeps its own level. All lambdas share the
            // captured loop variable i, which ends at 16 and would build the wrong level.
            int level = i;
            Engine.RegisterScene(i, Names[i], () => Mission(level));
        }
        Engine.RegisterScene(16, Names[16], CharacterScene);
        Engine.RegisterScene(17, Names[17], WeaponsScene);
        Engine.RegisterScene(18, Names[18], () => Obj("Loading").AddComponent<Loading_Script>());
        // The three named children of the store start hidden.
        Engine.RegisterScene(19, Names[19], () => Fill(Obj("Store").AddComponent<Store_Scene>(), "CAsh", "Characters", "Others"));
    }

    static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, Transform parent = null, string tag = null, bool active = true)
    {
        var g = new GameObject(name);
        if (tag != null) g.tag = tag;
        // The parent is set before the position, and the position is a world position, so children
        // are placed in world coordinates.
        g.transform.parent = parent;
        g.transform.position = new Vector3(x, y, z);
        // Activity is set last. Callers that pass active: false still add components afterwards to
        // the hidden object.
        g.SetActive(active);
        return g;
    }

    static BoxCollider Box(GameObject g, float sx, float sy, float sz, bool trigger = false, float centerY = 0)
    {
        var box = g.AddComponent<BoxCollider>();
        box.size = new Vector3(sx, sy, sz);
        // Offsets the box only vertically. centerY 0.5 with height 1 puts its bottom at the
        // object's origin.
        box.center = new Vector3(0, centerY, 0);
        box.isTrigger = trigger;
        return box;
    }

    static Slider Slider(string name, float max)
    {
        var s = Obj(name).AddComponent<Slider>();
        s.maxValue = max;
        return s;
    }

    /// <summary>
    /// Models("James", 4) creates James0 to James3.
    /// </summary>
    static GameObject[] Models(string prefix, int count, Transform parent = null) =>
        Enumerable.Range(0, count).Select(i => Obj(prefix + i, parent: parent)).ToArray();

    /// <summary>Fills each public field the scene leaves empty with a plain object named after it, then hides the named ones.</summary>
    static void Fill(MonoBehaviour script, params string[] hidden)
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type t = f.FieldType;
            // Keeps fields already set, so callers assign fields like sliders before calling Fill.
            // It also skips arrays, value types and strings.
            if (f.GetValue(script) != null || t.IsArray || t.IsValueType || t == typeof(string)) continue;
            object v = t == typeof(GameObject) ? Obj(f.Name)
                : t == typeof(Sprite) ? new Sprite { name = f.Name }
                : t == typeof(Transform) ? Obj(f.Name).transform
                : Obj(f.Name).AddComponent(t);
            f.SetValue(script, v);
        }
        // The names are field names or other objects built by then, because each new object is
        // named after its field.
        foreach (string name in hidden) Engine.Find(name).SetActive(false);
    }

    static void MainMenuScene()
    {
        var menu = Obj("MainMenu").AddComponent<MainMenu>();
        // Difficulty runs from 0 to 2 and volume from 0 to 1. Both are set before Fill so that
        // Fill keeps them.
        menu.Difficulty = Slider("Difficulty", 2);
        menu.Volume = Slider("Volume", 1);
        Fill(menu, "LevelsUI", "SettingsUI", "QuitUi", "LevelDescriptionPanel", "moreImg", "rateImg", "privacyImg",
            "shareImg", "exitImg", "settingsImg");
        // These must come after Fill, which creates the objects behind ShareBUtton and PlayImage.
        menu.ShareBUtton.AddComponent<ShareNetwork>();
        menu.PlayImage.gameObject.AddComponent<PlayRotate>();
        Obj("SettingsIcon").AddComponent<SettingsRotate>();
        Obj("Ring").AddComponent<Ring>();
        var background = Obj("BackgroundCamera", 0, 2, -10);
        background.AddComponent<Camera>();
        background.AddComponent<CFX_Demo_RotateCamera>().rotationCenter = Obj("MenuCenter").transform;
    }

    static void CharacterScene()
    {
        var select = Obj("CharacterSelection").AddComponent<character_Selection>();
        select.James = Models("James", 4);
        select.Nina = Models("Nina", 4);
        select.Mike = Models("Mike", 4);
        select.Alice = Models("Alice", 4);
        select.Mia = Models("Mia", 4);
        Fill(select, "NotEnoughMoneyPanel");
    }

    static void WeaponsScene()
    {
        var shop = Obj("WeaponsSelection").AddComponent<Weapons_Selection>();
        shop.HandGuns = Models("HandGuns", 2);
        shop.AssaultRifles = Models("AssaultRifles", 3);
        shop.ShotGuns = Models("ShotGuns", 2);
        shop.SubMachineGuns = Models("SubMachineGuns", 2);
        shop.Snipers = Models("Snipers", 2);
        Fill(shop, "SettingsPanel", "InsufficentPanel");
    }

    static GameObject Character(string name)
    {
        // All five characters carry the Player tag but start hidden. A Player lookup finds only
        // one that has been shown.
        var c = Obj(name, tag: "Player", active: false);
        Box(c, 1, 1, 1);
        c.AddComponent<CharacterHealth>();
        c.AddComponent<CharacterMotor>();
        c.AddComponent<SlowMo>();
        c.AddComponent<Animator>();
        var weapons = c.AddComponent<GP_Weapons_Management>();
        weapons.HandGun = Models(name + "HandGun", 2, c.transform);
        weapons.HandGun[1].AddComponent<MeshRenderer>();
        weapons.Assault = Models(name + "Assault", 3, c.transform);
        weapons.ShotGun = Models(name + "ShotGun", 2, c.transform);
        weapons.SMG = Models(name + "SMG", 2, c.transform);
        weapons.Sniper = Models(name + "Sniper", 2, c.transform);
        // The head sits 1.6 above the character, the camera's first line of sight. Its follower is
        // a separate object at the origin, not a child.
        Obj(name + "HeadFollower").AddComponent<followHead>().head = Obj(name + "Head", 0, 1.6f, 0, c.transform);
        return c;
    }

    /// <summary>
    /// Numbers enemies across all waves of one mission. Level 1's waves of 4, 3 and 3 become Enemy1
    /// to Enemy10. Mission resets it to zero.
    /// </summary>
    static int enemyCount;

    /// <summary>Enemies stand in a row to the right of the player's first line of sight, at depth z.</summary>
    static GameObject[] Enemies(int count, float z, GameObject pickup, bool active = false) =>
        Enumerable.Range(0, count).Select(i => Enemy("Enemy" + ++enemyCount, 2 + 3 * i, z, pickup, active)).ToArray();

    static GameObject Enemy(string name, float x, float z, GameObject pickup, bool active)
    {
        var e = Obj(name, x, 0, z, tag: "soldier");
        // A centerY of 0.5 makes the box span heights 0 to 1 above the enemy's feet.
        Box(e, 1, 1, 1, centerY: 0.5f);
        e.AddComponent<CharacterHealth>();
        e.AddComponent<Gun>();
        e.AddComponent<Enemy_Randomization>();
        e.AddComponent<Destroy>();
        e.AddComponent<Give_Health>().Effect = pickup;
        e.AddComponent<Explosion_Detection>();
        // The head has its own tagged box at height 1.6. The head, body and point children are
        // placed at the enemy's x and z in world coordinates.
        Box(Obj(name + "Head", x, 1.6f, z, e.transform, "head"), 0.6f, 0.6f, 0.6f);
        Obj(name + "Body", x, 0.5f, z, e.transform);
        Obj(name + "Point", x, 1.6f, z, e.transform);
        // Hidden only after everything is attached, so each wave is complete when a script shows
        // it.
        e.SetActive(active);
        return e;
    }

    static GameObject Prefab(string name, params Type[] components)
    {
        var g = Obj(name);
        foreach (Type t in components) g.AddComponent(t);
        // Engine.Prefab receives the object only once all components are on it.
        return Engine.Prefab(g);
    }

    static void Mission(int level)
    {
        enemyCount = 0;
        GameObject[] characters = { Character("James"), Character("Nina"), Character("Mike"), Character("Alice"), Character("Mia") };
        var general = Obj("General").AddComponent<General>();
        general.characters = characters;
        // The first character, James, is the starting Player.
        general.Player = characters[0];

        // Placed at height 1.6 and x 0, 3 behind the origin. This is the first line of sight that
        // the props and enemies stay clear of.
        var camera = Obj("MainCamera", 0, 1.6f, -3, tag: "MainCamera");
        general.MainCamera = camera;
        general.NormalCamera = camera.AddComponent<Camera>();
        camera.AddComponent<ThirdPersonCamera>();
        var crosshair = camera.AddComponent<CrosshairChanger>();
        camera.AddComponent<MotionBlur>();
        general.ScopeCamera = Obj("ScopeCamera").AddComponent<Camera>();
        crosshair.bullet = Bullet();

        var map = Obj("Map");
        var mapController = map.AddComponent<MapCanvasController>();
        var inner = Obj("InnerMap", parent: map.transform);
        mapController.innerMap = inner.AddComponent<InnerMap>();
        inner.GetComponent<RectTransform>().sizeDelta = new Vector2(200, 200);
        var arrow = Obj("MapArrow", parent: map.transform);
        arrow.AddComponent<Image>();
        mapController.mapArrow = arrow.AddComponent<MapArrow>();
        mapController.markerGroup = Obj("MarkerGroup", parent: inner.transform).AddComponent<MarkerGroup>();
        general.Map = map;

        // Set before Fill so that Fill keeps these sliders.
        general.Difficulty = Slider("Difficulty", 2);
        general.Volume = Slider("Volume", 1);
        Fill(general, "PauseUI", "CompleteUI", "FailUI", "QuitUI", "WeaponsUI", "headshotImg", "tutorial", "Scope_panel",
            "magnum", "ak", "m16", "sc17", "shot1", "shot2", "smg1", "smg2", "sniper1", "sniper2");

        AirStrikeRig(camera);
        Props(camera);
        var pickup = Obj("HealthPickup");
        pickup.AddComponent<Health_Effect>();
        Box(pickup, 0.5f, 0.5f, 0.5f, true);
        // The pickup object becomes a prefab, and that prefab is the Effect of every enemy's
        // Give_Health.
        Objectives(level, characters, Engine.Prefab(pickup));
    }

    static GameObject Bullet()
    {
        var bullet = Obj("bullet");
        Box(bullet, 0.3f, 0.3f, 0.3f, true);
        var action = bullet.AddComponent<Action>();
        // Back sits 0.3 behind the bullet. The action camera sits 1 behind and 0.3 above it.
        action.Back = Obj("Back", 0, 0, -0.3f, bullet.transform);
        action.Center = Obj("Center", parent: bullet.transform);
        action.ActionCamera = Obj("ActionCamera", 0, 0.3f, -1, bullet.transform);
        action.ActionCamera.AddComponent<Camera>();
        action.Blood = Prefab("Blood", typeof(DecalDestroyer), typeof(CFX_Demo_RandomDir));
        return Engine.Prefab(bullet);
    }

    static void AirStrikeRig(GameObject camera)
    {
        var strike = Obj("AirStrikeManager").AddComponent<AirStrike>();
        strike.MainCamera = camera;
        strike.MapCamera = Obj("MapCamera", 0, 50, 20, active: false);
        // Pitched 90 degrees, so the camera looks straight down from 50 up and 20 ahead.
        strike.MapCamera.transform.rotation = Quaternion.Euler(90, 0, 0);
        // With the stub camera's ScreenToWorldPoint, the screen height spans 2 × 36 = 72 world
        // units.
        strike.MapCamera.AddComponent<Camera>().orthographicSize = 36;
        strike.Defaultposition = new Vector3(0, -1000, 0);
        // The strike trigger waits 1000 below ground, at Defaultposition.
        strike.cube = Obj("cube", 0, -1000, 0, tag: "airstrike");
        Box(strike.cube, 10, 10, 10, true);
        strike.Explosion = Prefab("Explosion", typeof(DestroyEffect), typeof(CFX_AutoStopLoopedEffect), typeof(CFX_Demo_Translate),
            typeof(WFX_LightFlicker));
        var aircraft = Obj("AirCraft");
        // The missile starts hidden, one unit below the aircraft.
        aircraft.AddComponent<AirCraft>().Missile = Obj("Missile", 0, -1, 0, aircraft.transform, active: false);
        strike.AirCraft = Engine.Prefab(aircraft);
        strike.InitialPointForAirCraft = Obj("InitialPointForAirCraft", 0, 30, -40);
    }

    /// <summary>Things that only move or show.</summary>
    static void Props(GameObject camera)
    {
        // Stands at x 20, far off the line of sight. Its parts take world positions near it.
        var helicopter = Obj("Helicopter", 20, 10, 60);
        Obj("HeliGun", 20, 9, 62, helicopter.transform).AddComponent<Gun_Rotate>();
        Obj("HeliRotor", 20, 11, 60, helicopter.transform).AddComponent<rotater>();
        Obj("BigMotor", 20, 12, 60, helicopter.transform).AddComponent<rotateBigMotor>();
        Obj("SmallMotor", 20, 11, 56, helicopter.transform).AddComponent<rotateSmallMotor>();
        Obj("Sign", -6, 0, 40).AddComponent<Lookat>().MainCamera = camera;
        Obj("MuzzleFlash", 0.3f, 1.2f, 0.8f).AddComponent<Destroy_Effect>();
    }

    static GameObject Point(string name, string tag, float z, bool active, bool trigger = false)
    {
        var p = Obj(name, 0, 0, z, tag: tag, active: active);
        // 4 wide and 1 high, centred at ground level, so it stays under the 1.6 sight line.
        // Trigger points are 4 deep, and solid ones 1 deep.
        Box(p, 4, 1, trigger ? 4 : 1, trigger);
        return p;
    }

    static GameObject CompleteBox(string name, float z, bool active)
    {
        var box = Point(name, "complete", z, active, true);
        box.AddComponent<Lvl2_Complete>();
        return box;
    }

    /// <summary>
    /// Sets a public field by name. Used where the script's type is chosen at run time.
    /// </summary>
    static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

    /// <summary>Each mission's own script, its points, enemies and completion, as its briefing says.</summary>
    static void Objectives(int level, GameObject[] characters, GameObject pickup)
    {
        if (level <= 2)
        {
            // Only point1 starts active. The fourth point carries the complete tag.
            GameObject[] points = { Point("point1", "point1", 6, true), Point("point2", "point2", 12, false),
                Point("point3", "point3", 18, false), Point("point4", "complete", 24, false) };
            // Level 1 has waves of 4, 3 and 3, and level 2 has 2, 2 and 3. The waves stand at
            // depths 16, 22 and 28.
            int[] waves = level == 1 ? new[] { 4, 3, 3 } : new[] { 2, 2, 3 };
            GameObject[][] enemies = { Enemies(waves[0], 16, pickup), Enemies(waves[1], 22, pickup), Enemies(waves[2], 28, pickup) };
            foreach (GameObject c in characters)
            {
                // Each of the five characters gets its own script, and all of them refer to the
                // same shared points and waves.
                var script = c.AddComponent(level == 1 ? typeof(Streets_Part1) : typeof(Streets_Part2));
                for (int i = 0; i < 4; i++) Set(script, "point" + (i + 1), points[i]);
                for (int i = 0; i < 3; i++) Set(script, "EnemiesWave" + (i + 1), enemies[i]);
            }
        }
        else if (level == 9)
        {
            var wave1Point = Point("wave1Point", "point1", 6, true);
            var wave2point = Point("wave2point", "point2", 12, false);
            var completePoint = Point("completePoint", "complete", 18, false);
            GameObject[] wave1 = Enemies(2, 16, pickup), wave2 = Enemies(2, 22, pickup);
            foreach (GameObject c in characters)
            {
                var script = c.AddComponent<Lvl9_HQ>();
                script.wave1Point = wave1Point;
                script.wave2point = wave2point;
                script.completePoint = completePoint;
                script.enemyWave1 = wave1;
                script.enemyWave2 = wave2;
            }
        }
        else if (level == 10)
        {
            var script = Obj("Lvl10_HQ").AddComponent<Lvl10_HQ>();
            // Unlike the other levels, these enemies are active from the start.
            script.enemies = Enemies(5, 18, pickup, true);
            script.CompleteBox = CompleteBox("CompleteBox", 28, false);
        }
        else if (level == 12 || level == 15)
        {
            // Level 12 completes at depth 20 beside the laptop at x -3. Level 15 completes at
            // depth 4 and adds Test to every character.
            CompleteBox("CompleteBox", level == 12 ? 20 : 4, true);
            if (level == 12) Obj("Laptop", -3, 0, 20, tag: "lp");
            else foreach (GameObject c in characters) c.AddComponent<Test>();
        }
        else
        {
            var marker = Obj(Names[level], 0, 0, 8);
            Box(marker, 4, 1, 4, true);
            // Looks up the script type by the scene's name in the assembly named Game, such as
            // "Lvl3_theCity, Game".
            var script = marker.AddComponent(Type.GetType(Names[level] + ", Game"));
            Set(script, "Effect", Obj("Effect", 0, 0, 8));
            // The enemy count is indexed by level: level 4 gets 6, level 13 gets 2, and level 8
            // gets 4.
            Set(script, "Enemies", Enemies(new[] { 0, 0, 0, 3, 6, 3, 4, 3, 4, 0, 0, 4, 0, 2, 4 }[level], 18, pickup));
            // Level 3 ends at a CompletePoint, and level 5 has a server instead of a box. Level 4
            // gets no completion object. The remaining levels get a CompleteBox at depth 28.
            if (level == 3) Set(script, "CompletePoint", CompleteBox("CompletePoint", 28, false));
            else if (level == 5)
            {
                var server = Obj("Server", -6, 0, 18);
                Box(server, 2, 2, 2);
                server.AddComponent<Expolsion>();
                Set(script, "Server", server);
            }
            else if (level != 4) Set(script, "CompleteBox", CompleteBox("CompleteBox", 28, false));
        }
    }
}
