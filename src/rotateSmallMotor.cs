using UnityEngine;

/// <summary>
/// Spins 15 degrees about local X per physics step, about 750 degrees per second at 0.02 s.
/// </summary>
public class rotateSmallMotor : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {

        transform.Rotate(15, 0, 0);
	}
}
