/*
 * Drives a map-targeted air strike. M or AirStrikeBUTTON switches to the map camera, and Escape
 * switches back. A left click on the map moves the marker cube to the clicked ground point and
 * returns to the main camera. That click starts two countdowns ticked in Update: after one second
 * an aircraft spawns at the start point, and after three seconds an explosion spawns at the cube.
 * While no strike is pending, the cube is held at Defaultposition.
 */
using UnityEngine;

public class AirStrike : MonoBehaviour {

	public GameObject MainCamera;
	public GameObject MapCamera;
	public Vector3 Strikepoint;

	public GameObject cube;
	private float timer;
	public GameObject Explosion;
	bool once;
	/// <summary>
	/// Static flag that each click clears and that is set when that strike's explosion spawns.
	/// </summary>
	public static bool explode;
	bool strikePending;

	public Vector3 test; 
	public Vector3 Defaultposition;

	public GameObject AirCraft;
	public GameObject InitialPointForAirCraft;
	private float timetoinstentiate;
	public static bool spawnAircraft;
	// Use this for initialization
	void Start () {
		MainCamera= GameObject.FindGameObjectWithTag ("MainCamera");
		explode = false;
		once = false;
		strikePending = false;
		timetoinstentiate = 0;
		spawnAircraft = false;

	}
	
	void Update () {
		// spawnAircraft is static, so other scripts can also trigger the aircraft spawn.
		if (spawnAircraft ) {
			if(timetoinstentiate > 0)
			{
				timetoinstentiate -= Time.deltaTime;
			}
			if( timetoinstentiate <= 0)
			{
					Instantiate(AirCraft, InitialPointForAirCraft.transform.position,InitialPointForAirCraft.transform.rotation );
			        spawnAircraft = false;
			}
				
		}
		if (strikePending == false) {
			cube.transform.position = Defaultposition;
		}



	if (Input.GetKeyDown (KeyCode.M)) {
			MainCamera.SetActive(false);
			MapCamera.SetActive(true);

		} 
		if (Input.GetKeyDown (KeyCode.Escape)) {
			MainCamera.SetActive(true);
			MapCamera.SetActive(false);
		}

		if (MapCamera.activeInHierarchy && Input.GetMouseButtonDown (0)) {


		





			explode=false;
			test = Input.mousePosition;
			test.z = MapCamera.transform.position.z + transform.position.z;
			Strikepoint =  MapCamera.GetComponent<Camera>().ScreenToWorldPoint( test);
			// Only x and z of the projected point are kept, and the cube is placed at height 0.4.
			cube.transform.position = new Vector3 (Strikepoint.x, 0.4f, Strikepoint.z);
		    MapCamera.SetActive(false);
			MainCamera.SetActive(true);
			timetoinstentiate = 1.0f;
			spawnAircraft = true;
			once = false;
			strikePending = true;
		    timer = 3f;

		}
		if (strikePending == true) {
			if (timer > 0) {
				timer -= Time.deltaTime;
			}

			if (timer <= 0 && once == false){
				Instantiate(Explosion,cube.transform.position,cube.transform.rotation);
				// The General.strikeOn flag, raised by AirStrikeBUTTON, drops here when the
				// explosion fires.
				General.strikeOn = false;
				once  = true;
				strikePending = false;
				explode = true;

			}
		}
	}
	public void AirStrikeBUTTON()
	{
			General.strikeOn = true;
			MainCamera.SetActive(false);
			MapCamera.SetActive(true);
	}
}
