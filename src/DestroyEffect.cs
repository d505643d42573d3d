using UnityEngine;

public class DestroyEffect : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
        // Called every physics step, so the 2.5 s destruction timer is re-requested repeatedly.
        Destroy(this.gameObject, 2.5f);
	}
}
