/*
 * Walks the character forward automatically, with CharacterMotor disabled, until it enters a
 * "complete" trigger, then hands control back to the motor.
 */
using UnityEngine;

public class Test : MonoBehaviour {

	private bool reachedComplete;

	void Start () {
	
	}

	void Update () {
		if (reachedComplete == false) {
			gameObject.GetComponent<CoverShooter.CharacterMotor> ().enabled = false;

			gameObject.GetComponent<Animator> ().SetFloat ("MovementInput", 1f);
			gameObject.GetComponent<Animator> ().SetFloat ("MovementZ", 1f);
			// The step is a fixed 0.01 units per frame along local Z, so speed depends on frame
			// rate: 0.6 units per second at 60 fps.
			gameObject.transform.Translate (0f, 0f, 0.01f);
		}

		if (reachedComplete == true) {
			gameObject.GetComponent<CoverShooter.CharacterMotor> ().enabled = true;
		}
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "complete") {
			reachedComplete = true;
		}
	}
}
