/*
 * Picks the crosshair state from a forward raycast and fires headshot bullets. Update polls touch
 * input each frame and queues a shot. FixedUpdate casts a ray, and when the player is aiming at a
 * head or soldier collider, it compares the enemy's distance with a per-weapon range to choose the
 * red (in range) or black crosshair. A queued shot spawns a bullet only on an in-range headshot at
 * an enemy above 10 health. The flags are static, so they carry over between frames and are shared
 * by all instances.
 */
using UnityEngine;
using CoverShooter;
using UnityStandardAssets.ImageEffects;
using TouchControlsKit;
public class CrosshairChanger : MonoBehaviour {

	public GameObject player;
	public float distance;
	/// <summary>
	/// Every branch that changes redcross and blackcross sets them as opposites. Fire is true
	/// whenever an aimed head or soldier collider is hit.
	/// </summary>
	public static bool blackcross;
	public static bool redcross;
	public static bool fire;

	public static bool range;

	public GameObject Enemy;
	private bool go;
	public GameObject bullet;

	/// <summary>
	/// Set in Update from input and consumed in FixedUpdate, so a press stays queued until the next
	/// physics step handles it.
	/// </summary>
	bool shotQueued;
	RaycastHit hit;
	// Use this for initialization
	void Start () {
		fire = false;
		go = false;
		range = false;
		shotQueued = false;
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (MainMenu.autoshoot);
		player = GameObject.FindGameObjectWithTag("Player");
		// In autoshoot mode, holding Aim queues a shot only while the red crosshair is showing.
		// Otherwise, holding Fire queues one regardless of range.
		if (MainMenu.autoshoot) {  
						if (TouchControlsKit.InputManager.GetButton ("Aim")) {
								if (redcross == true) {
										shotQueued = true;
								}
						}
				
		} else if (MainMenu.autoshoot == false) {

			if(TouchControlsKit.InputManager.GetButton("Fire")){
				
				shotQueued = true;
				
			}
			
		} else {
			shotQueued = false;
		}
	

	}
	void FixedUpdate(){
		Vector3 fwd = transform.TransformDirection(Vector3.forward);

		// Casts up to 10000 units along this object's forward axis.
		if(Physics.Raycast(transform.position, fwd,out hit, 10000))
		{

			if(player.GetComponent<CharacterMotor>().IsAiming){
				

				if (hit.collider.tag == "head") 
				{
					print (hit.collider.gameObject);
					Debug.Log("HEADSHOT");
					

					// The head collider's parent is taken as the enemy, so range is measured from
					// that parent to the player.
					Enemy = hit.collider.transform.parent.gameObject;

					float distance = Vector3.Distance (Enemy.transform.position, player.transform.position);



					// Head ranges per weapon are 1 → 20, 2 → 45, 3 → 17, 4 → 35 and 5 → 200. For
					// example, weapon 1 at 25 units gives the black crosshair with fire still
					// true. Any other weapon number leaves the previous flags untouched.
					if(player.GetComponent<CharacterMotor>().CurrentWeapon == 1){
						if(distance < 20){
							go = true;
							redcross = true;
							fire = true;
							blackcross = false;
						}else{
							go = true;
							redcross = false;
							fire = true;
							blackcross = true;
						}
					}





					if(player.GetComponent<CharacterMotor>().CurrentWeapon == 2){
						if(distance < 45){
							go = true;
							redcross = true;
							fire = true;
							blackcross = false;
						}else{
							go = true;
							redcross = false;
							fire = true;
							blackcross = true;
						}
					}






					if(player.GetComponent<CharacterMotor>().CurrentWeapon == 3){
						if(distance < 17){
							go = true;
							redcross = true;
							fire = true;
							blackcross = false;
						}else{
							go = true;
							redcross = false;
							fire = true;
							blackcross = true;
						}
					}






					if(player.GetComponent<CharacterMotor>().CurrentWeapon == 4){
						if(distance < 35){
							go = true;
							redcross = true;
							fire = true;
							blackcross = false;
						}else{
							go = true;
							redcross = false;
							fire = true;
							blackcross = true;
						}
					}






					if(player.GetComponent<CharacterMotor>().CurrentWeapon == 5){
						if(distance < 200){
							go = true;
							redcross = true;
							fire = true;
							blackcross = false;
						}else{
							go = true;
							redcross = false;
							fire = true;
							blackcross = true;
						}
					}






					// Spawns one bullet 2 units above the player only for a headshot in range on
					// an enemy above 10 health; clearing shotQueued makes each queued request fire once.
					if(redcross && Enemy.GetComponent<CharacterHealth>().Health > 10 && shotQueued)
					{
						
						Instantiate(bullet, new Vector3(player.transform.position.x, player.transform.position.y + 2, player.transform.position.z), player.transform.rotation);
						shotQueued = false;
					}
					
				} 
				
				else if (hit.collider.tag == "soldier"){
					
					// Body hits clear the queued shot, so only headshots spawn bullets. The ranges
					// match the head table except for weapon 1, which uses 13.
					Debug.Log("BodyShot");
					shotQueued = false;
					Enemy = hit.collider.gameObject;

					float distance = Vector3.Distance (Enemy.transform.position, player.transform.position);



					if(player.GetComponent<CharacterMotor>().CurrentWeapon == 1){
						if(distance < 13){
							go = true;
							redcross = true;
							fire = true;
							blackcross = false;
						}else{
							go = true;
							redcross = false;
							fire = true;
							blackcross = true;
						}
					}





					
					if(player.GetComponent<CharacterMotor>().CurrentWeapon == 2){
						if(distance < 45){
							go = true;
							redcross = true;
							fire = true;
							blackcross = false;
						}else{
							go = true;
							redcross = false;
							fire = true;
							blackcross = true;
						}
					}



						




					
					if(player.GetComponent<CharacterMotor>().CurrentWeapon == 3){
						if(distance < 17){
							go = true;
							redcross = true;
							fire = true;
							blackcross = false;
						}else{
							go = true;
							redcross = false;
							fire = true;
							blackcross = true;
						}
					}




						




					
					if(player.GetComponent<CharacterMotor>().CurrentWeapon == 4){
						if(distance < 35){
							go = true;
							redcross = true;
							fire = true;
							blackcross = false;
						}else{
							go = true;
							redcross = false;
							fire = true;
							blackcross = true;
						}
					}



						




					
					if(player.GetComponent<CharacterMotor>().CurrentWeapon == 5){
						if(distance < 200){
							go = true;
							redcross = true;
							fire = true;
							blackcross = false;
						}else{
							go = true;
							redcross = false;
							fire = true;
							blackcross = true;
						}
					}

						



				}
				else{
					
					// Aiming at any other collider resets all four flags.
					go = false;
					blackcross = true;
					fire = false;
					redcross = false;
					
				}
			}
			else if(hit.collider.tag != "soldier" && hit.collider.tag != "HitBox"){
				
				// When not aiming, hits on soldier or HitBox colliders keep the previous flags,
				// and this branch leaves fire unchanged.
				go = false;
				blackcross = true;
				redcross = false;
			}
		}
		else{
			
			// Nothing in the line of sight shows the black crosshair and stops fire.
			go = false;
			blackcross = true;
			fire = false;
			redcross = false;
			
		}
	}
}
