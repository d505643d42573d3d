using UnityEngine;

public class rotater : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	void FixedUpdate(){
		// Turns 30 degrees about Z per physics step, so spin speed follows the fixed timestep.
		gameObject.transform.Rotate (0, 0, 30);
	}
}
