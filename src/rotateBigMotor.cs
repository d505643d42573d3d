using UnityEngine;

/// <summary>
/// Spins 25 degrees about local Y per physics step, about 1250 degrees per second at 0.02 s.
/// </summary>
public class rotateBigMotor : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {

        transform.Rotate(0, 25, 0);
	}
}
