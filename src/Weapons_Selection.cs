/*
 * Runs a weapon shop screen that keeps ownership, selection and cash in PlayerPrefs. A category
 * function shows one of five category panels and calls that category's first weapon function. Each
 * weapon function highlights its weapon, shows its description and sets weaponsInt to its 1-based
 * position. Every frame, Update reads the active panel and weaponsInt to show the matching model,
 * the price and either the Buy or the Select button. BuyWeaponFunction and SelectWeaponFunction
 * use the same panel-and-weaponsInt pair to decide which key to write, so the weapon function must
 * run before either button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Weapons_Selection : MonoBehaviour {

	/// <summary>
	/// Inspector-assigned scene objects. One category panel is meant to be active at a time, and
	/// the first active one found decides which branch Update, BuyWeaponFunction and
	/// SelectWeaponFunction take.
	/// </summary>
	public GameObject SettingsPanel,MainPanel,HandGunsPanel,AssaultRiflesPanel,ShotGunsPanel,SubMachineGunsPanel,SnipersPanel,InsufficentPanel,SelectButton,BuyButton;
	/// <summary>
	/// Update indexes fixed slots in these arrays: [0] and [1] in each, plus [2] in AssaultRifles.
	/// Shorter arrays throw IndexOutOfRangeException every frame while their panel is shown or
	/// hidden.
	/// </summary>
	public GameObject[] HandGuns,AssaultRifles,ShotGuns,SubMachineGuns,Snipers;

	/// <summary>
	/// The 1-based position of the weapon on view within the current category, for example 3 for
	/// the third assault rifle. Each category function resets it to 1. A value with no matching
	/// case leaves Update's switch showing nothing new.
	/// </summary>
	int weaponsInt;

	/// <summary>
	/// Highlight objects switched by the weapon functions. They are separate from the model arrays,
	/// which Update switches.
	/// </summary>
	public GameObject DeserteageFG,MagnumFG,AkFG,M16FG,SVCFG,Shot1FG,Shot2FG,SUb1FG,SUB2FG,Sniper1FG,Sniper2FG;
	/// <summary>
	/// Selectbuttontext is the label on SelectButton, reset to "EQUIP" whenever the shown weapon is
	/// not the equipped one.
	/// </summary>
	public Text DescriptionText,MoneyText,PriceText,Selectbuttontext;
	
	/// <summary>
	/// Seconds left before the insufficient-funds panel hides itself. It is reset to 2 each time
	/// the panel closes, so every showing gets a full countdown.
	/// </summary>
	private float timer;
	public AudioSource button;

	void Start () {

            // Removes the banner ad named "defaultBanner" when this screen opens.
            admob.Admob.Instance().removeBanner("defaultBanner");

		// Time.deltaTime only advances with a non-zero timeScale, and the insufficient-funds
		// countdown in Update depends on it.
		Time.timeScale = 1;
		timer = 2;
        // All five selection keys start at 0 on each visit, so no weapon counts as equipped until
        // SelectWeaponFunction or PlayFinalFunction writes one. Ownership keys such as "AR1" are
        // left as they are.
        PlayerPrefs.SetInt("selectedHG", 0);
        PlayerPrefs.SetInt("selectedAR", 0);
        PlayerPrefs.SetInt("selectedSG", 0);
        PlayerPrefs.SetInt("selectedSMG", 0);
        PlayerPrefs.SetInt("selectedSCOPE", 0);
		
		// Opens the screen on the handgun category with its first weapon shown.
		HandGunPanelFuntion();
		
	}
	

	void Update () {
		// Cash is read every frame, so purchases show up without an explicit refresh. "F0" on an
		// int gives plain digits, for example 1250 becomes "1250".
		MoneyText.text = PlayerPrefs.GetInt("cash").ToString("F0");
		
		if (InsufficentPanel.activeInHierarchy)
		{
			// Counts down only while the panel is visible. At 60 frames per second, 2 seconds is
			// about 120 frames.
			if (timer > 0) 
				{
					timer -= Time.deltaTime;
				}
				
				// Checked after the decrement, so the panel hides on the same frame the timer
				// crosses zero.
				if (timer <= 0)
					{
						InsufficentPanel.SetActive(false);
						timer = 2;
					}
		}
		if (HandGunsPanel.activeInHierarchy)
		{ 
			switch(weaponsInt)
			{
				// The first handgun has no ownership key and no price. It is always treated as
				// owned, so Buy is hidden and Select is shown.
				case 1:
				HandGuns[0].SetActive(true);
				HandGuns[1].SetActive(false);
				BuyButton.SetActive(false);
				SelectButton.SetActive(true);
				// When the selection key equals this weapon's number, the Select button is hidden
				// so the equipped weapon shows no equip option.
				if (PlayerPrefs.GetInt("selectedHG") == 1)
				{ 
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
				}
				else
				{
					Selectbuttontext.text = "EQUIP";
					Selectbuttontext.color = Color.green;
				}
				PriceText.text = string.Empty;
				break;
				
				case 2:
				HandGuns[1].SetActive(true);
				HandGuns[0].SetActive(false);
				// An ownership key equal to 1 means bought. An unset key reads as 0, so a new
				// player sees Buy with the price. For example, with HG2 unset the price shows
				// "100", the same amount BuyWeaponFunction deducts.
				if ( PlayerPrefs.GetInt("HG2") == 1)
				{
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}
				else
				{
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "100";
				}
				// Runs after the ownership check, so for an owned and equipped weapon it overrides
				// the SelectButton.SetActive(true) above.
				if (PlayerPrefs.GetInt("selectedHG") == 2)
				{ 
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
				}
				else
				{
					Selectbuttontext.text = "EQUIP";
					Selectbuttontext.color = Color.green;
				}
				break;
			}
		}
		else if (!HandGunsPanel.activeInHierarchy)
		{
			HandGuns[0].SetActive(false);
			HandGuns[1].SetActive(false);
		}

		// The three rifles map to keys AR1 to AR3, with prices 250, 450 and 600. These must match
		// the amounts in BuyWeaponFunction.
		if (AssaultRiflesPanel.activeInHierarchy)
		{ 
			switch(weaponsInt)
			{ 
				case 1:
				AssaultRifles[0].SetActive(true);
				AssaultRifles[1].SetActive(false);
				AssaultRifles[2].SetActive(false);
				if ( PlayerPrefs.GetInt("AR1")== 1)
				{
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}
				else
				{
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "250";
				}
				if (PlayerPrefs.GetInt("selectedAR") == 1)
				{ 
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
				}
				else
				{
					Selectbuttontext.text = "EQUIP";
					Selectbuttontext.color = Color.green;
				}
				break;
				
				case 2:
				AssaultRifles[0].SetActive(false);
				AssaultRifles[1].SetActive(true);
				AssaultRifles[2].SetActive(false);
				if ( PlayerPrefs.GetInt("AR2") == 1)
				{
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}
				else
				{
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "450";
				}
				if (PlayerPrefs.GetInt("selectedAR") == 2)
				{ 
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
				}
				else
				{
					Selectbuttontext.text = "EQUIP";
					Selectbuttontext.color = Color.green;
				}
				break;
				
				case 3:
				AssaultRifles[0].SetActive(false);
				AssaultRifles[1].SetActive(false);
				AssaultRifles[2].SetActive(true);
				if ( PlayerPrefs.GetInt("AR3") == 1)
				{
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}
				else
				{
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "600";
				}
				if (PlayerPrefs.GetInt("selectedAR") == 3)
				{ 
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
				}
				else
				{
					Selectbuttontext.text = "EQUIP";
					Selectbuttontext.color = Color.green;
				}
				break;
			}
		}
		else if (!AssaultRiflesPanel.activeInHierarchy)
		{
			AssaultRifles[0].SetActive(false);
			AssaultRifles[1].SetActive(false);
			AssaultRifles[2].SetActive(false);
		}

		// Shotguns map to SG1 and SG2, priced 250 and 500, with the same Buy/Select logic as the
		// rifles.
		if (ShotGunsPanel.activeInHierarchy)
		{
			switch(weaponsInt)
			{
				case 1:
				ShotGuns[0].SetActive(true);
				ShotGuns[1].SetActive(false);
				if ( PlayerPrefs.GetInt("SG1") == 1)
				{
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}
				else
				{
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "250";
				} 
				if (PlayerPrefs.GetInt("selectedSG") == 1)
				{ 
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
				}
				else
				{
					Selectbuttontext.text = "EQUIP";
					Selectbuttontext.color = Color.green;
				}
				break;
				
				case 2:
				ShotGuns[0].SetActive(false);
				ShotGuns[1].SetActive(true);
				if ( PlayerPrefs.GetInt("SG2") == 1)
				{
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}
				else
				{
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "500";
				} 
				if (PlayerPrefs.GetInt("selectedSG") == 2)
				{ 
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
				}
				else
				{
					Selectbuttontext.text = "EQUIP";
					Selectbuttontext.color = Color.green;
				}
				break;
			}
		}
		else if (!ShotGunsPanel.activeInHierarchy)
		{
			ShotGuns[0].SetActive(false);
			ShotGuns[1].SetActive(false);
			
		}

		// Submachine guns map to SMG1 and SMG2, priced 250 and 500.
		if (SubMachineGunsPanel.activeInHierarchy)
		{
			switch(weaponsInt)
			{
				case 1:
				SubMachineGuns[0].SetActive(true);
				SubMachineGuns[1].SetActive(false);
				if ( PlayerPrefs.GetInt("SMG1") == 1)
				{
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}
				else
				{
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "250";
				}
				if (PlayerPrefs.GetInt("selectedSMG") == 1)
				{ 
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
				}
				else
				{
					Selectbuttontext.text = "EQUIP";
					Selectbuttontext.color = Color.green;
				}
				break;
				
				case 2:
				SubMachineGuns[0].SetActive(false);
				SubMachineGuns[1].SetActive(true);
				if ( PlayerPrefs.GetInt("SMG2") == 1)
				{
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}
				else
				{
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "500";
				}
				if (PlayerPrefs.GetInt("selectedSMG") == 2)
				{ 
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
				}
				else
				{
					Selectbuttontext.text = "EQUIP";
					Selectbuttontext.color = Color.green;
				}
				break;
			}
		}
		else if (!SubMachineGunsPanel.activeInHierarchy)
		{
			SubMachineGuns[0].SetActive(false);
			SubMachineGuns[1].SetActive(false);
		}

		// Sniper rifles map to SCOPE1 and SCOPE2, priced 500 and 1000, and are tracked under
		// "selectedSCOPE".
		if (SnipersPanel.activeInHierarchy)
		{
			switch(weaponsInt)
			{
				case 1:
				Snipers[0].SetActive(true);
				Snipers[1].SetActive(false);
				if ( PlayerPrefs.GetInt("SCOPE1") == 1)
				{
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}
				else
				{
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "500";
				}
				if (PlayerPrefs.GetInt("selectedSCOPE") == 1)
				{ 
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
				}
				else
				{
					Selectbuttontext.text = "EQUIP";
					Selectbuttontext.color = Color.green;
				}
				break;
				
				case 2:
				Snipers[0].SetActive(false);
				Snipers[1].SetActive(true);
				if ( PlayerPrefs.GetInt("SCOPE2") == 1)
				{
					SelectButton.SetActive(true);
					BuyButton.SetActive(false);
					PriceText.text = string.Empty;
				}
				else
				{
					SelectButton.SetActive(false);
					BuyButton.SetActive(true);
					PriceText.text = "1000";
				}
				if (PlayerPrefs.GetInt("selectedSCOPE") == 2)
				{ 
					SelectButton.SetActive(false);
					Selectbuttontext.color = Color.white;
				}
				else
				{
					Selectbuttontext.text = "EQUIP";
					Selectbuttontext.color = Color.green;
				}
				break;
			}
		}
		else if (!SnipersPanel.activeInHierarchy)
		{
			Snipers[0].SetActive(false);
			Snipers[1].SetActive(false);
		}
	}

	//HandGun
	public void HandGunPanelFuntion()
	{
		// Each category function shows its own panel and hides the other four. It resets
		// weaponsInt to 1 and calls the first weapon's function so the highlight and description
		// match what Update shows next frame.
		button.Play();
		HandGunsPanel.SetActive(true);
		AssaultRiflesPanel.SetActive(false);
		ShotGunsPanel.SetActive(false);
		SubMachineGunsPanel.SetActive(false);
		SnipersPanel.SetActive(false);
		weaponsInt = 1;
		DesertEagleFunction();
	}
	
	//AssaultRifles
	public void AssaultRiflesPanelFunction()
	{
		button.Play();
		HandGunsPanel.SetActive(false);
		AssaultRiflesPanel.SetActive(true);
		ShotGunsPanel.SetActive(false);
		SubMachineGunsPanel.SetActive(false);
		SnipersPanel.SetActive(false);
		weaponsInt = 1;
		AkFunction();
	}
	
	//ShotGuns
	public void ShotGunsPanelFunction()
	{
		button.Play();
		HandGunsPanel.SetActive(false);
		AssaultRiflesPanel.SetActive(false);
		ShotGunsPanel.SetActive(true);
		SubMachineGunsPanel.SetActive(false);
		SnipersPanel.SetActive(false);
		weaponsInt = 1;
		ShotGun1Function();
	}
	
	//SubMahcineGuns
	public void SubMachineGunsPanelFunction()
	{
		button.Play();
		HandGunsPanel.SetActive(false);
		AssaultRiflesPanel.SetActive(false);
		ShotGunsPanel.SetActive(false);
		SubMachineGunsPanel.SetActive(true);
		SnipersPanel.SetActive(false);
		weaponsInt = 1;
		SUbGun1Function();
	}
	
	//Snipers
	public void SniperPanelFunction()
	{
		button.Play();
		HandGunsPanel.SetActive(false);
		AssaultRiflesPanel.SetActive(false);
		ShotGunsPanel.SetActive(false);
		SubMachineGunsPanel.SetActive(false);
		SnipersPanel.SetActive(true);
		weaponsInt = 1;
		Sniper1Function();
	}
	
	/// <summary>
	/// Only the first active panel is checked. For an affordable weapon it sets the ownership key
	/// to 1 and subtracts the price. For example, cash 300 buying AR1 leaves AR1=1 and cash 50, and
	/// on the next frame Update swaps Buy for Select. The first handgun has no branch, so nothing
	/// happens for it.
	/// </summary>
	public void BuyWeaponFunction()
	{
		button.Play();
		if (HandGunsPanel.activeInHierarchy)
		{
			if (weaponsInt == 2)
			{
				// The test is >=, so exactly enough cash works: 100 buying HG2 leaves 0. Otherwise
				// the insufficient-funds panel opens and Update closes it after the timer runs
				// out.
				if(PlayerPrefs.GetInt("cash")>= 100)
				{
					PlayerPrefs.SetInt("HG2", 1);
					PlayerPrefs.SetInt("cash",(PlayerPrefs.GetInt("cash")-100));
				}
				else
					InsufficentPanel.SetActive(true);
			}
		}
		else if (AssaultRiflesPanel.activeInHierarchy)
		{
			if (weaponsInt == 1)
			{
				if (PlayerPrefs.GetInt("cash") >= 250)
				{
					PlayerPrefs.SetInt("AR1", 1);
					PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash") - 250));
				}
				else
					InsufficentPanel.SetActive(true);
			}
			else if (weaponsInt == 2)
			{
				if (PlayerPrefs.GetInt("cash") >= 450)
				{
					PlayerPrefs.SetInt("AR2", 1);
					PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash") - 450));
				}
				else
					InsufficentPanel.SetActive(true);
			}
			else if (weaponsInt == 3)
			{
				if (PlayerPrefs.GetInt("cash") >= 600)
				{
					PlayerPrefs.SetInt("AR3", 1);
					PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash") - 600));
				}
				else
					InsufficentPanel.SetActive(true);
			}
		}
		else if (ShotGunsPanel.activeInHierarchy)
		{
			if (weaponsInt == 1)
			{
				if (PlayerPrefs.GetInt("cash") >= 250)
				{
					PlayerPrefs.SetInt("SG1", 1);
					PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash") - 250));
				}
				else
					InsufficentPanel.SetActive(true);
			}
			else if (weaponsInt == 2)
			{
				if (PlayerPrefs.GetInt("cash") >= 500)
				{
					PlayerPrefs.SetInt("SG2", 1);
					PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash") - 500));
				}
				else
					InsufficentPanel.SetActive(true);
			}
		}
		else if (SubMachineGunsPanel.activeInHierarchy)
		{
			if (weaponsInt == 1)
			{
				if (PlayerPrefs.GetInt("cash") >= 250)
				{
					PlayerPrefs.SetInt("SMG1", 1);
					PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash") - 250));
				}
				else
					InsufficentPanel.SetActive(true);
			}
			else if (weaponsInt == 2)
			{
				if (PlayerPrefs.GetInt("cash") >= 500)
				{
					PlayerPrefs.SetInt("SMG2", 1);
					PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash") - 500));
				}
				else
					InsufficentPanel.SetActive(true);
			}
		}
		else if (SnipersPanel.activeInHierarchy)
		{
			if (weaponsInt == 1)
			{
				if (PlayerPrefs.GetInt("cash") >= 500)
				{
					PlayerPrefs.SetInt("SCOPE1", 1);
					PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash") - 500));
				}
				else
					InsufficentPanel.SetActive(true);
			}
			else if (weaponsInt == 2)
			{
				if (PlayerPrefs.GetInt("cash") >= 1000)
				{
					PlayerPrefs.SetInt("SCOPE2", 1);
					PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash") - 1000));
				}
				else
					InsufficentPanel.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Writes weaponsInt into the active category's selection key. Ownership isn't checked here,
	/// and Update keeps the Select button hidden for weapons that aren't owned.
	/// </summary>
	public void SelectWeaponFunction()
	{
		button.Play();
		if (HandGunsPanel.activeInHierarchy)
		{
			if (weaponsInt == 1)
			{
                  PlayerPrefs.SetInt("selectedHG",1);
			}
			else if (weaponsInt == 2)
			{
                  PlayerPrefs.SetInt("selectedHG",2);
			}
		}
		else if (AssaultRiflesPanel.activeInHierarchy)
		{
			if (weaponsInt == 1)
			{
                       PlayerPrefs.SetInt("selectedAR",1);
			}
			else if (weaponsInt == 2)
			{
                      PlayerPrefs.SetInt("selectedAR",2);
			}
			else if (weaponsInt == 3)
			{
                      PlayerPrefs.SetInt("selectedAR",3);
			}
		}
		else if (ShotGunsPanel.activeInHierarchy)
		{
			if (weaponsInt == 1)
			{
                      PlayerPrefs.SetInt("selectedSG",1);
			}
			else if (weaponsInt == 2)
			{
                      PlayerPrefs.SetInt("selectedSG",2);
			}
		}
		else if (SubMachineGunsPanel.activeInHierarchy)
		{
			if (weaponsInt == 1)
			{
                     PlayerPrefs.SetInt("selectedSMG",1);
			}
			else if (weaponsInt == 2)
			{
                    PlayerPrefs.SetInt("selectedSMG",2);
			}
		}
		else if (SnipersPanel.activeInHierarchy)
		{
			if (weaponsInt == 1)
			{
                    PlayerPrefs.SetInt("selectedSCOPE",1);
			}
			else if (weaponsInt == 2)
			{
                   PlayerPrefs.SetInt("selectedSCOPE",2);
			}
		}
	}
	
	/// <summary>
	/// Any category still at selection 0 gets weapon 1 before scene 16 is requested. Handguns
	/// always get it; the other categories only if their first weapon's ownership key is 1. For
	/// example, selectedAR 0 with AR1 1 becomes 1, but with AR1 0 it stays 0. LoadLevel returns to
	/// this method, so every later block still runs its checks.
	/// </summary>
	public void PlayFinalFunction()
	{
		button.Play();
       if (PlayerPrefs.GetInt("selectedHG") == 0)
        { 
            PlayerPrefs.SetInt("selectedHG", 1);
            Application.LoadLevel(16);
        }
        else
        {
            Application.LoadLevel(16);
        }
        if (PlayerPrefs.GetInt("selectedAR") == 0)
        {
            if (PlayerPrefs.GetInt("AR1") == 1)
            {
                PlayerPrefs.SetInt("selectedAR", 1);
                Application.LoadLevel(16);
            }
        }
        else
        {
            Application.LoadLevel(16);
        }
        if (PlayerPrefs.GetInt("selectedSG") == 0)
        {
            if (PlayerPrefs.GetInt("SG1") == 1)
            {
                PlayerPrefs.SetInt("selectedSG",1);
                Application.LoadLevel(16);
            }
        }
        else
        {
            Application.LoadLevel(16);
        }
        if (PlayerPrefs.GetInt("selectedSMG") == 0)
        {
            if (PlayerPrefs.GetInt("SMG1") == 1)
            {
                PlayerPrefs.SetInt("selectedSMG",1);
                Application.LoadLevel(16);
            }
        }
        else
        {
            Application.LoadLevel(16);
        }
        if (PlayerPrefs.GetInt("selectedSCOPE") == 0)
        {
            if (PlayerPrefs.GetInt("SCOPE1") == 1)
            {
              PlayerPrefs.SetInt("selectedSCOPE",1);
                Application.LoadLevel(16);
            }
        }
        else
        {
            Application.LoadLevel(16);
        }
	}
	//HandGunsFunctions
	public void DesertEagleFunction()
	{
		// weaponsInt 1 makes Update show HandGuns[0] with no ownership check, as the always-owned
		// handgun.
		button.Play();
		DeserteageFG.SetActive(true); 
		MagnumFG.SetActive(false); 
		weaponsInt = 1;
		DescriptionText.text = "The Desert Eagle is fed with a detachable magazine, Magazine capacity is 9 rounds in 357 Magnum, 8 rounds in 44 Magnum, and 7 rounds in 50 Action Express "; 
	}
	public void MagnumFunction()
	{
		button.Play();
		DeserteageFG.SetActive(false); 
		MagnumFG.SetActive(true); 
		// Sets 2, so Update shows HandGuns[1] and tests "HG2", and a purchase costs 100.
		weaponsInt = 2;
		DescriptionText.text =  "The Colt Python is a 357 Magnum caliber revolver formerly manufactured by Colt's, Connecticut, referred to as a Combat MagnumIt was first introduced in 1955,"; 
	}
	
	//AssaultRiflesFunction
	public void AkFunction()
	{
		button.Play();
		AkFG.SetActive(true); 
        M16FG.SetActive(false); 
        SVCFG.SetActive(false); 
		weaponsInt = 1;
		DescriptionText.text = "he AK-47, or AK as it is officially known ,also known as the Kalashnikov, is a gas-operated, assault rifle, developed in the Soviet Union by Mikhail Kalashnikov ";
	}
	public void M16Function()
	{
		button.Play();
		AkFG.SetActive(false); 
        M16FG.SetActive(true); 
        SVCFG.SetActive(false); 
		// The number set here must line up with three things: Update's case, the model array slot
		// (AssaultRifles[1]) and the "AR2" key in BuyWeaponFunction.
		weaponsInt = 2;
		DescriptionText.text = "The M16 is a lightweight, air-cooled, gas-operated, magazine-fed assault rifle, with a rotating bolt, The M16's receivers are made of 7075 aluminum alloy, its barrel, bolt, and bolt carrier of steel, ";
	}
	public void SVCFunction()
	{
		button.Play();
		AkFG.SetActive(false); 
        M16FG.SetActive(false); 
        SVCFG.SetActive(true); 
		// Sets 3, the only third slot in any category, which is why AssaultRifles needs three
		// entries.
		weaponsInt = 3;
		DescriptionText.text = "The SC-17 Assault Rifle is a Moderen Upgrade of Standard Assault Rifles, Lightweight, Increased Rate Of Fire And Accuracy,";
	}
	public void ShotGun1Function()
	{
		// Plays no click here, unlike most weapon functions. ShotGunsPanelFunction, which calls
		// it, plays one already.
		Shot1FG.SetActive(true); 
        Shot2FG.SetActive(false); 
		weaponsInt = 1;
		DescriptionText.text = "In the First World War, when American forces used 12-gauge pump action shotguns in close-quarters fighting to great effect.Since then, it has been used in law enforcement, and military applications";
	}
	public void ShotGun2Function()
	{
		button.Play();
		Shot1FG.SetActive(false); 
        Shot2FG.SetActive(true); 
		weaponsInt = 2;
		DescriptionText.text = "The Remington Model 870 is a pump-action shotgun manufactured by Remington Arms Company, It is widely used by the public for sport shooting, hunting, and used by law enforcement and military organizations worldwide";
	}
	public void SUbGun1Function()
	{
		button.Play();
		SUb1FG.SetActive(true); 
        SUB2FG.SetActive(false); 
		weaponsInt = 1;
		DescriptionText.text = "Developed and manufactured by Heckler & Koch, The UMP has been adopted by various agencies such as the US, Customs and Border Protection Heckler & Koch developed the UMP as a lighter and cheaper successor to the MP5";   
	}
	public void SUbGun2Function()
	{
		// Like ShotGun1Function, plays no click before switching the highlight.
		SUb1FG.SetActive(false); 
        SUB2FG.SetActive(true); 
		weaponsInt = 2;
		DescriptionText.text = "The Heckler & Koch MG5 is a belt-fed 7,62 mm general-purpose machine gun manufactured by German firearm manufacturer Heckler & Koch, The machine gun is intended as a replacement for the Rheinmetall MG3";
	}
	public void Sniper1Function()
	{
		button.Play();
		Sniper1FG.SetActive(true); 
        Sniper2FG.SetActive(false); 
		weaponsInt = 1;
		DescriptionText.text = "Remington Model 700 is a series of bolt-action rifles manufactured by Remington Arms since 1962 All are based on the same centerfire bolt action, They often come with a 3, 4 or 5 round internal magazine depending on caliber";
	}
	public void Sniper2Function()
	{
		button.Play();
		Sniper1FG.SetActive(false); 
        Sniper2FG.SetActive(true); 
		weaponsInt = 2;
		DescriptionText.text = "The Dragunov sniper rifle is a semi-automatic sniper/designated marksman rifle chambered in 7,62×54mmR and developed in the Soviet Union";
	}
	
	public void BackButton()
	{
		button.Play();

        // Ads are skipped when ADS_UNLOCK is 1. Otherwise an admob interstitial is shown if one is
        // ready and the next is requested straight away; if none is ready, the StartApp ad is
        // shown and reloaded instead.
        if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
        // Scene 0 is loaded whichever ad path ran.
        Application.LoadLevel(0);
	}


	public void InAppPanel()
	{
		button.Play();
        // Loads scene 18, the same scene FinalPlayFunction loads.
        Application.LoadLevel(18);
	}
	
	public void BackToSelectionFromInsufficent()
	{
		button.Play();
		// Closes the panel early and resets the timer, so the next showing counts a full 2 seconds
		// and not what was left over.
		InsufficentPanel.SetActive(false);
		timer = 2;
	}
	public void ToSettingsbutton()
	{
		button.Play();
		// Hiding every category panel makes Update hide all weapon models from the next frame
		// while settings are open.
		MainPanel.SetActive(false);
		HandGunsPanel.SetActive(false);
		AssaultRiflesPanel.SetActive(false);
		ShotGunsPanel.SetActive(false);
		SubMachineGunsPanel.SetActive(false);
		SnipersPanel.SetActive(false);
		SettingsPanel.SetActive(true);
	}
	/// <summary>
	/// Restores the main panel and the handgun panel with the Desert Eagle selected, as
	/// HandGunPanelFuntion does.
	/// </summary>
	public void backToSelection()
	{
		button.Play();
		// Only the handgun panel is reactivated here. Update then shows HandGuns[0], because
		// DesertEagleFunction sets weaponsInt to 1.
		MainPanel.SetActive(true);
		HandGunsPanel.SetActive(true);
		SettingsPanel.SetActive(false);
		DesertEagleFunction();
	}
	/// <summary>
	/// AutoOn and AutoOff do nothing beyond the click sound.
	/// </summary>
	public void AutoOn()
	{
		button.Play();
	}
	public void AutoOff()
	{
		button.Play();
	}
	public void FinalPlayFunction()
	{
		button.Play();
        // Leaves selections as they are, unlike PlayFinalFunction, which fills in defaults before
        // loading.
        Application.LoadLevel(18);
	}
	/// <summary>
	/// Same ad flow as BackButton, but the screen returns to scene 16.
	/// </summary>
	public void BackToCharacters()
	{
		button.Play();

        if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
       Application.LoadLevel(16);
	}
}
