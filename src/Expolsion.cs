using UnityEngine;

public class Expolsion : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Removes this object when it touches an airstrike trigger during an explosion.
    /// </summary>
    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "airstrike" && AirStrike.explode)
        {
            Destroy(this.gameObject);

        }
    }
}
