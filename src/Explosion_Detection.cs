using UnityEngine;

public class Explosion_Detection : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Deals 1000 damage on every physics step spent inside an airstrike trigger while
    /// AirStrike.explode is true.
    /// </summary>
    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "airstrike" && AirStrike.explode)
        {
            gameObject.GetComponent<CoverShooter.CharacterHealth>().Deal(1000f);
           
        }
    }


}
