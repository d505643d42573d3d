/*
 * Drives the main menu scene: it opens and closes panels, shows per-level mission briefings, keeps
 * the settings sliders and auto-shoot toggle in sync with shared state, and runs several ad SDKs.
 * Button handlers rarely act at once. Most play a click, mark a feedback image or colour, and set
 * uiTimer to 0.5, and Update counts that down and then opens the panel, URL or share. Level
 * unlocks and the ad-free purchase live in PlayerPrefs, where a missing key reads as 0. So locks
 * stay on and ads show until a key is written as 1. The static fields LeveltoLoad, autoshoot and
 * Difficultyint hold the player's choices after the scene is unloaded.
 */
using UnityEngine;
using System.Collections.Generic;
using admob;
using StartApp;
using UnityEngine.UI;
using UnityEngine.Advertisements;
/// <summary>
/// Every public GameObject, Image, Sprite, Slider and Text below is assigned in the Inspector, and
/// the methods dereference them without null checks.
/// </summary>
public class MainMenu : MonoBehaviour {

    public GameObject MainUI;
    public GameObject LevelsUI;
    public GameObject SettingsUI;
    public GameObject QuitUi;
    public GameObject L1;
    public GameObject L2;
    public GameObject L3;
    public Image PlayImage;
    public GameObject moreImg;
    public GameObject rateImg;
    public GameObject privacyImg;
    public GameObject shareImg;
    public GameObject exitImg;
    public GameObject settingsImg;
    /// <summary>
    /// Countdown in seconds, shared by every delayed action in Update. Each press that sets it
    /// restarts the wait for whichever feedback images are currently active.
    /// </summary>
    float uiTimer;
    /// <summary>
    /// Page of the level-select screen, kept between 1 and 3 by LevelNextFunction and
    /// LevelPreviousFunction. Update turns it into L1/L2/L3 visibility.
    /// </summary>
    int Levelint;
    public GameObject LvlNextbutton;
    public GameObject LvlPreviousButton;
    /// <summary>
    /// One lock overlay per level from 2 to 15. Level 1 has none because Level1Function never
    /// checks an unlock key.
    /// </summary>
    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject lock5;
    public GameObject lock6;
    public GameObject lock7;
    public GameObject lock8;
    public GameObject lock9;
    public GameObject lock10;
    public GameObject lock11;
    public GameObject lock12;
    public GameObject lock13;
    public GameObject lock14;
    public GameObject lock15;
    public GameObject LevelDescriptionPanel;
    /// <summary>
    /// Level chosen on the select screen. Update reads it to fill the briefing panel, and being
    /// static it keeps its value after this menu object is destroyed by a scene load.
    /// </summary>
    public static int LeveltoLoad;
    /// <summary>
    /// Static so the choice survives loading another scene. It is written only by
    /// AutoShootOnFunction and AutoShootOffFunction.
    /// </summary>
    public static bool autoshoot;
    public Image autoshooton;
    public Image autoshootoff;
    public Slider Volume;

    public Slider Difficulty;
    /// <summary>
    /// Copied from the Difficulty slider every frame in Update, so it always matches the slider,
    /// including the reset to 0 made in Start.
    /// </summary>
    public static float Difficultyint;
    bool justSettings;

    public Image levelDescriptionImage;
    /// <summary>
    /// Briefing pictures, indexed by LeveltoLoad in Update: lvl1 for 1 through lvl15 for 15.
    /// </summary>
    public Sprite lvl1; // 1
    public Sprite lvl2; //2
    public Sprite lvl3; //3
    public Sprite lvl4; //4
    public Sprite lvl5; // 5
    public Sprite lvl6; //6
    public Sprite lvl7; //7
    public Sprite lvl8; //8
    public Sprite lvl9; // 9
    public Sprite lvl10; //10
    public Sprite lvl11; //11
    public Sprite lvl12; //12
    public Sprite lvl13; // 13
    public Sprite lvl14; //14
    public Sprite lvl15; //15

    public Text Mission;
    public Text MissionTitle;
    public Text Areatext;
    public GameObject GoButton;
    public GameObject MissionImg;
    public AudioSource button;
    public GameObject ShareBUtton;

    public GameObject Text1;
    public GameObject Text2; 
    public GameObject text3;
    // Use this for initialization
    void Start () {
        // Caps rendering at 15 frames per second. This also sets how finely the 0.5 s uiTimer is
        // counted: at about 0.067 s per frame it runs out after roughly 8 frames.
        Application.targetFrameRate = 15;
        // Rewritten with 1 on every start of the menu, whatever was stored before.
        PlayerPrefs.SetInt("AR1",1);
        Levelint = 1;
        // Difficulty returns to 0 and volume to 1 each time the menu loads. Update then pushes
        // these into Difficultyint and AudioListener.volume on the first frame.
        Difficulty.value = 0;
        // Must run after the lock objects exist in the scene. It reads the saved unlocks once, so
        // unlocks written later in this scene only show after a reload.
        CheckLevelsLocks();
        // Starts every visit with auto-shoot off and the matching icon showing. Because it is a
        // button handler, it also plays the click sound at startup.
        AutoShootOffFunction();
        // AudioListener.pause is global and outlives scenes, so it is cleared here to make sure
        // menu audio is heard.
        AudioListener.pause = false;
        Volume.value = 1;
        justSettings = false;
        // When General.Nextbool is set on arrival, the briefing panel opens straight away for the
        // current LeveltoLoad. The flag is cleared so this happens only once.
        if(General.Nextbool == true)
        {
            LevelDescriptionPanel.SetActive(true);
            General.Nextbool = false;
        }

        // The AdMob instance is initialised with banner and interstitial ids before the first
        // interstitial request, because loadInterstitial needs it initialised.
        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID",
        "YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().loadInterstitial();

      

        // Unity Ads is initialised here but not otherwise used in this class.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        // Heyzap is started before the interstitial fetch that follows, since fetching depends on
        // the started SDK.
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);

        Heyzap.HZInterstitialAd.Fetch();
        // StartApp is initialised before its loadAd and showSplash calls and before any later
        // showAd from ExitButton or LevelsBack.
        StartAppWrapper.init();

        //Ad load
        StartAppWrapper.loadAd();

        //Splash Ad load
        StartAppWrapper.showSplash();
        // Maps each Vungle placement id to a flag. Only the keys are used, to build the placement
        // list passed to Vungle.init.
        Dictionary<string, bool> options = new Dictionary<string, bool>
        {
            {"YOUR_VUNGLE_PLACEMENT_ID", false}
        };

        // The array is sized from the key count and filled in key order. With the single entry
        // here it becomes a one-element array holding the placement id.
        string[] keys = new string[options.Keys.Count];
        options.Keys.CopyTo(keys, 0);

        // Vungle must know the placement at init before loadAd can prepare it, and ExitButton
        // later checks and plays this same id.
        Vungle.init("YOUR_VUNGLE_APP_ID", keys);
        Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");

        // Ads stay on unless ADS_UNLOCK holds exactly 1, and a missing key reads as 0. This check
        // gates every banner, interstitial and exit ad in the class.
        if(PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.IABBanner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
            StartAppWrapper.showSplash();

        }
    }
	
	// Update is called once per frame
	void Update () {
        // Fills the briefing panel from LeveltoLoad every frame, so changing LeveltoLoad takes
        // effect on the next frame. Values outside 1–15, such as 0, match no branch and leave the
        // texts and sprite as they were.
        if(LeveltoLoad == 1)
        {
            levelDescriptionImage.sprite = lvl1;
            Areatext.text = "Area 1 : The STREETS, Part 1";
            Mission.text = "Since the Goverment Of Atlantis Fell City has been taken over by WarLords, We've Deployed you at the Edge of city, Keep an Eye for instruction and Good Luck !!!";
            MissionTitle.text = "FIRST STRIKE";   
        }
        if (LeveltoLoad == 2)
        {
            levelDescriptionImage.sprite = lvl2;
            Areatext.text = "Area 1 : The STREETS, Part 2";
            Mission.text = "An Important Political Figure Has Been Taken Hostage By The Merceneries, We think She Can Help Us Build a Resistence, Rescue Her !!!";
            MissionTitle.text = "VIP RESCUE";
        }
        if (LeveltoLoad == 3)
        {
            levelDescriptionImage.sprite = lvl3;
            Areatext.text = "Area 2 : The CITY, Part 1";
            Mission.text = "Great Job On Reaching The City, We HAve Intel That The Mercenerie's HeadQuaters is Nearby, Infiltrate the Streets To Find The HQ !!!";
            MissionTitle.text = "QUIET TOWN";
        }
        if (LeveltoLoad == 4)
        {
            levelDescriptionImage.sprite = lvl4;
            Areatext.text = "Area 2 : The CITY, Part 2";
            Mission.text = "Not So Quite Soldier... Half Of The Forces Are On Your position, You Must survive Them For This City To Survive !!!";
            MissionTitle.text = "SURVIVAL";
        }
        if (LeveltoLoad == 5)
        {
            levelDescriptionImage.sprite = lvl5;
            Areatext.text = "Area 2 : The CITY, Part 3";
            Mission.text = "Satellite Images Show That The Communication Server Between The City And The HQ is Nearby, Your Top Priority Is To Destroy It !!!";
            MissionTitle.text = "COMMUNICATION BREAKDOWN";
        }
        if (LeveltoLoad == 6)
        {
            levelDescriptionImage.sprite = lvl6;
            Areatext.text = "Area 2 : The CITY, Part 4";
            Mission.text = "Some Civilians Were Caught Protesting Against the Killings, They Have Been Thrown To Jail, Help Them Escape !!!";
            MissionTitle.text = "PRISON BREAK";
        }
        if (LeveltoLoad == 7)
        {
            levelDescriptionImage.sprite = lvl7;
            Areatext.text = "Area 2 : The CITY, Part 5";
            Mission.text = "We Have Seen Images Of HQ Entrance, We'll Guide You Towards It, Go Straight Soldier !!!";
            MissionTitle.text = "SEARCH AND INFILTRATE PART 1";
        }
        if (LeveltoLoad == 8)
        {
            levelDescriptionImage.sprite = lvl8;
            Areatext.text = "Area 2 : The CITY, Part 6";
            Mission.text = "The Gate Of HQ is Right Infront Of You Soldier, But It Is Heavily Guarded, Eliminate the Security And Enter The HQ !!!";
            MissionTitle.text = "SEARCH AND INFILTRATE PART 2";
        }
        if (LeveltoLoad == 9)
        {
            levelDescriptionImage.sprite = lvl9;
            Areatext.text = "Area 3 : The HQ, Part 1";
            Mission.text = "So This Is The StrongHold Of Merceneries, Most Of The Base Is Underground, Find A Way To access it !!!";
            MissionTitle.text = "THE HEADQUATERS";
        }
        if (LeveltoLoad == 10)
        {
            levelDescriptionImage.sprite = lvl10;
            Areatext.text = "Area 3 : The HQ, Part 2";
            Mission.text = "Merceneries Are Aware Of Your Position And The Entrance is Heavily Guarded, Carefully Infiltrate the Resistance !!!";
            MissionTitle.text = "THE UNDERGROUND ENTRANCE";
        }
        if (LeveltoLoad == 11)
        {
            levelDescriptionImage.sprite = lvl11;
            Areatext.text = "Area 3 : The HQ, Part 3";
            Mission.text = "The Bunker is Full Of Enemies, You Must Eliminate them Before Moving Forward !!!";
            MissionTitle.text = "THE BUNKER";
           
        }
        if (LeveltoLoad == 12)
        {
            levelDescriptionImage.sprite = lvl12;
            Areatext.text = "Area 3 : The HQ, Part 4";
            Mission.text = "There Is A Laptop Containing Invasion Plans Of The Merceneries, Retrive It, It Will Help Us In Further Battles !!!";
            MissionTitle.text = "THE LAPTOP";
        }
        if (LeveltoLoad == 13)
        {
            levelDescriptionImage.sprite = lvl13;
            Areatext.text = "Area 3 : The HQ, Part 5";
            Mission.text = "Yet Another Server, Destory It, That Will Surely Cripple The Enemy !!!";
            MissionTitle.text = "SERVE'S DOWN";
        }
        if (LeveltoLoad == 14)
        {
            levelDescriptionImage.sprite = lvl14;
            Areatext.text = "Area 3 : The HQ, Part 6";
            Mission.text = "A Few Months Back our Plane Crashed In Enemy's Territory And Our Pilot Was Captured, He is Your Ride Out Of Here, Rescue Him !!!";
            MissionTitle.text = "RESCUE";
        }
        if (LeveltoLoad == 15)
        {
            levelDescriptionImage.sprite = lvl15;
            Areatext.text = "Area 3 : The HQ, Part 7";
            Mission.text = "A Helicoptor And Pilot Is Waiting Above Ground For Your, Reach To Them ASAP, Thats your Extraction, GoodLuck !!!";
            MissionTitle.text = "THE GREAT ESCAPE";
        }

        // Slider values are polled rather than taken through change events, so the static
        // difficulty and the global volume follow the sliders within one frame.
        Difficultyint = Difficulty.value;
        AudioListener.volume = Volume.value;
        // A yellow PlayImage means a Play press is still pending. Once uiTimer reaches 0 the
        // level-select screen opens and the white colour ends the pending state, so the block runs
        // once per press.
        if (PlayImage.color == Color.yellow)
        {
            if(uiTimer > 0)
            {
                uiTimer -= Time.deltaTime;
             
             
            }
            if(uiTimer <= 0)
            {
                LevelsUI.SetActive(true);
                PlayImage.color = Color.white;

            }
           
        }

        // Each feedback block below counts down the same uiTimer. If two images are active
        // together, both subtract in the same frame, so they fire sooner. Deactivating the image
        // is what keeps the action from repeating.
        if (moreImg.activeInHierarchy)
        {
            if (uiTimer > 0)
            {
                uiTimer -= Time.deltaTime;
            }
            if (uiTimer <= 0)
            {
                Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
                moreImg.SetActive(false);

            }
           
        }
        if (rateImg.activeInHierarchy)
        {
            if (uiTimer > 0)
            {
                uiTimer -= Time.deltaTime;
            }
            if (uiTimer <= 0)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game&hl=en");
                rateImg.SetActive(false);
            }
                
        }
        // After the countdown, SettingsUI opens. The mission widgets it should cover were already
        // hidden by SettingsButton.
        if (settingsImg.activeInHierarchy)
        {
            if (uiTimer > 0)
            {
                uiTimer -= Time.deltaTime;
            }
            if (uiTimer <= 0)
            {
                SettingsUI.SetActive(true);
                settingsImg.SetActive(false);

            }
          
        }
        // The quit confirmation appears only after the countdown, which gives any exit ad started
        // in ExitButton time to show first.
        if (exitImg.activeInHierarchy)
        {
            if (uiTimer > 0)
            {
                uiTimer -= Time.deltaTime;
            }
            if (uiTimer <= 0)
            {
                exitImg.SetActive(false);
                QuitUi.SetActive(true);

            }
          
        }
        if (privacyImg.activeInHierarchy)
        {
            if (uiTimer > 0)
            {
                uiTimer -= Time.deltaTime;
            }
            if (uiTimer <= 0)
            {
                Application.OpenURL("https://privacy.example/privacy-policy/");
                privacyImg.SetActive(false);

            }
          
        }
        // Logs every frame while the share image is active. After the countdown it calls shareText
        // on the ShareNetwork component of ShareBUtton and deactivates the image so the share runs
        // once.
        if (shareImg.activeInHierarchy)
        {
            Debug.Log("SHARETAP");
            if (uiTimer > 0)
            {
                uiTimer -= Time.deltaTime;
            }
            if (uiTimer <= 0)
            {
                shareImg.SetActive(false);
                ShareBUtton.GetComponent<ShareNetwork>().shareText();

            }
          
          
        }

        // Shows only the level page for Levelint and hides Previous on page 1 and Next on page 3.
        // Any value other than 1–3 leaves the page objects as they are.
        switch(Levelint)
        {
            case 1:
                L1.SetActive(true);
                L2.SetActive(false);
                L3.SetActive(false);
                LvlPreviousButton.SetActive(false);
                LvlNextbutton.SetActive(true);
                break;
            case 2:
                L2.SetActive(true);
                L1.SetActive(false);
                L3.SetActive(false);
                LvlPreviousButton.SetActive(true);
                LvlNextbutton.SetActive(true);
                break;
            case 3:
                L2.SetActive(false);
                L1.SetActive(false);
                L3.SetActive(true);
                LvlPreviousButton.SetActive(true);
                LvlNextbutton.SetActive(false);
                break;
        }
      
        
      
       
	}

    /// <summary>
    /// Moves the banner to the smaller size at the top right while Update's countdown runs toward
    /// opening the level list.
    /// </summary>
    public void PlayButton()
    {
        button.Play();

        Admob.Instance().removeBanner("defaultBanner");

        if(PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        }

        // Yellow is also the flag Update checks. Update compares the colour exactly, so
        // PlayImage's colour must not be changed elsewhere while the press is pending.
        PlayImage.color = Color.yellow;
        uiTimer = 0.5f;
    }
    /// <summary>
    /// Update opens the URL after the 0.5 s countdown and then hides moreImg. Pressing again before
    /// then restarts the countdown.
    /// </summary>
    public void MoreButton()
    {
        button.Play();
        moreImg.SetActive(true);
        uiTimer = 0.5f;
            
    }
    public void RateButton()
    {
        button.Play();
        rateImg.SetActive(true);
        uiTimer = 0.5f;
    }
    /// <summary>
    /// Tries Vungle first and falls back to StartApp. After either one shows, the next ad is
    /// requested so one is ready for a later exit.
    /// </summary>
    public void ExitButton()
    {
        button.Play();

        if(PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
        {
            // isAdvertAvailable is checked first so playAd is only called on a placement that has
            // finished loading.
            if (Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID"))
            {
                Vungle.playAd("YOUR_VUNGLE_PLACEMENT_ID");
                Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");
            }
            else
            {
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
            }
        }

        exitImg.SetActive(true);
        uiTimer = 0.5f;
    }
    /// <summary>
    /// Hides the mission text, Go button and mission image so they don't show through the settings
    /// panel. SettingsBack is the only place that turns them back on.
    /// </summary>
    public void SettingsButton()
    {
        button.Play();
        Text1.SetActive(false);
        Text2.SetActive(false);
        text3.SetActive(false);
        GoButton.SetActive(false);
        MissionImg.SetActive(false);
        justSettings = true;
        settingsImg.SetActive(true);
        uiTimer = 0.5f;
    }
    public void Privacy()
    {
        button.Play();
        privacyImg.SetActive(true);
        uiTimer = 0.5f;
    } 

    /// <summary>
    /// Moves forward one page, stopping at 3. On page 3 nothing changes, which matches Update
    /// hiding the Next button there.
    /// </summary>
    public void LevelNextFunction()
    {
        button.Play();
        if(Levelint == 1)
        {
            Levelint = 2;
        }
        else if(Levelint == 2)
        {
            Levelint = 3;
        }
    }
    /// <summary>
    /// Mirror of LevelNextFunction. It stops at page 1, where Update hides the Previous button.
    /// </summary>
    public void LevelPreviousFunction()
    {
        button.Play();
        if (Levelint == 3)
        {
            Levelint = 2;
        }
        else if (Levelint == 2)
        {
            Levelint = 1;
        }
    }
    /// <summary>
    /// Level 1 is never locked, so it opens the briefing without checking PlayerPrefs. The banner
    /// is removed and then re-shown at the middle left so it doesn't cover the panel.
    /// </summary>
    public void Level1Function()
    {
        button.Play();
        Admob.Instance().removeBanner("defaultBanner");
        GoButton.SetActive(true);
        MissionImg.SetActive(true);
        Text1.SetActive(true);
        Text2.SetActive(true);
        text3.SetActive(true);
        if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
        }
        LeveltoLoad = 1;
        LevelDescriptionPanel.SetActive(true);
    }
    /// <summary>
    /// Opens the briefing only when Level2 holds exactly 1. A locked level just plays the click.
    /// Levels 3–15 repeat this shape with their own key and LeveltoLoad value.
    /// </summary>
    public void Level2Function()
    {
        button.Play();

        if (PlayerPrefs.GetInt("Level2") == 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
            if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
            {
                Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
            }
            GoButton.SetActive(true);
            MissionImg.SetActive(true);
            Text1.SetActive(true);
            Text2.SetActive(true);
            text3.SetActive(true);
            LeveltoLoad = 2;
            LevelDescriptionPanel.SetActive(true);
        }
    }
    public void Level3Function()
    {
        button.Play();

        if (PlayerPrefs.GetInt("Level3") == 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
            if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
            {
                Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
            }
            GoButton.SetActive(true);
            MissionImg.SetActive(true);
            Text1.SetActive(true);
            Text2.SetActive(true);
            text3.SetActive(true);
            LeveltoLoad = 3;
            LevelDescriptionPanel.SetActive(true);
        }
    }
    public void Level4Function()
    {
        button.Play();

        if (PlayerPrefs.GetInt("Level4") == 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
            if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
            {
                Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
            }
            GoButton.SetActive(true);
            MissionImg.SetActive(true);
            Text1.SetActive(true);
            Text2.SetActive(true);
            text3.SetActive(true);
            LeveltoLoad = 4;
            LevelDescriptionPanel.SetActive(true);
        }
    }
    public void Level5Function()
    {
        button.Play();

        if (PlayerPrefs.GetInt("Level5") == 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
            if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
            {
                Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
            }
            GoButton.SetActive(true);
            MissionImg.SetActive(true);
            Text1.SetActive(true);
            Text2.SetActive(true);
            text3.SetActive(true);
            LeveltoLoad = 5;
            LevelDescriptionPanel.SetActive(true);
        }
    }
    public void Level6Function()
    {
        button.Play();

        if (PlayerPrefs.GetInt("Level6") == 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
            if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
            {
                Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
            }
            GoButton.SetActive(true);
            MissionImg.SetActive(true);
            Text1.SetActive(true);
            Text2.SetActive(true);
            text3.SetActive(true);
            LeveltoLoad = 6;
            LevelDescriptionPanel.SetActive(true);
        }
    }
    public void Level7Function()
    {
        button.Play();

        if (PlayerPrefs.GetInt("Level7") == 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
            if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
            {
                Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
            }
            GoButton.SetActive(true);
            MissionImg.SetActive(true);
            Text1.SetActive(true);
            Text2.SetActive(true);
            text3.SetActive(true);
            LeveltoLoad = 7;
            LevelDescriptionPanel.SetActive(true);
        }
    }
    public void Level8Function()
    {
        button.Play();

        if (PlayerPrefs.GetInt("Level8") == 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
            if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
            {
                Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
            }
            GoButton.SetActive(true);
            MissionImg.SetActive(true);
            Text1.SetActive(true);
            Text2.SetActive(true);
            text3.SetActive(true);
            LeveltoLoad = 8;
            LevelDescriptionPanel.SetActive(true);
        }
    }
    public void Level9Function()
    {
        button.Play();

        if (PlayerPrefs.GetInt("Level9") == 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
            if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
            {
                Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
            }
            GoButton.SetActive(true);
            MissionImg.SetActive(true);
            Text1.SetActive(true);
            Text2.SetActive(true);
            text3.SetActive(true);
            LeveltoLoad = 9;
            LevelDescriptionPanel.SetActive(true);
        }
    }
    public void Level10Function()
    {
        button.Play();

        if (PlayerPrefs.GetInt("Level10") == 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
            if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
            {
                Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
            }
            GoButton.SetActive(true);
            MissionImg.SetActive(true);
            Text1.SetActive(true);
            Text2.SetActive(true);
            text3.SetActive(true);
            LeveltoLoad = 10;
            LevelDescriptionPanel.SetActive(true);
        }

    }
    public void Level11Function()
    {
        button.Play();

        if (PlayerPrefs.GetInt("Level11") == 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
            if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
            {
                Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
            }
            GoButton.SetActive(true);
            MissionImg.SetActive(true);
            Text1.SetActive(true);
            Text2.SetActive(true);
            text3.SetActive(true);
            LeveltoLoad = 11;
            LevelDescriptionPanel.SetActive(true);
        }
    }
    public void Level12Function()
    {
        button.Play();

        if (PlayerPrefs.GetInt("Level12") == 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
            if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
            {
                Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
            }
            GoButton.SetActive(true);
            MissionImg.SetActive(true);
            Text1.SetActive(true);
            Text2.SetActive(true);
            text3.SetActive(true);
            LeveltoLoad = 12;
            LevelDescriptionPanel.SetActive(true);
        }
    }
    public void Level13Function()
    {
        button.Play();
        if (PlayerPrefs.GetInt("Level13") == 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
            if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
            {
                Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
            }
            GoButton.SetActive(true);
            MissionImg.SetActive(true);
            Text1.SetActive(true);
            Text2.SetActive(true);
            text3.SetActive(true);
            LeveltoLoad = 13;
            LevelDescriptionPanel.SetActive(true);
        }
    }
    public void Level14Function()
    {
        button.Play();

        if (PlayerPrefs.GetInt("Level14") == 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
            if(PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
            {
                Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
            }
            GoButton.SetActive(true);
            MissionImg.SetActive(true);
            Text1.SetActive(true);
            Text2.SetActive(true);
            text3.SetActive(true);
            LeveltoLoad = 14;
            LevelDescriptionPanel.SetActive(true);
        }
    }
    public void Level15Function()
    {
        button.Play();

        if (PlayerPrefs.GetInt("Level15") == 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
            if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
            {
                Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
            }
            GoButton.SetActive(true);
            MissionImg.SetActive(true);
            Text1.SetActive(true);
            Text2.SetActive(true);
            text3.SetActive(true);
            LeveltoLoad = 15;
            LevelDescriptionPanel.SetActive(true);
        }
    }
    /// <summary>
    /// Clears lock overlays for levels whose key holds 1. It never turns a lock on, so a level
    /// without the key keeps whatever active state its lock already has.
    /// </summary>
    public void CheckLevelsLocks()
    {
        if(PlayerPrefs.GetInt("Level2") == 1)
        {
            lock2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level3") == 1)
        {
            lock3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level4") == 1)
        {
            lock4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level5") == 1)
        {
            lock5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level6") == 1)
        {
            lock6.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level7") == 1)
        {
            lock7.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level8") == 1)
        {
            lock8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level9") == 1)
        {
            lock9.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level10") == 1)
        {
            lock10.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level11") == 1)
        {
            lock11.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level12") == 1)
        {
            lock12.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level13") == 1)
        {
            lock13.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level14") == 1)
        {
            lock14.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level15") == 1)
        {
            lock15.SetActive(false);
        }
    }
    /// <summary>
    /// Leaving the level list shows an AdMob interstitial if one is loaded, otherwise a StartApp
    /// ad. A replacement is requested afterwards, and the large top-right banner is restored either
    /// way.
    /// </summary>
    public void LevelsBack()
    {
        button.Play();
        Admob.Instance().removeBanner("defaultBanner");
        if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1) 
        {
            if (Admob.Instance().isInterstitialReady())
            {
                Admob.Instance().showInterstitial();
                Admob.Instance().loadInterstitial();
                Admob.Instance().showBannerRelative(AdSize.IABBanner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
            }
            else
            {
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
                Admob.Instance().showBannerRelative(AdSize.IABBanner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
            }
        }
        LevelsUI.SetActive(false);
    }
    /// <summary>
    /// The two icons are switched together so exactly one of them is visible and matches the static
    /// flag.
    /// </summary>
    public void AutoShootOnFunction()
    {
        button.Play();
        autoshoot = true;
        autoshooton.enabled = true;
        autoshootoff.enabled = false;
    }
    public void AutoShootOffFunction()
    {
        button.Play();
        autoshoot = false;
        autoshooton.enabled = false;
        autoshootoff.enabled = true;
    }
    /// <summary>
    /// Undoes SettingsButton by re-enabling the mission widgets before closing SettingsUI.
    /// </summary>
    public void SettingsBack()
    {
        button.Play();
        GoButton.SetActive(true);
        MissionImg.SetActive(true);
        Text1.SetActive(true);
        Text2.SetActive(true);
        text3.SetActive(true);
        justSettings = false;
        SettingsUI.SetActive(false);
    }
    /// <summary>
    /// Application.Quit closes the built player; in the editor it has no effect.
    /// </summary>
    public void QuitYesButton()
    {
        button.Play();

        Application.Quit();
    }
    public void QuitNoButton()
    {
        button.Play();

        QuitUi.SetActive(false);
    }
    /// <summary>
    /// Loads the scene at build index 16. The chosen LeveltoLoad, autoshoot and Difficultyint are
    /// static, so they survive the switch.
    /// </summary>
    public void TocharacterSelection()
    {
        button.Play();

        Application.LoadLevel(16);
    }
    /// <summary>
    /// Closing the briefing moves the banner back from the middle left to the top right. The sound
    /// plays after the banner calls, unlike the other handlers.
    /// </summary>
    public void detailsBack()
    {
        Admob.Instance().removeBanner("defaultBanner");
        if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        }
        button.Play();

        LevelDescriptionPanel.SetActive(false);
    }

    /// <summary>
    /// Removes the banner before switching to the scene at build index 19 and shows no replacement
    /// here.
    /// </summary>
    public void Store()
    {
        Admob.Instance().removeBanner("defaultBanner");
        button.Play();

        Application.LoadLevel(19);
    }

    /// <summary>
    /// Unlike the other buttons, this sets no countdown and plays no click. Update fires the share
    /// once the shared uiTimer is at or below zero, so it can happen on the very next frame.
    /// </summary>
    public void ShareButton()
    {
      

        shareImg.SetActive(true);
        
    }

  
}
