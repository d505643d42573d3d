/*
 * Tests load a mission through Play's Mission helper, passing the mission index and optionally a
 * character number, then script input with Do (move, face, hold and release a control, click, tap,
 * wait). They check the HUD, the pause, quit, complete and fail panels, the weapon choice, the
 * scope, the crosshair flags and the saved rewards. Health, Slot and Bar read the Player object's
 * health, current weapon slot and health-bar colour each time they are used. Static flags such as
 * MainMenu.autoshoot, General.complete and CrosshairChanger.redcross are set or read directly
 * between frames.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using CoverShooter;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : Play
{
    static float Health => Get<CharacterHealth>("Player").Health;
    static int Slot => Get<CharacterMotor>("Player").CurrentWeapon;
    static Color Bar => Get<Image>("Health").color;
    /// <summary>
    /// The line is escaped so that brackets match literally; matches are counted without overlap.
    /// </summary>
    int Count(string line) => Regex.Matches(Output, Regex.Escape(line)).Count;
    /// <summary>
    /// This is true when the last middle-left medium banner shown comes after the last banner
    /// removal. With no removal at all, LastIndexOf gives -1, so any such banner counts; with
    /// neither line, it is false.
    /// </summary>
    bool PanelBannerStays => Output.LastIndexOf("banner MediumRectangle MIDDLE_LEFT shown") > Output.LastIndexOf("banner removed");

    [Fact]
    public void MissionStart_ShowsChosenCharacterSettingsTutorialOnceAndBanner()
    {
        MainMenu.autoshoot = true;
        MainMenu.Difficultyint = 2;
        AudioListener.volume = 0.4f;
        // The second argument picks the character: Nina is shown, she is the Player object and the
        // map follows her transform.
        Mission(1, 2);
        Assert.True(Shown("Nina"));
        Assert.False(Shown("James"));
        Assert.Same(Find("Nina"), Find("Player"));
        Assert.Equal(100, Health);
        Assert.Same(Find("Nina").transform, Get<MapCanvasController>("Map").playerTransform);
        // Weapon slot not asserted: General.Start sets 2, the shown character's GP_Weapons_Management.Start 1 (reported).
        Assert.True(Shown("tutorial"));
        Assert.True(Get<Image>("autoOn").enabled);
        Assert.False(Get<Image>("autoOff").enabled);
        Assert.Equal(2, Get<Slider>("Difficulty").value);
        Assert.Equal(0.4f, Get<Slider>("Volume").value);
        Assert.Contains("[ads] AdMob banner Banner TOP_CENTER shown", Output);
        // Loading the mission again no longer shows the tutorial, so it appears only on the first
        // run.
        Mission(1, 2);
        Assert.False(Shown("tutorial"));
    }

    [Fact]
    public void Hud_HealthBarFollowsHealth_GaugesRefillThenTurnUsable()
    {
        MainMenu.Difficultyint = 2;
        Mission(10); // five guns in range, 5 damage each a second
        // The fills fit 25 health lost per elapsed second: 100 becomes 75 after 1.1 s (still green
        // at 75) and 50 after 2.1 s (yellow). The comparison uses 3 decimal places.
        Do("wait 1.1");
        Assert.Equal(0.75f, Get<Image>("Health").fillAmount, 3);
        Assert.True(Bar == Color.green);
        Do("wait 1");
        Assert.Equal(0.5f, Get<Image>("Health").fillAmount, 3);
        Assert.True(Bar == Color.yellow);

        Mission(1); // no enemy awake
        // After the air strike (a tap at a screen point) and slow motion, both gauges are part-way
        // refilled at 12 s with their buttons disabled; 60 s later both are full and usable again.
        Do("click AirStrike.AirStrikeBUTTON\ntap 640 360\nclick General.SlowButonFunction\nwait 12");
        Assert.InRange(Get<Image>("slowMo").fillAmount, 0.01f, 0.99f);
        Assert.InRange(Get<Image>("AirStrike").fillAmount, 0.01f, 0.99f);
        Assert.False(Get<Button>("SlowMotionButton").interactable);
        Assert.False(Get<Button>("AirStrikeButton").interactable);
        Do("wait 60");
        Assert.Equal(1, Get<Image>("slowMo").fillAmount);
        Assert.Equal(1, Get<Image>("AirStrike").fillAmount);
        Assert.True(Get<Button>("SlowMotionButton").interactable);
        Assert.True(Get<Button>("AirStrikeButton").interactable);
    }

    [Fact]
    public void PauseStopsSoundAndHarm_ResumeRestoresThem()
    {
        Mission(10); // its enemies shoot from the start
        // For 2.1 s of pause, the enemies that shoot from the start do no harm and the audio is
        // paused; 1 s after resuming, health has dropped.
        Do("click General.PauseFunction\nwait 2.1");
        Assert.True(Shown("PauseUI"));
        Assert.True(AudioListener.pause);
        Assert.Equal(100, Health);
        Do("click General.ResumeFunction\nwait 1");
        Assert.False(Shown("PauseUI"));
        Assert.False(AudioListener.pause);
        Assert.True(Health < 100);
    }

    [Fact]
    public void RestartMainMenuThroughLoading_QuitNoAndYes()
    {
        Mission(10);
        // Restart reloads mission 10 with full health. Quit No returns to the pause panel, and the
        // main-menu button goes through loading (18) before the menu (0) after 3 s.
        Do("wait 1.1\nclick General.RestartFunction\nwait 0.1");
        Assert.Equal(10, Application.loadedLevel);
        Assert.Equal(100, Health);
        Do("click QuitUI.SetActive"); // the pause panel's quit button
        Assert.True(Shown("QuitUI"));
        Do("click General.QuitNobutton");
        Assert.False(Shown("QuitUI"));
        Assert.True(Shown("PauseUI"));
        Do("click General.MainMenuFunction");
        Assert.Equal(18, Application.loadedLevel);
        Do("wait 3.1");
        Assert.Equal(0, Application.loadedLevel);
        Mission(10);
        Do("click QuitUI.SetActive\nclick General.QuitYesFunction");
        Assert.Contains("[app] the game quit", Output);
    }

    [Fact]
    public void WeaponsPanel_SelectShowsModelAndSwitchesSlot_BoughtWeaponsAppear()
    {
        // HG2 and SCOPE1 are saved, so the magnum and first sniper buttons appear beside the
        // deagle, while the second sniper and the AK do not. Character 3 is Mike.
        PlayerPrefs.SetInt("HG2", 1);
        PlayerPrefs.SetInt("SCOPE1", 1);
        Mission(1, 3);
        Do("wait 0.1\nclick General.WeaponSelection");
        Assert.True(Shown("WeaponsUI"));
        Assert.True(Shown("deagle") && Shown("magnum") && Shown("sniper1"));
        Assert.False(Shown("sniper2") || Shown("ak"));
        var picks = new[] { ("Ak", 2, "Assault0"), ("M16", 2, "Assault1"), ("Sc17", 2, "Assault2"), ("Shot1", 3, "ShotGun0"),
            ("Shot2", 3, "ShotGun1"), ("Smg1", 4, "SMG0"), ("Smg2", 4, "SMG1"), ("Sniper1", 5, "Sniper0"), ("Sniper2", 5, "Sniper1") };
        foreach (var (weapon, slot, model) in picks)
        {
            Do("click General.WeaponSelection\nclick General.Select" + weapon);
            Assert.False(Shown("WeaponsUI"));
            Assert.Equal(slot, Slot);
            // The last digit is dropped to find the model group; for example, "Assault2" gives the
            // group "MikeAssault". Every member found from index 0 up is checked, and only the one
            // matching the digit is shown.
            string group = "Mike" + model[..^1];
            for (int i = 0; Find(group + i) != null; i++) Assert.Equal(model[^1] - '0' == i, Shown(group + i));
        }
        Do("click General.SelectDeagle");
        Assert.Equal(1, Slot);
        Assert.True(Shown("MikeHandGun0"));
        // The magnum's model is checked through its MeshRenderer rather than Shown.
        Assert.False(Get<MeshRenderer>("MikeHandGun1").enabled);
        Do("click General.SelectMagnum");
        Assert.False(Shown("MikeHandGun0"));
        Assert.True(Get<MeshRenderer>("MikeHandGun1").enabled);
    }

    [Fact]
    public void Complete_PanelAfter1s_UnlocksNext_Pays100AndOneAdOnce_NextOpensBriefing()
    {
        MainMenu.LeveltoLoad = 12;
        Mission(12);
        // Moving the Player to z 20 completes mission 12. The panel appears after 1 s and Level13
        // is saved at once; after 3 s, 100 cash has been paid and exactly one ad shown. Next then
        // opens the following briefing in the menu.
        Do("move Player 0 0 20\nwait 0.9");
        Assert.False(Shown("CompleteUI"));
        Do("wait 0.2");
        Assert.True(Shown("CompleteUI"));
        Assert.Equal(1, Pref("Level13"));
        Do("wait 3");
        Assert.Equal(100, Pref("cash"));
        Assert.Equal(1, Count("[ads] StartApp ad shown"));
        Assert.True(PanelBannerStays);
        Do("click General.NextFunction\nwait 0.1");
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(Shown("LevelDescriptionPanel"));
        Assert.Equal("SERVE'S DOWN", Get<Text>("MissionTitle").text);
    }

    [Fact]
    public void Fail_AtHealth0_PanelAfter1sAndOneAd()
    {
        MainMenu.Difficultyint = 2;
        Mission(10);
        // Up to 500 frames are run until health reaches 0. The fail panel then appears after 1 s
        // with one ad and no cash.
        for (int i = 0; i < 500 && Health > 0; i++) Engine.Frame();
        Do("wait 0.9");
        Assert.False(Shown("FailUI"));
        Do("wait 0.2");
        Assert.True(Shown("FailUI"));
        Do("wait 3");
        Assert.Equal(1, Count("[ads] StartApp ad shown"));
        Assert.Equal(0, Pref("cash"));
        Assert.True(PanelBannerStays);
    }

    [Fact]
    public void Headshot_ShowsImageFor1_5sThenPays10()
    {
        Mission(10);
        Do("face Player Enemy1Head\nhold Aim\nhold Fire");
        // Frames are run until the head is hit. The image is still shown 1.4 s after Fire is
        // released and gone by 1.7 s, when the 10 cash has just been paid.
        for (int i = 0; i < 500 && !Action.headshot; i++) Engine.Frame();
        Do("release Fire\nwait 1.4");
        Assert.True(Shown("headshotImg"));
        Assert.Equal(0, Pref("cash"));
        Do("wait 0.3");
        Assert.False(Shown("headshotImg"));
        Assert.Equal(10, Pref("cash"));
    }

    [Fact]
    public void Scope_Weapon5AndAimSwapCameraAndPanel()
    {
        Mission(1);
        // Aiming with the starting weapon shows no scope. The first sniper, in slot 5, switches to
        // the scope camera at the main camera's position, and releasing Aim switches back.
        Do("wait 0.1\nhold Aim\nwait 0.1");
        Assert.False(Shown("Scope_panel"));
        Do("click General.SelectSniper1\nwait 0.1");
        Assert.True(Shown("Scope_panel"));
        Assert.True(Get<Camera>("ScopeCamera").enabled);
        Assert.False(Get<Camera>("MainCamera").enabled);
        Assert.Equal(Find("MainCamera").transform.position, Find("ScopeCamera").transform.position);
        Do("release Aim\nwait 0.1");
        Assert.False(Shown("Scope_panel"));
        Assert.False(Get<Camera>("ScopeCamera").enabled);
        Assert.True(Get<Camera>("MainCamera").enabled);
    }

    [Fact]
    public void AutoShootButtonsAndSlidersInPlay()
    {
        Mission(10);
        Do("click General.autoOnFunction");
        Assert.True(MainMenu.autoshoot);
        Assert.True(Get<Image>("autoOn").enabled && !Get<Image>("autoOff").enabled);
        Do("click General.autoOFFFunction");
        Assert.False(MainMenu.autoshoot);
        Assert.True(Get<Image>("autoOff").enabled && !Get<Image>("autoOn").enabled);
        Do("slide Difficulty 2\nslide Volume 0.3\nwait 0.1");
        Assert.Equal(2, MainMenu.Difficultyint);
        Assert.Equal(0.3f, AudioListener.volume);
        // Difficulty 2 gives Enemy1's gun 5 damage.
        Assert.Equal(5, Get<Gun>("Enemy1").Damage);
    }

    [Fact]
    public void Crosshair_RedOnEnemyInRange_BlackOnAnythingElseOrNotAiming()
    {
        Mission(5);
        // This is red on an enemy head in range. It turns black when the raised Server blocks the
        // view and when not aiming, red again on re-aiming, and black once the enemy moves 60
        // units aside.
        Do("move Player 0 0 8\nwait 0.1\nface Player Enemy1Head\nhold Aim\nwait 0.1");
        Assert.True(CrosshairChanger.redcross);
        Do("move Server -6 1.6 18\nface Player Server\nwait 0.1"); // raised into the line of sight
        Assert.False(CrosshairChanger.redcross);
        Assert.True(CrosshairChanger.blackcross);
        Do("face Player Enemy1Head\nwait 0.1\nrelease Aim\nwait 0.1");
        Assert.False(CrosshairChanger.redcross);
        Assert.True(CrosshairChanger.blackcross);
        Do("hold Aim\nwait 0.1");
        Assert.True(CrosshairChanger.redcross);
        Do("move Enemy1 60 0 8\nwait 0.1"); // nothing left in the line of sight
        Assert.False(CrosshairChanger.redcross);
        Assert.True(CrosshairChanger.blackcross);
    }

    [Fact]
    public void CompletingIndexN_UnlocksLevelNPlus1_Index15Nothing()
    {
        for (int n = 1; n <= 15; n++)
        {
            // Prefs are cleared for each index so that only this completion's unlock remains; the
            // filter ignores other keys such as cash.
            PlayerPrefs.DeleteAll();
            Mission(n);
            General.complete = true; // as the level's completion box sets it
            Do("wait 1.1");
            // Index n saves only Level{n+1}, so index 1 saves Level2 and index 15 saves no level
            // key.
            Assert.Equal(n < 15 ? new[] { "Level" + (n + 1) } : new string[0], PlayerPrefs.All.Keys.Where(k => k.StartsWith("Level")));
        }
    }

    [Theory]
    [InlineData("Deagle", 20, 0)]
    [InlineData("Ak", 45, 0)]
    [InlineData("Shot1", 17, 0)]
    [InlineData("Smg1", 35, 0)]
    [InlineData("Sniper1", 200, 0)]
    [InlineData("Deagle", 13, 1)] // lifted so the ray meets the body box, not the head
    public void CrosshairRangeEdges_ByWeaponForHeadAndBody(string weapon, float range, float lift)
    {
        Mission(10);
        // Red is shown only strictly inside the weapon's range: 0.05 inside is red and 0.05
        // outside is black.
        Do("click General.Select" + weapon + "\nhold Aim");
        foreach (float d in new[] { range - 0.05f, range + 0.05f })
        {
            // z is chosen so that the straight-line distance from the world origin stays d after
            // the lift; for example, d = 12.95 with lift 1 gives z ≈ 12.91. Invariant formatting
            // keeps '.' as the decimal point in the move command.
            float z = MathF.Sqrt(d * d - lift * lift);
            Do(FormattableString.Invariant($"move Enemy1 0 {lift} {z}\nwait 0.06"));
            Assert.Equal(d < range, CrosshairChanger.redcross);
            Assert.Equal(d > range, CrosshairChanger.blackcross);
        }
    }

    [Fact]
    public void HealthBarColourBands_At75And25()
    {
        Mission(1);
        // Green holds from 75 up, red from 25 down and yellow strictly between, as the pairs just
        // either side of each edge show.
        foreach (var (health, colour) in new[] { (75f, Color.green), (74.9f, Color.yellow), (25.1f, Color.yellow), (25f, Color.red) })
        {
            Get<CharacterHealth>("Player").Health = health;
            Do("wait 0.04");
            Assert.True(Bar == colour, "health " + health);
        }
    }
}
