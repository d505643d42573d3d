/*
 * Switches the character's weapon through public select methods. Each one calls
 * CharacterMotor.InputWeapon with a slot number: 1 for HandGun, 2 for Assault, 3 for ShotGun, 4
 * for SMG and 5 for Sniper. It then shows one model from that slot's array and hides the others.
 * The arrays are set in the inspector and must hold at least as many entries as the methods index.
 */
using UnityEngine;

public class GP_Weapons_Management : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
        // Sets the slot field directly rather than through InputWeapon, and leaves every model
        // array as the inspector set it.
        gameObject.GetComponent<CoverShooter.CharacterMotor>().CurrentWeapon = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{

    
	}
    public GameObject[] HandGun;
    public GameObject[] Assault;
    public GameObject[] ShotGun;
    public GameObject[] SMG;
    public GameObject[] Sniper;
    /// <summary>
    /// The handgun slot works differently: HandGun[0] is shown or hidden by activation, while
    /// HandGun[1] only has its MeshRenderer toggled, so its object stays active.
    /// </summary>
    public void SelectDeagle()
    {   
        GetComponent<CoverShooter.CharacterMotor>().InputWeapon(1);
        HandGun[0].SetActive(true);
        HandGun[1].GetComponent<MeshRenderer>().enabled = false;
    }
    public void SelectMagnum()
    {   
        GetComponent<CoverShooter.CharacterMotor>().InputWeapon(1);
            HandGun[0].SetActive(false);
            HandGun[1].GetComponent<MeshRenderer>().enabled = true;
    }
    /// <summary>
    /// Assault holds three models, so each of the three assault methods turns exactly one on and
    /// the other two off.
    /// </summary>
    public void SelectAK47()
    {
        GetComponent<CoverShooter.CharacterMotor>().InputWeapon(2);
            Assault[0].SetActive(true);
            Assault[1].SetActive(false);
            Assault[2].SetActive(false);
    }
    public void SelectM16()
    {
        GetComponent<CoverShooter.CharacterMotor>().InputWeapon(2);
        Assault[0].SetActive(false);
            Assault[1].SetActive(true);
            Assault[2].SetActive(false);
    }
    public void SelectSC17()
    {
        GetComponent<CoverShooter.CharacterMotor>().InputWeapon(2);
        Assault[0].SetActive(false);
            Assault[1].SetActive(false);
            Assault[2].SetActive(true);
    }
    public void SelectShot1()
    {
        GetComponent<CoverShooter.CharacterMotor>().InputWeapon(3);
            ShotGun[0].SetActive(true);
            ShotGun[1].SetActive(false);
    }
    public void SelectShot2()
    {
        GetComponent<CoverShooter.CharacterMotor>().InputWeapon(3);
            ShotGun[0].SetActive(false);
            ShotGun[1].SetActive(true);
    }
    public void SMG1()
    {
        GetComponent<CoverShooter.CharacterMotor>().InputWeapon(4);
            SMG[0].SetActive(true);
            SMG[1].SetActive(false);
    }
    public void SMG2()
    {
        GetComponent<CoverShooter.CharacterMotor>().InputWeapon(4);
        SMG[0].SetActive(false);
        SMG[1].SetActive(true);
    }
    public void Sniper1()
    {
        GetComponent<CoverShooter.CharacterMotor>().InputWeapon(5);
            Sniper[0].SetActive(true);
            Sniper[1].SetActive(false);
    }
    public void Sniper2()
    {
        GetComponent<CoverShooter.CharacterMotor>().InputWeapon(5);
            Sniper[0].SetActive(false);
            Sniper[1].SetActive(true);
    }

}
