/*
 * Runs one gameplay level: Start activates the character picked by the PlayerPrefs key
 * selectedchar, points the camera and map at it and resets the static flags. FixedUpdate refills
 * the slow-motion and air-strike gauges and colours the health bar. Update turns the complete and
 * fail flags into result panels after a short delay, with rewards and ads, and also drives the
 * headshot bonus, the sniper scope and the visibility of bought weapons. The public methods are UI
 * button handlers that pause, resume, load scenes or switch weapons through GP_Weapons_Management.
 * The complete and strikeOn flags are public statics that this class never sets true.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using StartApp;
using admob;



public class General : MonoBehaviour {



	public GameObject[] characters;
	public GameObject Player;
	public Camera ScopeCamera;
	public Camera NormalCamera;
	public GameObject Scope_panel;

	public GameObject deagle;
	public GameObject magnum;
	public GameObject ak;
	public GameObject m16;
	public GameObject sc17;
	public GameObject shot1;
	public GameObject shot2;
	public GameObject smg1;
	public GameObject smg2;
	public GameObject sniper1;
	public GameObject sniper2;



	public GameObject MainCamera;
	public GameObject PauseUI;
	public GameObject CompleteUI;
	public GameObject FailUI;
	public GameObject QuitUI;
	public GameObject WeaponsUI;




	public Image slowMo;
	public Image AirStrike;

	public Button SlowMotionButton;
	public Button AirStrikeButton;



	/// <summary>
	/// Set false in Start and true in NextFunction just before scene 0 loads; as a static it keeps
	/// that value across the load.
	/// </summary>
	public static bool Nextbool;
	public  Image Health;
	/// <summary>
	/// While true, FixedUpdate holds the air-strike gauge at 0; Start clears it.
	/// </summary>
	public static bool strikeOn;
	public Slider Volume;
	public Slider Difficulty;
	public Image autoOn;
	public Image autoOff;

	public GameObject headshotImg;

	/// <summary>
	/// Seconds left on the headshot banner; reset to 1.5 after each award.
	/// </summary>
	float timer;
	public GameObject Map;
	/// <summary>
	/// Static, so it would outlive a scene reload; Start clears both flags for each new level.
	/// </summary>
	public static bool complete;
	public static bool fail;

	/// <summary>
	/// Keeps the 100-cash level reward to one payment while the complete branch repeats every
	/// frame.
	/// </summary>
	bool cash;

	/// <summary>
	/// A 1-second delay before a result panel, shared by the complete and fail branches. If both
	/// flags are set, each branch subtracts deltaTime in the same frame, so the delay elapses twice
	/// as fast.
	/// </summary>
	float panelTimer;

	public GameObject tutorial;
	/// <summary>
	/// Once an ad has been shown on a result panel, this stops further ads and banner removals for
	/// the rest of the level.
	/// </summary>
	bool ad;

	public AudioSource button;



	// Use this for initialization
	void Start () {
		// Drops any banner left by the previous scene; the banner is shown again only when
		// ADS_UNLOCK is not 1.
		Admob.Instance().removeBanner("defaultBanner");
		if(PlayerPrefs.GetInt("ADS_UNLOCK") != 1){

			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0, "defaultBanner");
		}
		// timeScale persists across scene loads, so it is set back to 1 whatever the previous
		// scene left.
		Time.timeScale = 1;
		panelTimer = 1f;
		ad = false;
		cash = false;
		timer = 1.5f;
		complete = false;
		fail = false;

		ScopeCamera.enabled = false;

		// Mirrors the shared autoshoot setting into the two toggle images, the same pairing the
		// auto buttons use.
		if (MainMenu.autoshoot == true) {
			autoOn.enabled = true;
			autoOff.enabled = false;
		}
		if (MainMenu.autoshoot == false) {
			autoOff.enabled = true;
			autoOn.enabled = false;
		
		}



		// Sliders start from the shared values; Update writes them back every frame.
		Difficulty.value = MainMenu.Difficultyint;
		Volume.value = AudioListener.volume;




		strikeOn = false;






		// selectedchar values 1 to 5 map to characters[0] to characters[4]. Any other value leaves
		// Player as it was assigned in the Inspector.
		if (PlayerPrefs.GetInt ("selectedchar") == 1) {
			characters[0].SetActive(true);
			Player = characters[0];
			MainCamera.GetComponent<CoverShooter.ThirdPersonCamera>().Target = characters[0].GetComponent<CoverShooter.CharacterMotor>();
		}


		if (PlayerPrefs.GetInt ("selectedchar") == 2) {
			characters[1].SetActive(true);
			Player = characters[1];
			MainCamera.GetComponent<CoverShooter.ThirdPersonCamera>().Target = characters[1].GetComponent<CoverShooter.CharacterMotor>();
		}


		if (PlayerPrefs.GetInt ("selectedchar") == 3) {
			characters[2].SetActive(true);
			Player = characters[2];
			MainCamera.GetComponent<CoverShooter.ThirdPersonCamera>().Target = characters[2].GetComponent<CoverShooter.CharacterMotor>();
		}


		if (PlayerPrefs.GetInt ("selectedchar") == 4) {
			characters[3].SetActive(true);
			Player = characters[3];
			MainCamera.GetComponent<CoverShooter.ThirdPersonCamera>().Target = characters[3].GetComponent<CoverShooter.CharacterMotor>();
		}

		if (PlayerPrefs.GetInt ("selectedchar") == 5) {
			characters[4].SetActive(true);
			Player = characters[4];
			MainCamera.GetComponent<CoverShooter.ThirdPersonCamera>().Target = characters[4].GetComponent<CoverShooter.CharacterMotor>();
		}





		Nextbool = false;

		// Starts at 100, which is the scale Update divides by for the health bar fill.
		Player.GetComponent<CoverShooter.CharacterHealth>().Health = 100;

		Map.GetComponent<MapCanvasController>().playerTransform = Player.transform;
		// Starts on weapon 2; Update shows the scope only when the weapon is 5.
		Player.GetComponent<CoverShooter.CharacterMotor>().CurrentWeapon = 2;
		
		
		// The tutorial appears only in scene index 1 on the first run, and firsttime is stored so
		// later loads hide it.
		if(Application.loadedLevel==1){
			if(PlayerPrefs.GetInt("firsttime")==1){
				tutorial.SetActive(false);
			}else{

				tutorial.SetActive(true);
				PlayerPrefs.SetInt("firsttime",1);
			}
		}
	}

	void FixedUpdate(){


		//handles slow motion button visibility depending on fillamount == 0 or not and handles increasing of slowMo fillamount gradually
		if(Player.GetComponent<SlowMo>().filltrue){
			
			// Image.fillAmount is clamped to 0–1, so the increments land on exactly 1. With a 0.02
			// s fixed step and a timeScale of 1, each step adds about 0.0013, so the gauge fills
			// in about 15 s. Refilling happens only while SlowMo.filltrue is set.
			if (slowMo.fillAmount == 1)
			{
				SlowMotionButton.interactable = true;
			}
			else
			{

				SlowMotionButton.interactable = false;
				slowMo.fillAmount += Time.deltaTime / 15;
			}
		}

		//handles air strike button visibility depending on AirStrike.fillamount == 0 or not and gradually increasing fillamount
		if(General.strikeOn==true){

			// While a strike is active, the gauge stays empty and the button keeps its last state.
			AirStrike.fillAmount = 0;
		}else if(General.strikeOn==false){

			if (AirStrike.fillAmount == 1)
			{

				AirStrikeButton.interactable = true;
			}
			else
			{

				AirStrikeButton.interactable = false;

				// Dividing by 50 gives a full refill in about 50 s of game time.
				AirStrike.fillAmount += Time.deltaTime / 50;
			
			}
		}

		//change health image color depending on players health value
		if (Player.GetComponent<CoverShooter.CharacterHealth>().Health >= 75){

			
			// Thresholds: 75 and above is green, 26 to 74 is yellow, and 25 or less is red. For
			// example, 75 gives green and 25 gives red.
			Health.color = Color.green;


		}

		else if (Player.GetComponent<CoverShooter.CharacterHealth>().Health > 25 && 
		         Player.GetComponent<CoverShooter.CharacterHealth>().Health < 75){

			
			Health.color = Color.yellow;


		}

		else{

			
			Health.color = Color.red;

		}
	}


	// Update is called once per frame
	void Update () {


		//when paused, stop audio and disable camera controls
		if(PauseUI.activeInHierarchy || CompleteUI.activeInHierarchy || FailUI.activeInHierarchy 
			|| QuitUI.activeInHierarchy || WeaponsUI.activeInHierarchy){
			// This is checked every frame, so closing the last open panel restores audio and
			// camera control on the next frame.
			AudioListener.pause = true;
			MainCamera.GetComponent<CoverShooter.ThirdPersonCamera>().enabled = false;
			
		}
		else{
			
			MainCamera.GetComponent<CoverShooter.ThirdPersonCamera>().enabled = true;
			AudioListener.pause = false;
			
		}



		//////check for player health
		if(Player.GetComponent<CoverShooter.CharacterHealth>().Health <= 0){

			
			// Once set, fail stays true until the next Start.
			fail = true;
			
		}

		////////check complete stage
		if(complete){
			
			if (panelTimer > 0){
				panelTimer -= Time.deltaTime;
			}
			
			if (panelTimer <= 0)
			{
				
				// After the countdown this block runs every frame. LevelsUnlock only rewrites the
				// same key, and the cash and ad flags keep the reward, the ad and the removal of
				// the play banner to once per level.
				if(!ad) Admob.Instance().removeBanner("defaultBanner");
				CompleteUI.SetActive(true);
				
				LevelsUnlock();

				if(!cash){

					PlayerPrefs.SetInt("cash",(PlayerPrefs.GetInt("cash") + 100));
					cash = true;

				}



				// Ads are tried in order: Unity Ads, Vungle, AdMob interstitial, then StartApp
				// with no readiness check. Every branch then shows a medium-rectangle banner and
				// sets ad, so the chain runs once per level.
				if(PlayerPrefs.GetInt("ADS_UNLOCK") != 1 && !ad){



					if(Advertisement.IsReady()){

						
						Advertisement.Show();

						Admob.Instance().showBannerRelative(AdSize.MediumRectangle, 
						                                    AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
						
						ad = true;


					}else if(Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID")){
						

						Vungle.playAd("YOUR_VUNGLE_PLACEMENT_ID");
						Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");

						Admob.Instance().showBannerRelative(AdSize.MediumRectangle, 
						                                    AdPosition.MIDDLE_LEFT, 0, "defaultBanner");

						ad = true;

					}else if(Admob.Instance().isInterstitialReady()){


						Admob.Instance().showInterstitial();
						Admob.Instance().loadInterstitial();

						Admob.Instance().showBannerRelative(AdSize.MediumRectangle, 
						                                    AdPosition.MIDDLE_LEFT, 0, "defaultBanner");

						ad = true;

					}else{


						StartApp.StartAppWrapper.showAd();
						StartApp.StartAppWrapper.loadAd();
						
						Admob.Instance().showBannerRelative(AdSize.MediumRectangle, 
						                                    AdPosition.MIDDLE_LEFT, 0, "defaultBanner");

						ad = true;

					}	
				}					
			}	
		}


		////////check fail stage
		if(fail){
			
			
			if (panelTimer > 0){
				
				panelTimer -= Time.deltaTime;
				
			}
			
			if (panelTimer <= 0){
				
				// The fail path shows its panel with no cash and no level unlock.
				FailUI.SetActive(true);
				
				if(!ad) Admob.Instance().removeBanner("defaultBanner");

				if(PlayerPrefs.GetInt("ADS_UNLOCK") != 1 && !ad){



					// The fail path tries Heyzap, then Vungle, then falls back to StartApp, again
					// once per level through the ad flag.
					if(Heyzap.HZInterstitialAd.IsAvailable()){
					

						Heyzap.HZInterstitialAd.Show();
						Heyzap.HZInterstitialAd.Fetch();

						Admob.Instance().showBannerRelative(AdSize.MediumRectangle, 
						                                    AdPosition.MIDDLE_LEFT, 0, "defaultBanner");

						ad = true;
					
					}else	if(Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID")){
						
						
						Vungle.playAd("YOUR_VUNGLE_PLACEMENT_ID");
						Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");

						Admob.Instance().showBannerRelative(AdSize.MediumRectangle, 
						                                    AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
						
						ad = true;
						
					
					}else {


						StartApp.StartAppWrapper.showAd();
						StartApp.StartAppWrapper.loadAd();
						
						Admob.Instance().showBannerRelative(AdSize.MediumRectangle, 
						                                    AdPosition.MIDDLE_LEFT, 0, "defaultBanner");

						ad = true;

					}		
				}						
			}
		}

		//update health image
		Health.fillAmount = Player.GetComponent<CoverShooter.CharacterHealth>().Health/100;
		
		//handles headshot image, to display it for 1.5 second and re-initialize the variables again
		if(Action.headshot == true){
			
			// The banner shows for 1.5 s. The 10 cash is credited only when the banner clears, and
			// headshots during that window do not extend it or add more cash.
			if(timer > 0){ 
				headshotImg.SetActive(true); 
				timer -= Time.deltaTime; 
			} 
			
			if(timer <= 0){
				headshotImg.SetActive(false); 
				PlayerPrefs.SetInt("cash",(PlayerPrefs.GetInt("cash") + 10));
				Action.headshot = false;
				timer = 1.5f;
			}
			
		}


		//store the slider values
		MainMenu.Difficultyint = Difficulty.value;
		// Writing back every frame keeps slider changes in the static difficulty and the global
		// volume.
		AudioListener.volume = Volume.value;




		//handles scope in machine guns
		if(Player.GetComponent<CoverShooter.CharacterMotor>().CurrentWeapon == 5){

			// While Aim is held, the scope camera copies the main camera's pose each frame and
			// takes over from the normal camera; releasing Aim reverses the swap.
			if (TouchControlsKit.InputManager.GetButton("Aim")){
				
				ScopeCamera.transform.position = MainCamera.transform.position;
				ScopeCamera.transform.rotation = MainCamera.transform.rotation;
				Scope_panel.SetActive(true);
				ScopeCamera.enabled = true;
				NormalCamera.enabled = false;
				
			}
			
			
			
			else{

				Scope_panel.SetActive(false);
				NormalCamera.enabled = true;
				ScopeCamera.enabled = false;

			}

		}



		//add new weapon to gun list depending on wheter player bought them from the shop or not
		if(PlayerPrefs.GetInt("HG2") == 1){
			
			// Each shop key equal to 1 enables its weapon. Nothing here disables them again, and
			// the deagle is not gated by any key.
			magnum.SetActive(true);
		}
		
		
		if(PlayerPrefs.GetInt("AR1") == 1){
			
			ak.SetActive(true);
		}
		
		
		if(PlayerPrefs.GetInt("AR2") == 1){
			
			m16.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("AR3") == 1){
			
			sc17.SetActive(true);
		}

		if(PlayerPrefs.GetInt("SG1") == 1){
			
			shot1.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("SG2") == 1){
			
			shot2.SetActive(true);
		}

		if(PlayerPrefs.GetInt("SMG1") == 1){
			
			smg1.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("SMG2") == 1){
			
			smg2.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("SCOPE1") == 1){
			
			sniper1.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("SCOPE2") == 1){
			
			sniper2.SetActive(true);
		}

	}


	/////////////////////////////////////////HANDLES BUTTON ON CLICK ACTION//////////////////////////////////



	public void PauseFunction(){
		// This runs on every press, with no once-per-level flag. The ad order matches the complete
		// path, but the banner shown is a small one at the top right.
		button.Play();

		Admob.Instance().removeBanner("defaultBanner");


		if(PlayerPrefs.GetInt("ADS_UNLOCK") != 1){



			if(Advertisement.IsReady()){

				
				Advertisement.Show();

				Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
				


			}else if(Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID")){
				

				Vungle.playAd("YOUR_VUNGLE_PLACEMENT_ID");
				Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");

				Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
			

			}		else if(Admob.Instance().isInterstitialReady()){


				Admob.Instance().showInterstitial();
				Admob.Instance().loadInterstitial();

				Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
				

			}else{


				StartApp.StartAppWrapper.showAd();
				StartApp.StartAppWrapper.loadAd();

				Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");

			

			}	
		}

		//stop music and disable any player controls
		AudioListener.pause = true;//stop music
		// Disabling CharacterHealth is how this pauses the player; timeScale is left unchanged.
		Player.GetComponent<CoverShooter.CharacterHealth>().enabled = false;
		
		//display pause UI
		PauseUI.SetActive(true);
	}
	
	
	
	public void ResumeFunction(){

		button.Play();


		// Removes the pause banner and reverses what PauseFunction disabled.
		Admob.Instance().removeBanner("defaultBanner");
		//re-enable music and audio and re-enable player controls and views
		AudioListener.pause = false; //re-run music
		Player.GetComponent<CoverShooter.CharacterHealth>().enabled = true;
		
		//disable pause UI
		PauseUI.SetActive(false);
	}
	
	
	
	public void RestartFunction(){

		button.Play();


		Admob.Instance().removeBanner("defaultBanner");
		//load same level
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void MainMenuFunction(){


		button.Play();
		Admob.Instance().removeBanner("defaultBanner");
		MainMenu.LeveltoLoad = 0;
		// Loads build index 18 with LeveltoLoad set to 0.
		Application.LoadLevel(18);
		
	}
	
	public void NextFunction(){

		button.Play();

		Admob.Instance().removeBanner("defaultBanner");
		Nextbool = true;
		// The incremented LeveltoLoad and Nextbool live in static fields, so they survive the load
		// of scene 0.
		MainMenu.LeveltoLoad++;
		Application.LoadLevel(0);
		
	}
	
	public void QuitYesFunction(){


		button.Play();
		
		Application.Quit();
		
	}
	
	public void QuitNobutton(){
		

		button.Play();
		// Returns from the quit prompt to the pause panel.
		QuitUI.SetActive(false);
		PauseUI.SetActive(true);
	}
	
	
	
	public void SelectDeagle(){

		button.Play();

		// Each Select method plays the click, forwards to the matching GP_Weapons_Management call
		// and closes the weapon panel, which lets Update resume audio and camera on the next
		// frame.
		Player.GetComponent<GP_Weapons_Management>().SelectDeagle();
		WeaponsUI.SetActive(false);
	}
	
	public void SelectMagnum(){


		button.Play();
		Player.GetComponent<GP_Weapons_Management>().SelectMagnum();
		WeaponsUI.SetActive(false);
	}
	
	public void SelectAk(){


		button.Play();
		Player.GetComponent<GP_Weapons_Management>().SelectAK47();
		WeaponsUI.SetActive(false);
	}
	
	public void SelectM16(){


		button.Play();
		Player.GetComponent<GP_Weapons_Management>().SelectM16();
		WeaponsUI.SetActive(false);
	}
	
	public void SelectSc17(){


		button.Play();
		Player.GetComponent<GP_Weapons_Management>().SelectSC17();
		WeaponsUI.SetActive(false);
	}
	
	
	public void SelectShot1(){


		button.Play();
		Player.GetComponent<GP_Weapons_Management>().SelectShot1();
		WeaponsUI.SetActive(false);
	}
	
	
	public void SelectShot2(){


		button.Play();
		Player.GetComponent<GP_Weapons_Management>().SelectShot2();
		WeaponsUI.SetActive(false);
	}

	public void SelectSmg1(){


		button.Play();
		Player.GetComponent<GP_Weapons_Management>().SMG1();
		WeaponsUI.SetActive(false);
	}
	
	
	public void SelectSmg2(){


		button.Play();
		Player.GetComponent<GP_Weapons_Management>().SMG2();
		WeaponsUI.SetActive(false);
	}
	
	
	public void SelectSniper1(){


		button.Play();
		Player.GetComponent<GP_Weapons_Management>().Sniper1();
		WeaponsUI.SetActive(false);
	}
	
	
	public void SelectSniper2(){


		button.Play();
		Player.GetComponent<GP_Weapons_Management>().Sniper2();
		WeaponsUI.SetActive(false);
	}
	
	
	public void WeaponSelection(){


		button.Play();
		WeaponsUI.SetActive(true);
	}


	public void SlowButonFunction(){


		button.Play();
		// Clearing filltrue first stops FixedUpdate refilling the gauge, which stays empty until
		// filltrue is set again.
		Player.GetComponent<SlowMo>().filltrue = false;
		slowMo.fillAmount = 0;
		Player.GetComponent<SlowMo>().SlowButton();
	}


	public void autoOnFunction(){


		button.Play();
		autoOn.enabled = true;
		autoOff.enabled = false;
		// The images and MainMenu.autoshoot are changed together so Start shows the same state in
		// the next level.
		MainMenu.autoshoot = true;
	}

	public void autoOFFFunction(){


		button.Play();
		autoOn.enabled = false;
		autoOff.enabled = true;
		MainMenu.autoshoot = false;
	}


	/// <summary>
	/// Finishing scene index n, from 1 to 14, stores Level(n+1) as 1; for example, scene 3 unlocks
	/// Level4. Index 15 or higher unlocks nothing.
	/// </summary>
	public void LevelsUnlock(){

		if(Application.loadedLevel == 1){

			PlayerPrefs.SetInt("Level2", 1);
		}

		if(Application.loadedLevel == 2){
		
			PlayerPrefs.SetInt("Level3", 1);
		}

		if(Application.loadedLevel == 3){

			PlayerPrefs.SetInt("Level4", 1);
		}

		if(Application.loadedLevel == 4){

			PlayerPrefs.SetInt("Level5", 1);
		}

		if(Application.loadedLevel == 5){

			PlayerPrefs.SetInt("Level6", 1);
		}

		if(Application.loadedLevel == 6){

			PlayerPrefs.SetInt("Level7", 1);
		}
		if(Application.loadedLevel == 7){

			PlayerPrefs.SetInt("Level8", 1);
		}

		if(Application.loadedLevel == 8){

			PlayerPrefs.SetInt("Level9", 1);
		}

		if(Application.loadedLevel == 9){

			PlayerPrefs.SetInt("Level10", 1);
		}

		if(Application.loadedLevel == 10){

			PlayerPrefs.SetInt("Level11", 1);
		}

		if(Application.loadedLevel == 11){

			PlayerPrefs.SetInt("Level12", 1);
		}

		if(Application.loadedLevel == 12){

			PlayerPrefs.SetInt("Level13", 1);
		}

		if(Application.loadedLevel == 13){

			PlayerPrefs.SetInt("Level14", 1);
		}

		if(Application.loadedLevel == 14){

			PlayerPrefs.SetInt("Level15", 1);
		}



	}






}
