using UnityEngine;

/// <summary>
/// Spawns Effect at this object's position the first time its own health drops to zero or below.
/// </summary>
public class Give_Health : MonoBehaviour {

	public GameObject Player;
	public GameObject Effect;
	bool once;

	// Use this for initialization
	void Start () {


		Player = GameObject.FindGameObjectWithTag ("Player");
		once = false;
	
	}
	
	// Update is called once per frame
	void Update () {


		if(gameObject.GetComponent<CoverShooter.CharacterHealth>().Health<=0f){
		
			// once stops a new Effect being spawned every frame while health stays at or below
			// zero.
			if(!once){

				Instantiate(Effect,this.gameObject.transform.position,this.gameObject.transform.rotation);
				once = true;
			}
			
		}
	
	}
}
