/*
 * Tests drive the menu scenes through Play's scripted Do commands (click Class.Method, wait
 * seconds, slide, tap) and then check which objects are shown, the saved prefs, the loaded level
 * and the lines written to Output, such as ad, url, share and quit messages. As the asserts show,
 * level 0 is the main menu, 16 character selection, 17 weapon selection, 18 loading and 19 the
 * store. Most tests save prefs before a scene loads so that its start reads them, then click
 * through it. Several tests bracket a 0.5 s delay by checking at 0.4 s and again after 0.6 s.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// This is the exact tail Output must end with once a briefing opens: the old banner is removed
    /// first, then the middle-left banner is shown. Using EndsWith also proves that nothing was
    /// written after it.
    /// </summary>
    const string Swap = "[ads] AdMob banner removed\n[ads] AdMob banner Banner MIDDLE_LEFT shown\n";
    static string T(string name) => Get<Text>(name).text;
    static int Level => Application.loadedLevel;
    /// <summary>
    /// Counts occurrences by splitting, so the count is the pieces minus one. For example, "x[url]
    /// a\n" split on "[url] a\n" gives two pieces, which counts as 1. Overlapping matches are not
    /// counted.
    /// </summary>
    static int Count(string text, string part) => text.Split(part).Length - 1;

    /// <summary>
    /// All clicks run first, with no time between them, and then a single 0.02 s wait follows, so
    /// state changes the clicks cause in later frames are visible to the next assert.
    /// </summary>
    static void Tap(string type, params string[] methods)
    {
        foreach (string m in methods) Do($"click {type}.{m}");
        Do("wait 0.02");
    }
    /// <summary>
    /// M, C and W click methods on MainMenu, character_Selection and Weapons_Selection
    /// respectively.
    /// </summary>
    static void M(params string[] m) => Tap("MainMenu", m);
    static void C(params string[] m) => Tap("character_Selection", m);
    static void W(params string[] m) => Tap("Weapons_Selection", m);

    /// <summary>
    /// Loads the menu through Engine, not through a click, and waits 0.1 s so its start-up has run
    /// before the optional script. With the default empty script, only a trailing newline is added.
    /// </summary>
    static void Menu(string then = "")
    {
        Engine.LoadLevel(0);
        Do("wait 0.1\n" + then);
    }

    [Fact]
    public void MenuStart_HidesUnlockedPadlocksAndResetsSettings()
    {
        // Even n saves 0 and odd n saves 1. So, for example, Level2 stays locked and lock2 must
        // show, while Level3 is unlocked and lock3 must be hidden.
        for (int n = 2; n <= 15; n++) PlayerPrefs.SetInt("Level" + n, n % 2);
        // These values differ from the defaults, so the resets asserted below (autoshoot off,
        // difficulty 0, volume 1) are really caused by the menu's start.
        MainMenu.autoshoot = true;
        MainMenu.Difficultyint = 2;
        AudioListener.volume = 0.2f;
        Menu();
        for (int n = 2; n <= 15; n++) Assert.Equal(n % 2 == 0, Shown("lock" + n));
        Assert.False(MainMenu.autoshoot);
        Assert.True(Get<Image>("autoshootoff").enabled);
        Assert.False(Get<Image>("autoshooton").enabled);
        Assert.Equal(0, MainMenu.Difficultyint);
        Assert.Equal(1, AudioListener.volume);
        // The menu's start also saves AR1 as 1.
        Assert.Equal(1, Pref("AR1"));
        Assert.Contains("[ads] AdMob banner IABBanner TOP_RIGHT shown", Output);
    }

    [Fact]
    public void Play_OpensLevelsAfterHalfSecond_PagesStayWithin1To3()
    {
        // At 0.4 s the levels panel is still closed; after 0.2 s more (0.6 s in total) it is open,
        // which brackets the 0.5 s delay.
        Menu("click MainMenu.PlayButton\nwait 0.4");
        Assert.False(Shown("LevelsUI"));
        Do("wait 0.2");
        Assert.True(Shown("LevelsUI"));
        // For page n, only L{n} is shown, the previous button only above page 1 and the next
        // button only below page 3.
        void Page(int n)
        {
            for (int i = 1; i <= 3; i++) Assert.Equal(i == n, Shown("L" + i));
            Assert.Equal(n > 1, Shown("LvlPreviousButton"));
            Assert.Equal(n < 3, Shown("LvlNextbutton"));
        }
        Page(1);
        // Next is pressed three times from page 1, giving pages 2, 3, 3, and previous then gives
        // 2, 1, 1, so a press at either end leaves the page where it is.
        foreach (int n in new[] { 2, 3, 3 }) { M("LevelNextFunction"); Page(n); }
        foreach (int n in new[] { 2, 1, 1 }) { M("LevelPreviousFunction"); Page(n); }
    }

    [Fact]
    public void PickMission_OpensBriefingWithBannerSwap_BacksCloseIt()
    {
        // Level2 is unlocked so that its button opens the briefing; the 0.6 s wait first lets the
        // levels panel pass its delay.
        PlayerPrefs.SetInt("Level2", 1);
        Menu("click MainMenu.PlayButton\nwait 0.6\nclick MainMenu.Level2Function\nwait 0.1");
        Assert.True(Shown("LevelDescriptionPanel"));
        Assert.Equal("lvl2", Get<Image>("levelDescriptionImage").sprite.name);
        Assert.Equal("Area 1 : The STREETS, Part 2", T("Areatext"));
        Assert.StartsWith("An Important Political Figure", T("Mission"));
        Assert.Equal("VIP RESCUE", T("MissionTitle"));
        // old banner removed first, then the new one shown
        Assert.EndsWith(Swap, Output);
        // Each back button closes only its own panel. The interstitial line may have been written
        // at any point before the last assert, since Contains searches all of Output.
        M("detailsBack");
        Assert.False(Shown("LevelDescriptionPanel"));
        M("LevelsBack");
        Assert.False(Shown("LevelsUI"));
        Assert.Contains("[ads] AdMob interstitial shown", Output);
    }

    [Fact]
    public void Settings_OpensAfterHalfSecond_AutoShootSliders_BackCloses()
    {
        // This uses the same 0.5 s bracket as Play; the auto-shoot button is clicked only after
        // the panel has opened.
        Menu("click MainMenu.SettingsButton\nwait 0.4");
        Assert.False(Shown("SettingsUI"));
        Do("wait 0.2");
        M("AutoShootOnFunction");
        Assert.True(Shown("SettingsUI"));
        Assert.True(MainMenu.autoshoot);
        Assert.True(Get<Image>("autoshooton").enabled);
        Assert.False(Get<Image>("autoshootoff").enabled);
        M("AutoShootOffFunction");
        Assert.False(MainMenu.autoshoot);
        Assert.True(Get<Image>("autoshootoff").enabled);
        // The slides set the slider values, and the short wait lets the menu copy them into
        // Difficultyint and AudioListener.volume, which are compared exactly.
        Do("slide Difficulty 2\nslide Volume 0.4\nwait 0.02");
        Assert.Equal(2, MainMenu.Difficultyint);
        Assert.Equal(0.4f, AudioListener.volume);
        M("SettingsBack");
        Assert.False(Shown("SettingsUI"));
    }

    [Theory]
    [InlineData("MoreButton", "https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en")]
    [InlineData("RateButton", "https://play.google.com/store/apps/details?id=com.example.game&hl=en")]
    [InlineData("Privacy", "https://privacy.example/privacy-policy/")]
    public void MoreRatePrivacy_OpenTheirUrlAfterHalfSecond(string button, string url)
    {
        // No url line is written before the delay. Counting the line together with its newline,
        // after 1 s more, proves the button's own address is opened exactly once and not again on
        // later frames.
        Menu($"click MainMenu.{button}\nwait 0.4");
        Assert.DoesNotContain("[url]", Output);
        Do("wait 1");
        Assert.Equal(1, Count(Output, "[url] " + url + "\n"));
    }

    [Fact]
    public void Share_OpensTheShareSheetOnce()
    {
        // no 0.5 s delay: ShareButton never sets the timer (reported)
        Menu("click MainMenu.ShareButton\nwait 0.6");
        // After 0.6 s exactly one share line has been written, and shareImg is hidden by then.
        Assert.Equal(1, Count(Output, "[share] share sheet opened"));
        Assert.False(Shown("shareImg"));
    }

    [Fact]
    public void Exit_AdThenQuitPanel_NoCloses_YesQuits()
    {
        // The video ad plays at the click itself, before the quit panel's own 0.5 s delay.
        Menu("click MainMenu.ExitButton");
        Assert.Contains("[ads] Vungle ad YOUR_VUNGLE_PLACEMENT_ID played", Output);
        Do("wait 0.4");
        Assert.False(Shown("QuitUi"));
        Do("wait 0.2");
        Assert.True(Shown("QuitUi"));
        M("QuitNoButton");
        Assert.False(Shown("QuitUi"));
        // The No button closes the panel and writes no quit line; the second Exit, after the
        // delay, lets Yes quit.
        Assert.DoesNotContain("[app]", Output);
        Do("click MainMenu.ExitButton\nwait 0.6\nclick MainMenu.QuitYesButton");
        Assert.Contains("[app] the game quit", Output);
    }

    [Fact]
    public void Menu_OpensCharacterSelectionAndStore()
    {
        // Each button loads its scene directly, without a delay; Menu reloads level 0 between the
        // two checks.
        Menu("click MainMenu.TocharacterSelection");
        Assert.Equal(16, Level);
        Menu("click MainMenu.Store");
        Assert.Equal(19, Level);
    }

    [Fact]
    public void NextFromFinishedMission_OpensNextBriefingAtOnce()
    {
        // Mission is Play's helper for loading a mission scene. NextFunction brings back level 0,
        // and one more frame lets the menu's start open the next briefing at once, with no 0.5 s
        // wait, and clear General.Nextbool.
        MainMenu.LeveltoLoad = 2;
        Mission(2);
        Do("click General.NextFunction");
        Assert.Equal(0, Level);
        Engine.Frame();
        Assert.True(Shown("LevelDescriptionPanel"));
        Assert.Equal("QUIET TOWN", T("MissionTitle"));
        Assert.False(General.Nextbool);
    }

    /// <summary>
    /// These are the character order and name prefixes; each character has model parts named with
    /// the suffixes 0 to 3.
    /// </summary>
    static readonly string[] Characters = { "James", "Nina", "Mike", "Alice", "Mia" };

    [Theory]
    [InlineData("James", 0.3f, 0.4f, 0.25f, "0", null, null)]
    [InlineData("Nina", 0.25f, 0.6f, 0.5f, "300", "nina", "ninaLock")]
    [InlineData("Mike", 0.5f, 0.6f, 0.4f, "600", "mike", "MikeLock")]
    [InlineData("Alice", 0.5f, 0.85f, 0.75f, "900", "alice", "AliceLock")]
    [InlineData("Mia", 0.75f, 0.8f, 0.9f, "1500", "mia", "MiaLock")]
    public void BrowseCharacters_ModelBarsPriceAndSelectOrBuy(string who, float power, float ability, float speed,
        string price, string key, string lockName)
    {
        // Mia is clicked first, so every other character's models must replace hers; only the Mia
        // case starts from the same character.
        Engine.LoadLevel(16);
        C("MiaFunction");
        C(who + "Function");
        foreach (string c in Characters)
            for (int i = 0; i < 4; i++) Assert.Equal(c == who, Shown(c + i));
        Assert.Equal(power, Get<Image>("Power").fillAmount);
        Assert.Equal(ability, Get<Image>("Ability").fillAmount);
        Assert.Equal(speed, Get<Image>("Speed").fillAmount);
        Assert.Equal(price, T("price"));
        // James has no key: he is owned from the start, so Select is shown, Buy is hidden and the
        // price reads "0". Every other character starts locked, with its padlock shown.
        Assert.Equal(key == null, Shown("Selectbutton"));
        Assert.Equal(key != null, Shown("BuyButton"));
        if (key == null) return;
        Assert.True(Shown(lockName));
        // Saving the key while the scene runs, followed by one short wait, is enough for the
        // screen to switch to Select, price "0" and a hidden padlock.
        PlayerPrefs.SetInt(key, 1);
        Do("wait 0.02");
        Assert.True(Shown("Selectbutton"));
        Assert.Equal("0", T("price"));
        Assert.False(Shown(lockName));
    }

    [Fact]
    public void BuyCharacter_TakesCashOrShowsPanelFor2s()
    {
        // 1000 cash buys Alice for 900, leaving 100 in both the pref and the money text. Mia then
        // costs 1500, more than the 100 left, so the panel is shown at 1.8 s and gone by 2.1 s,
        // and neither the key nor the cash changes.
        PlayerPrefs.SetInt("cash", 1000);
        Engine.LoadLevel(16);
        C("AliceFunction", "BuyFunction");
        Assert.Equal(1, Pref("alice"));
        Assert.Equal(100, Pref("cash"));
        Assert.Equal("100", T("money"));
        Assert.True(Shown("Selectbutton"));
        C("MiaFunction", "BuyFunction");
        Do("wait 1.8");
        Assert.True(Shown("NotEnoughMoneyPanel"));
        Assert.Equal(0, Pref("mia"));
        Assert.Equal(100, Pref("cash"));
        Do("wait 0.3");
        Assert.False(Shown("NotEnoughMoneyPanel"));
    }

    [Fact]
    public void SelectSavesChoiceAndOpensWeapons_BackOpensMenuAfterAd()
    {
        PlayerPrefs.SetInt("nina", 1);
        Engine.LoadLevel(16);
        C("NinaFunction");
        // With Nina owned, Select saves selectedchar as 2 and loads weapon selection. From a fresh
        // character scene, the back button shows an ad and then loads the menu.
        Do("click character_Selection.SelectFunction");
        Assert.Equal(2, Pref("selectedchar"));
        Assert.Equal(17, Level);
        Engine.LoadLevel(16);
        Do("click character_Selection.BAckToMain");
        Assert.Contains("[ads] StartApp ad shown", Output);
        Assert.Equal(0, Level);
    }

    /// <summary>
    /// Each row holds: the panel button, the weapon button, the model object, the pref key, the
    /// price text and the start of the description. The Desert Eagle row has a null key and an
    /// empty price because it is owned from the start. Each string[] row serves as an object[] for
    /// MemberData.
    /// </summary>
    public static readonly object[][] Weapons =
    {
        new[] { "HandGunPanelFuntion", "DesertEagleFunction", "HandGuns0", null, "", "The Desert" },
        new[] { "HandGunPanelFuntion", "MagnumFunction", "HandGuns1", "HG2", "100", "The Colt" },
        new[] { "AssaultRiflesPanelFunction", "AkFunction", "AssaultRifles0", "AR1", "250", "he AK-47" },
        new[] { "AssaultRiflesPanelFunction", "M16Function", "AssaultRifles1", "AR2", "450", "The M16" },
        new[] { "AssaultRiflesPanelFunction", "SVCFunction", "AssaultRifles2", "AR3", "600", "The SC-17" },
        new[] { "ShotGunsPanelFunction", "ShotGun1Function", "ShotGuns0", "SG1", "250", "In the First" },
        new[] { "ShotGunsPanelFunction", "ShotGun2Function", "ShotGuns1", "SG2", "500", "The Remington" },
        new[] { "SubMachineGunsPanelFunction", "SUbGun1Function", "SubMachineGuns0", "SMG1", "250", "Developed" },
        new[] { "SubMachineGunsPanelFunction", "SUbGun2Function", "SubMachineGuns1", "SMG2", "500", "The Heckler" },
        new[] { "SniperPanelFunction", "Sniper1Function", "Snipers0", "SCOPE1", "500", "Remington" },
        new[] { "SniperPanelFunction", "Sniper2Function", "Snipers1", "SCOPE2", "1000", "The Dragunov" },
    };

    /// <summary>
    /// Checks that, out of all eleven model objects in Weapons, exactly the named one is shown.
    /// </summary>
    static void OnlyModel(string model)
    {
        foreach (string[] w in Weapons) Assert.Equal(w[2] == model, Shown(w[2]));
    }

    [Theory]
    [MemberData(nameof(Weapons))]
    public void WeaponsInEachPanel_ModelDescriptionPriceBuyOrEquip(string panel, string weapon, string model,
        string key, string price, string description)
    {
        Engine.LoadLevel(17);
        // The Dragunov is picked first, so each case has to switch away from another weapon; only
        // the Dragunov row starts on itself.
        W("SniperPanelFunction", "Sniper2Function");
        W(panel, weapon);
        // Trimming the trailing digit gives the panel name; for example, "AssaultRifles2" becomes
        // "AssaultRiflesPanel".
        Assert.True(Shown(model.TrimEnd('0', '1', '2') + "Panel"));
        OnlyModel(model);
        Assert.StartsWith(description, T("DescriptionText"));
        Assert.Equal(price, T("PriceText"));
        Assert.Equal(key != null, Shown("BuyButton"));
        Assert.Equal(key == null, Shown("SelectButton"));
        if (key == null) return;
        // Once the key is saved, the price text is emptied and the Select button reads "EQUIP" in
        // green.
        PlayerPrefs.SetInt(key, 1);
        Do("wait 0.02");
        Assert.Equal("", T("PriceText"));
        Assert.True(Shown("SelectButton"));
        Assert.Equal("EQUIP", T("Selectbuttontext"));
        Assert.Equal(Color.green, Get<Text>("Selectbuttontext").color);
    }

    [Fact]
    public void BackFromSettings_ShowsTheFirstHandgunAgain()
    {
        PlayerPrefs.SetInt("cash", 1000);
        Engine.LoadLevel(17);
        // After visiting the settings and coming back, the owned Desert Eagle is shown again. Buy
        // on it then spends nothing and opens no panel, and Select saves selectedHG as 1.
        W("AssaultRiflesPanelFunction", "SVCFunction");
        W("ToSettingsbutton", "backToSelection");
        OnlyModel("HandGuns0");
        Assert.StartsWith("The Desert Eagle", T("DescriptionText"));
        Assert.True(Shown("SelectButton"));
        Assert.False(Shown("BuyButton"));
        Assert.Equal("", T("PriceText"));
        W("BuyWeaponFunction", "SelectWeaponFunction");
        Assert.Equal(1000, Pref("cash"));
        Assert.False(Shown("InsufficentPanel"));
        Assert.Equal(1, Pref("selectedHG"));
    }

    [Fact]
    public void BuyWeapon_TakesCashOrShowsInsufficientFor2s()
    {
        // 500 cash buys the M16 for 450 and leaves 50. The SC-17 costs 600, so it fails with the
        // panel for about 2 s. The rifle panel is still open, so SVCFunction needs no panel click
        // first.
        PlayerPrefs.SetInt("cash", 500);
        Engine.LoadLevel(17);
        W("AssaultRiflesPanelFunction", "M16Function", "BuyWeaponFunction");
        Assert.Equal(1, Pref("AR2"));
        Assert.Equal(50, Pref("cash"));
        Assert.Equal("50", T("MoneyText"));
        Assert.True(Shown("SelectButton"));
        W("SVCFunction", "BuyWeaponFunction");
        Do("wait 1.8");
        Assert.True(Shown("InsufficentPanel"));
        Assert.Equal(0, Pref("AR3"));
        Assert.Equal(50, Pref("cash"));
        Do("wait 0.3");
        Assert.False(Shown("InsufficentPanel"));
    }

    [Fact]
    public void EquipWeapon_SavesChoiceAndHidesEquip()
    {
        // With AR1 owned, Equip saves selectedAR as 1 and hides the Select button.
        PlayerPrefs.SetInt("AR1", 1);
        Engine.LoadLevel(17);
        W("AssaultRiflesPanelFunction", "AkFunction");
        Assert.True(Shown("SelectButton"));
        W("SelectWeaponFunction");
        Assert.Equal(1, Pref("selectedAR"));
        Assert.False(Shown("SelectButton"));
    }

    [Fact]
    public void LeaveWeapons_PlayDefaults_LoadingCharactersMenu_WithAdRule()
    {
        PlayerPrefs.SetInt("AR1", 1);
        PlayerPrefs.SetInt("selectedSG", 2);
        Engine.LoadLevel(17);
        // PlayFinalFunction saves 1 for the handgun, 1 for the owned AK and 0 for the rest; it
        // overwrites the saved shotgun 2 and then loads character selection.
        Do("click Weapons_Selection.PlayFinalFunction");
        Assert.Equal(new[] { 1, 1, 0, 0, 0 }, new[] { "HG", "AR", "SG", "SMG", "SCOPE" }.Select(k => Pref("selected" + k)));
        Assert.Equal(16, Level);
        // Both buttons lead to the loading scene, 18.
        foreach (string b in new[] { "FinalPlayFunction", "InAppPanel" })
        {
            Engine.LoadLevel(17);
            Do("click Weapons_Selection." + b);
            Assert.Equal(18, Level);
        }
        Engine.LoadLevel(17);
        // Each back button adds exactly one ad line: to character selection first, then to the
        // menu.
        Do("click Weapons_Selection.BackToCharacters");
        Assert.Equal(16, Level);
        Assert.Equal(1, Count(Output, "[ads] StartApp ad shown"));
        Engine.LoadLevel(17);
        Do("click Weapons_Selection.BackButton");
        Assert.Equal(0, Level);
        Assert.Equal(2, Count(Output, "[ads] StartApp ad shown"));
        // bought off: the back button reads ADS_UNLOCK like the others
        PlayerPrefs.SetInt("ADS_UNLOCK", 1);
        // Only what is written after this point is checked for ads.
        int mark = Output.Length;
        foreach (string b in new[] { "BackButton", "BackToCharacters" })
        {
            Engine.LoadLevel(17);
            Do("click Weapons_Selection." + b);
        }
        Assert.DoesNotContain("[ads]", Output.Substring(mark));
    }

    [Fact]
    public void ShopSettings_OpensAndCloses_AutoButtonsClick()
    {
        Engine.LoadLevel(17);
        W("ToSettingsbutton");
        // The shop settings panel hides the main and handgun panels. The auto buttons leave it
        // open and stay in level 17, and going back restores both panels.
        Assert.True(Shown("SettingsPanel"));
        Assert.False(Shown("MainPanel"));
        Assert.False(Shown("HandGunsPanel"));
        W("AutoOn", "AutoOff");
        Assert.True(Shown("SettingsPanel"));
        Assert.Equal(17, Level);
        W("backToSelection");
        Assert.False(Shown("SettingsPanel"));
        Assert.True(Shown("MainPanel"));
        Assert.True(Shown("HandGunsPanel"));
    }

    [Fact]
    public void Store_OneTabAtATime_BackOpensMenuAfterAd()
    {
        Engine.LoadLevel(19);
        // Each pair holds a button prefix and the tab object it should show alone; "CAsh" is the
        // object's name as it stands.
        var tabs = new[] { ("characters", "Characters"), ("Cash", "CAsh"), ("Others", "Others"), ("weapons", "Weapons") };
        foreach (var (button, tab) in tabs)
        {
            Do($"click Store_Scene.{button}Button\nwait 0.02");
            foreach (var (_, t) in tabs) Assert.Equal(t == tab, Shown(t));
        }
        Do("click Store_Scene.Backbutton");
        Assert.Contains("[ads] StartApp ad shown", Output);
        Assert.Equal(0, Level);
    }

    [Fact]
    public void Loading_AdThenChosenMissionAfter3s()
    {
        MainMenu.LeveltoLoad = 3;
        Engine.LoadLevel(18);
        // The ad and the medium banner appear before 3 s while level 18 is still loaded; by 3.1 s
        // the mission saved in LeveltoLoad, 3, has loaded.
        Do("wait 2.9");
        Assert.Contains("[ads] StartApp ad shown", Output);
        Assert.Contains("[ads] AdMob banner MediumRectangle TOP_CENTER shown", Output);
        Assert.Equal(18, Level);
        Do("wait 0.2");
        Assert.Equal(3, Level);
    }

    [Fact]
    public void CharacterPrices_ExactCashBuys_OneLessShowsPanel()
    {
        Engine.LoadLevel(16);
        foreach (var (who, price) in new[] { ("Nina", 300), ("Mike", 600), ("Alice", 900), ("Mia", 1500) })
        {
            // One less than the price fails: the panel shows and neither the character key nor the
            // cash changes.
            PlayerPrefs.SetInt("cash", price - 1);
            C(who + "Function", "BuyFunction");
            Assert.True(Shown("NotEnoughMoneyPanel"));
            Assert.Equal(0, Pref(who.ToLower()));
            Assert.Equal(price - 1, Pref("cash"));
            PlayerPrefs.SetInt("cash", price);
            // After 2.1 s the panel has closed by itself. The exact price then buys the
            // still-selected character, sets its lower-case key to 1 and leaves 0 cash.
            Do("wait 2.1\nclick character_Selection.BuyFunction");
            Assert.False(Shown("NotEnoughMoneyPanel"));
            Assert.Equal(1, Pref(who.ToLower()));
            Assert.Equal(0, Pref("cash"));
        }
    }

    [Fact]
    public void WeaponPrices_ExactCashBuys_OneLessShowsPanel()
    {
        Engine.LoadLevel(17);
        // The Desert Eagle row is skipped because it has no price or key. After each failed buy,
        // the back button closes the insufficient panel before the exact-price retry.
        foreach (string[] w in Weapons.Skip(1))
        {
            string key = w[3];
            int price = int.Parse(w[4]);
            PlayerPrefs.SetInt("cash", price - 1);
            W(w[0], w[1], "BuyWeaponFunction");
            Assert.True(Shown("InsufficentPanel"));
            Assert.Equal(0, Pref(key));
            Assert.Equal(price - 1, Pref("cash"));
            PlayerPrefs.SetInt("cash", price);
            W("BackToSelectionFromInsufficent", "BuyWeaponFunction");
            Assert.False(Shown("InsufficentPanel"));
            Assert.Equal(1, Pref(key));
            Assert.Equal(0, Pref("cash"));
        }
    }

    [Fact]
    public void LockedMissionOnlyClicks_UnlockedOpensItsBriefing()
    {
        // Level1 opens without any saved key.
        Menu("click MainMenu.PlayButton\nwait 0.6\nclick MainMenu.Level1Function\nwait 0.02");
        Assert.Equal("lvl1", Get<Image>("levelDescriptionImage").sprite.name);
        for (int n = 2; n <= 15; n++)
        {
            M("detailsBack");
            int mark = Output.Length;
            // A locked button only sets LeveltoLoad to n - 1 and writes nothing. Once Level{n} is
            // saved, the same button opens briefing lvl{n} with the banner swap at the end of
            // Output.
            M($"Level{n}Function");
            Assert.False(Shown("LevelDescriptionPanel"));
            Assert.Equal(n - 1, MainMenu.LeveltoLoad);
            Assert.Equal(mark, Output.Length);
            PlayerPrefs.SetInt("Level" + n, 1);
            M($"Level{n}Function");
            Assert.True(Shown("LevelDescriptionPanel"));
            Assert.Equal("lvl" + n, Get<Image>("levelDescriptionImage").sprite.name);
            Assert.EndsWith(Swap, Output);
        }
    }

    [Fact]
    public void AdsUnlocked_MenuStartLevelsBackCharacterBack_ShowNoAd()
    {
        PlayerPrefs.SetInt("ADS_UNLOCK", 1);
        // With ADS_UNLOCK saved, the menu's start shows no banner.
        Menu();
        // the first StartApp splash shows regardless (reported)
        Assert.DoesNotContain("banner", Output);
        int mark = Output.Length;
        // Everything after the mark (levels and back, character selection and its back button)
        // must write no ad line.
        Do("click MainMenu.PlayButton\nwait 0.6\nclick MainMenu.LevelsBack\nclick MainMenu.TocharacterSelection\nwait 0.1");
        Do("click character_Selection.BAckToMain");
        Assert.Equal(0, Level);
        Assert.DoesNotContain("[ads]", Output.Substring(mark));
    }
}
