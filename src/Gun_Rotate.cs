using UnityEngine;

/// <summary>
/// Spins this object 5 degrees about local Z on every physics step, about 250 degrees per second at
/// the default 0.02 s step.
/// </summary>
public class Gun_Rotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {

        transform.Rotate(0, 0, 5);
	}
}
