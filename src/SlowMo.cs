/*
 * Pressing F or calling SlowButton while the main camera is active starts a 1.5-second countdown,
 * and FixedUpdate runs the game at quarter speed with motion blur until it ends. It then restores
 * normal speed and blur off, and sets filltrue.
 */
using UnityEngine;

public class SlowMo : MonoBehaviour {
	public GameObject Camera;
	public float timer;
	public bool filltrue;

	void Start () {
		Camera = GameObject.FindGameObjectWithTag ("MainCamera");
		filltrue = false;
	}

	// A key press lasts one frame, so it is read here and not in FixedUpdate.
	void Update ()
	{
		if (Camera.activeInHierarchy == true && Input.GetKeyDown (KeyCode.F)) {
			timer = 1.5f;
		}
	}

	void FixedUpdate ()
	{
		if (Camera.activeInHierarchy == true) {
			if (timer > 0f) {
				timer -= Time.deltaTime;
				Camera.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur> ().enabled = true;
				Time.timeScale = 0.25f;
			}
			// This branch also runs in the first physics step, because timer starts at 0, so
			// filltrue becomes true without any slow-motion having happened.
			if (timer <= 0f) {
				filltrue = true;
				Camera.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur> ().enabled = false;
				Time.timeScale = 1f;
			}
		}
	}

	public void SlowButton()
	{
		timer = 1.5f;
	}
}
