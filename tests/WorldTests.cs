/*
 * Drives missions through text commands and checks the scene afterwards: bullet-camera shots, air
 * strikes chosen on the map, slow motion, health pickups, enemy gun damage, wave and trigger
 * progress, and how long effects live. Every test relies on Play's constructor restoring statics,
 * PlayerPrefs and the engine, so a static such as MainMenu.autoshoot set inside one test does not
 * carry into the next. Small helpers turn common steps into commands: killing a range of enemies
 * and waiting out their removal, turning a world point into a map tap, and aiming and firing at a
 * head. Timings assume frames of 0.02 s, which is what the explosion test counts with.
 */
using System.Linq;
using CoverShooter;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class WorldTests : Play
{
    /// <summary>
    /// Find returns null for a missing object, so this throws once the named object is gone.
    /// </summary>
    static float Health(string name) => Get<CharacterHealth>(name).Health;

    /// <summary>Kills Enemy{from}..Enemy{to} and waits past their 3 s removal.</summary>
    static void Kill(int from, int to)
    {
        // 1000 is ten times the 100 health an untouched enemy has in the air-strike test, so each
        // named enemy dies in one call.
        for (int i = from; i <= to; i++) Get<CharacterHealth>("Enemy" + i).Deal(1000);
        Do("wait 3.2");
    }

    /// <summary>
    /// Range takes a count, so from 1 to 4 checks Enemy1 through Enemy4; to one below from gives an
    /// empty range and true.
    /// </summary>
    static bool AllShown(int from, int to) => Enumerable.Range(from, to - from + 1).All(i => Shown("Enemy" + i));

    /// <summary>
    /// Maps a world point to a map tap: (5, 18) becomes 640 + 50 = 690 and 360 + 10 * (18 - 20) =
    /// 340, the tap the air-strike test sends by hand.
    /// </summary>
    static void Strike(float x, float z) =>
        Do($"click AirStrike.AirStrikeBUTTON\ntap {640 + 10 * x} {360 + 10 * (z - 20)}");

    /// <summary>
    /// Compares the unit forward vector with the unit direction to the target; a difference under
    /// 0.001 means both point the same way.
    /// </summary>
    static bool Facing(Transform t, Vector3 target) =>
        (t.rotation * Vector3.forward - (target - t.position).normalized).magnitude < 1e-3f;

    /// <summary>Aims at an enemy's head (level 10's enemies stand) and fires, by button or by auto-shoot.</summary>
    static void Fire(bool autoshoot = false, string enemy = "Enemy1") =>
        Do($"face Player {enemy}Head\nhold Aim" + (autoshoot ? "" : "\nhold Fire") + "\nwait 0.5\nrelease Fire");

    /// <summary>
    /// Runs once holding Fire and once with auto-shoot on, where Fire leaves out hold Fire and the
    /// shot has to come from auto-shoot.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void BulletCamera_KillsEnemyLeavesBloodGivesCameraBack(bool autoshoot)
    {
        // Set before Mission so the scene starts with it; Play restores statics before each test,
        // so the value does not leak.
        MainMenu.autoshoot = autoshoot;
        Mission(10);
        Fire(autoshoot);
        // While the bullet flies, the action camera replaces the main one and time runs below
        // normal speed.
        Assert.False(Shown("MainCamera"));
        Assert.True(Shown("ActionCamera"));
        Assert.True(Time.timeScale < 1);
        Do("release Aim\nwait 4");
        Assert.Null(Find("bullet"));
        Assert.Equal(0, Health("Enemy1"));
        Assert.NotNull(Find("Blood"));
        Assert.True(Shown("MainCamera"));
        // Assert.Single fails on zero or on more than one, so Back and Center must each still have
        // exactly one collider or body after the shot.
        Assert.Single(Find("Back").GetComponents<BoxCollider>());
        Assert.Single(Find("Center").GetComponents<Rigidbody>());
        Fire(autoshoot, "Enemy2"); // the first bullet's detached parts have fallen out of the way
        Do("release Aim\nwait 4");
        Assert.Equal(0, Health("Enemy2"));
    }

    [Fact]
    public void BulletCamera_RemovesItselfWhenItsEnemyIsGone()
    {
        Mission(10);
        Fire();
        Assert.NotNull(Find("bullet"));
        // This is UnityEngine.Object, as System is not imported; destroying the target mid-flight
        // must remove the bullet and bring back the main camera within 0.1 s.
        Object.Destroy(Find("Enemy1"));
        Do("wait 0.1");
        Assert.Null(Find("bullet"));
        Assert.True(Shown("MainCamera"));
    }

    [Fact]
    public void BulletCamera_SpeedsUpToNormalTimeAtMost()
    {
        Mission(10);
        Fire();
        Find("Enemy1Head").tag = "Untagged"; // no head trigger ends the flight
        Do("wait 10");
        // Ten seconds on, the scale equals 1 exactly, so it rises back to normal but not past it.
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void AirStrike_MapTouchSendsAircraftAndBlastKillsInside()
    {
        Mission(10);
        // M turns the map camera on and Escape turns it off; the strike button opens the same map.
        Do("key M");
        Assert.True(Shown("MapCamera"));
        Assert.False(Shown("MainCamera"));
        Do("key Escape");
        Assert.False(Shown("MapCamera"));
        Do("click AirStrike.AirStrikeBUTTON");
        Assert.True(Shown("MapCamera"));
        Do("tap 690 340\nwait 1.6"); // world point (5, 18)
        Assert.True(Shown("MainCamera"));
        Assert.True(Shown("Missile"));
        Assert.True(Facing(Find("Missile").transform, Find("cube").transform.position));
        // Still at full health 1.6 s after the tap, so damage waits for the blast.
        Assert.Equal(100, Health("Enemy1"));
        Do("wait 1.5");
        Assert.NotNull(Find("Explosion"));
        // The blast at (5, 18) kills Enemy1 to Enemy3 and leaves Enemy4 at 100, outside its reach.
        Assert.Equal(new float[] { 0, 0, 0, 100 }, new[] { 1, 2, 3, 4 }.Select(i => Health("Enemy" + i)));
        Do("key F\nwait 0.04\nkey M"); // in slow motion, pressed in a frame with no physics step
        Assert.True(Shown("MapCamera"));
    }

    [Fact]
    public void SlowMotion_FOrButtonSlowsTo025For1point5sWithBlur()
    {
        Mission(1);
        // Still slowed at 5.8 s and normal by 6.2 s, which fits 1.5 s of scaled time at 0.25
        // lasting 6 s.
        Do("key F\nwait 5.8");
        Assert.Equal(0.25f, Time.timeScale);
        Assert.True(Get<MotionBlur>("MainCamera").enabled);
        Do("wait 0.4");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Get<MotionBlur>("MainCamera").enabled);
        // The on-screen button starts the same 0.25 slowdown.
        Do("click SlowMo.SlowButton\nwait 0.1");
        Assert.Equal(0.25f, Time.timeScale);
        Do("wait 3.04\nkey F\nwait 4"); // pressed again in a frame with no physics step
        // The check falls 0.1 + 3.04 + 4 = 7.14 s after the button, past the 6 s one slowdown
        // lasts, so the second press started it again.
        Assert.Equal(0.25f, Time.timeScale);
    }

    [Theory]
    [InlineData(95, 100)]
    [InlineData(50, 60)]
    [InlineData(100, 100)]
    public void HealthPickup_DriftsToPlayerHeals10UpTo100(float before, float after)
    {
        Mission(10);
        Do("move Player 0 0 -20"); // out of the enemies' 30 m range
        // Set directly so the pickup adds to a known value: 95 and 100 stop at 100, and 50 gives
        // 60.
        Get<CharacterHealth>("Player").Health = before;
        Get<CharacterHealth>("Enemy1").Deal(1000);
        Do("wait 1");
        float z = Find("HealthPickup").transform.position.z;
        // Between 12 and the player's z of -20, so after one second the pickup is on its way
        // without having arrived.
        Assert.True(z < 12 && z > -20);
        Do("wait 5");
        // Six seconds in, the pickup has been taken and removed.
        Assert.Null(Find("HealthPickup"));
        Assert.Equal(after, Health("Player"));
    }

    [Theory]
    [InlineData(0, 0.5f)]
    [InlineData(1, 2.5f)]
    [InlineData(2, 5f)]
    public void EnemyGuns_DamageByDifficultyTable_HurtsPlayer(float difficulty, float damage)
    {
        // Set before Mission so the guns read it as the scene starts; 0, 1 and 2 give damage 0.5,
        // 2.5 and 5.
        MainMenu.Difficultyint = difficulty;
        Mission(10);
        Do("wait 1.1");
        var gun = Get<Gun>("Enemy1");
        // With damage 5 the player ends at 100 - 5 * 5 = 75.
        Assert.Equal(damage, gun.Damage);
        // Clip and ClipSize are checked by range, not by exact value.
        Assert.InRange(gun.Clip, 4, 29);
        Assert.InRange(gun.ClipSize, 5, 29);
        Assert.Equal(100 - 5 * damage, Health("Player")); // five enemies in range, one shot each
    }

    [Fact]
    public void DeadEnemy_RemovedAfter3s()
    {
        Mission(10);
        Get<CharacterHealth>("Enemy1").Deal(1000);
        // Still there at 2.9 s and gone by 3.1 s, while Enemy2 is untouched.
        Do("wait 2.9");
        Assert.NotNull(Find("Enemy1"));
        Do("wait 0.2");
        Assert.Null(Find("Enemy1"));
        Assert.NotNull(Find("Enemy2"));
    }

    [Theory]
    [InlineData(1, 4, 3, 3)]
    [InlineData(2, 2, 2, 3)]
    public void Streets_WavesAtPointsThenComplete(int level, int w1, int w2, int w3)
    {
        Mission(level);
        int first = 1;
        // Each tuple is a trigger point, the marker that must appear after its wave, the wave's
        // size and the z to walk to; first steps through enemy numbers, so level 1 uses Enemy1-4,
        // Enemy5-7 and Enemy8-10.
        foreach (var (point, next, size, z) in new[] { ("point1", "point2", w1, 6), ("point2", "point3", w2, 12), ("point3", "point4", w3, 18) })
        {
            Assert.False(Shown("Enemy" + first));
            Do($"move Player 0 0 {z}\nwait 0.3");
            // Reaching a point hides it and shows its whole wave, while the next point stays
            // hidden until every enemy of the wave is dead.
            Assert.False(Shown(point));
            Assert.True(AllShown(first, first + size - 1));
            Assert.False(Shown(next));
            Kill(first, first + size - 1);
            Assert.True(Shown(next));
            first += size;
        }
        // Past the last point, CompleteUI shows about a second later.
        Do("move Player 0 0 24\nwait 1.1");
        Assert.True(Shown("CompleteUI"));
    }

    [Fact]
    public void Lvl9_TwoWavesThenCompletePoint()
    {
        Mission(9);
        // Enemy3 stays hidden until the second point, which appears only once the first wave is
        // dead.
        Do("move Player 0 0 6\nwait 0.1");
        Assert.True(AllShown(1, 2));
        Assert.False(Shown("Enemy3"));
        Kill(1, 2);
        Assert.True(Shown("wave2point"));
        Do("move Player 0 0 12\nwait 0.1");
        Assert.True(AllShown(3, 4));
        Assert.False(Shown("completePoint"));
        Kill(3, 4);
        Do("move Player 0 0 18\nwait 1.1");
        Assert.True(Shown("CompleteUI"));
    }

    /// <summary>
    /// Enemies are woken by walking to z 8; box is what must show before completion, and null means
    /// CompleteUI comes as soon as the last enemy dies.
    /// </summary>
    [Theory]
    [InlineData(3, 3, "CompletePoint")]
    [InlineData(4, 6, null)] // finishes at once
    [InlineData(6, 4, "CompleteBox")]
    [InlineData(7, 3, "CompleteBox")]
    [InlineData(8, 4, "CompleteBox")]
    [InlineData(11, 4, "CompleteBox")]
    [InlineData(13, 2, "CompleteBox")]
    [InlineData(14, 4, "CompleteBox")]
    public void TriggerLevels_WakeEnemiesThenShowCompletion(int level, int enemies, string box)
    {
        Mission(level);
        Assert.False(Shown("Enemy1"));
        Do("move Player 0 0 8\nwait 0.1");
        Assert.True(AllShown(1, enemies));
        Assert.False(Shown("Effect"));
        // All but the last enemy die, so level 13 kills only Enemy1, and completion must not
        // appear yet.
        Kill(1, enemies - 1);
        Do("wait 1");
        Assert.False(Shown(box ?? "CompleteUI"));
        Kill(enemies, enemies);
        if (box != null)
        {
            Assert.True(Shown(box));
            // Walking to z 28 reaches the shown box.
            Do("move Player 0 0 28");
        }
        Do("wait 1.1");
        Assert.True(Shown("CompleteUI"));
    }

    [Fact]
    public void Lvl5_FinishesOnceEnemiesAndServerAreGone()
    {
        Mission(5);
        Do("move Player 0 0 8\nwait 0.1");
        // Killing all three enemies is not enough while the Server remains.
        Kill(1, 3);
        Do("wait 1.1");
        Assert.False(Shown("CompleteUI"));
        // A tap at 640 - 60 = 580 and 360 - 20 = 340, world point (-6, 18).
        Strike(-6, 18);
        Do("wait 3.2");
        Assert.Null(Find("Server"));
        Do("wait 1.1");
        Assert.True(Shown("CompleteUI"));
    }

    [Fact]
    public void Lvl10_StandingEnemiesThenCompleteBox()
    {
        Mission(10);
        // Level 10's five enemies are shown from the start, with no trigger to reach.
        Assert.True(AllShown(1, 5));
        Kill(1, 4);
        Assert.False(Shown("CompleteBox"));
        Kill(5, 5);
        Assert.True(Shown("CompleteBox"));
        Do("move Player 0 0 28\nwait 1.1");
        Assert.True(Shown("CompleteUI"));
    }

    [Fact]
    public void Lvl12_CompleteBoxTakesLaptop()
    {
        Mission(12);
        // Reaching z 20 removes the laptop and completes the mission.
        Assert.NotNull(Find("Laptop"));
        Do("move Player 0 0 20\nwait 1.1");
        Assert.Null(Find("Laptop"));
        Assert.True(Shown("CompleteUI"));
    }

    [Fact]
    public void Test_WalksWithMotorOffIntoCompleteBox()
    {
        Mission(15);
        Do("wait 1");
        Assert.False(Get<CharacterMotor>("Player").enabled);
        // Mission's own frame plus the 50 frames of 0.02 s in one second make 51 frames.
        Assert.Equal(0.51f, Find("Player").transform.position.z, 2); // 0.01 a frame
        Do("wait 3");
        float z = Find("Player").transform.position.z;
        Do("wait 0.5");
        // An unchanged z over half a second means the scripted walk has stopped and the motor is
        // back on.
        Assert.Equal(z, Find("Player").transform.position.z);
        Assert.True(Get<CharacterMotor>("Player").enabled);
        Assert.True(Shown("CompleteUI"));
    }

    [Fact]
    public void Explosion_StopsItsParticlesAndTranslateThenGoneAt2point5s()
    {
        Mission(10);
        Strike(5, 18);
        while (Find("Explosion") == null) Engine.Frame();
        Engine.Frame(); // made in the strike's Update, it starts on the next frame
        var boom = Find("Explosion");
        Vector3 start = boom.transform.position;
        bool light = boom.GetComponent<Light>().enabled;
        Do("wait 0.1");
        Assert.True(boom.GetComponent<ParticleSystem>().isPlaying);
        // The light's enabled flag has changed within 0.1 s.
        Assert.NotEqual(light, boom.GetComponent<Light>().enabled);
        Assert.True(boom.transform.position.z > start.z + 2);
        int frames = 5; // its age
        var stopped = false;
        // Counts frames until the explosion is gone; stopped keeps the value read on the last
        // frame.
        while (Find("Explosion") != null)
        {
            Engine.Frame();
            frames++;
            stopped = !boom.GetComponent<ParticleSystem>().isPlaying && !boom.GetComponent<CFX_Demo_Translate>().enabled;
        }
        Assert.True(stopped);
        // At 0.02 s a frame this accepts 123 to 127 frames, 2.46 to 2.54 s.
        Assert.InRange(frames * 0.02f, 2.45f, 2.55f);
    }

    [Fact]
    public void Blood_LastsFor5sTurnedAboutYOnly()
    {
        Mission(10);
        Fire();
        while (Find("Blood") == null) Engine.Frame();
        // Taken on the blood's first frame.
        Quaternion turn = Find("Blood").transform.rotation;
        Do("wait 4.9");
        // Present at 4.9 s and gone by 5.1 s.
        Assert.NotNull(Find("Blood"));
        Do("wait 0.2");
        Assert.Null(Find("Blood"));
        // CFX_Demo_RandomDir: a random heading, upright
        Assert.Equal(Vector3.up, turn * Vector3.up);
    }

    [Fact]
    public void MissionProps_MuzzleFlashGoneAfter0point1s_PartsTurnAndFollow()
    {
        // Mission 1 as character 2.
        Mission(1, 2);
        string[] parts = { "HeliGun", "HeliRotor", "BigMotor", "SmallMotor" };
        Quaternion[] before = parts.Select(p => Find(p).transform.rotation).ToArray();
        Do("wait 0.08");
        // The flash exists at 0.08 s and is gone by 0.2 s.
        Assert.NotNull(Find("MuzzleFlash"));
        Do("wait 0.02\nmove Player 1 0 5\nface Player Sign\nwait 0.1");
        Assert.Null(Find("MuzzleFlash"));
        for (int i = 0; i < parts.Length; i++) Assert.NotEqual(before[i], Find(parts[i]).transform.rotation);
        Assert.True(Facing(Find("Sign").transform, Find("MainCamera").transform.position));
        // The follower sits 1.6 above the player's (1, 0, 5) and copies the player's rotation.
        Assert.Equal(new Vector3(1, 1.6f, 5), Find("NinaHeadFollower").transform.position);
        Assert.Equal(Find("Player").transform.rotation, Find("NinaHeadFollower").transform.rotation);
    }

    [Fact]
    public void MenuRotaters_TurnImagesAndCircleCamera()
    {
        Engine.LoadLevel(0);
        string[] parts = { "PlayImage", "SettingsIcon", "Ring", "BackgroundCamera" };
        Quaternion[] before = parts.Select(p => Find(p).transform.rotation).ToArray();
        Vector3 camera = Find("BackgroundCamera").transform.position;
        Do("wait 0.1");
        for (int i = 0; i < parts.Length; i++) Assert.NotEqual(before[i], Find(parts[i]).transform.rotation);
        Assert.NotEqual(camera, Find("BackgroundCamera").transform.position);
        // Equal distance from the origin to three decimals, so the camera moves on a circle around
        // it.
        Assert.Equal(camera.magnitude, Find("BackgroundCamera").transform.position.magnitude, 3);
    }

    [Fact]
    public void Minimap_ArrowTurnsAndMapMovesWithPlayer()
    {
        Mission(1);
        Do("move Player 6 0 6\nface Player point1\nwait 0.02"); // heading 270
        // Heading 270 shows as 90 on the arrow, -270 wrapped into 0 to 360.
        Assert.Equal(90, Find("MapArrow").transform.eulerAngles.z, 2);
        var map = Get<RectTransform>("MarkerGroup").anchoredPosition;
        // The player at x 6, z 6 gives -6 * 10 = -60 on both map axes.
        Assert.Equal((-60f, -60f), (map.x, map.y)); // -position * radius 100 / 10
    }
}
