/*
 * Runs three enemy waves, each started when this object collides with a point-tagged marker.
 * Contact with pointN arms its wave flag. Each frame, an armed wave re-enables its surviving
 * enemies every 0.25 s, using one timer shared by all waves. Once every enemy slot in the wave is
 * null, the wave turns off its marker, shows the next one and disarms. A "complete" contact sets
 * the static General.complete.
 */
using UnityEngine;

public class Streets_Part1 : MonoBehaviour {

	/// <summary>
	/// Only point1 is shown at start; each cleared wave hides its point and shows the next, ending
	/// with point4.
	/// </summary>
	public GameObject point1,point2,point3,point4;
	public GameObject [] EnemiesWave1;
	public GameObject [] EnemiesWave2;
	public GameObject [] EnemiesWave3;
	private float timer;
	private bool one,two,three,four;

	void Start () {
	
		// Because the timer starts at 0.25, the first activation comes about 0.25 s after arming.
		// For example, frames of 0.1 s leave the timer at -0.05 on the third frame, which fires
		// and resets it.
		timer = 0.25f;
		point1.SetActive (true);
		one = false;
		two = false;
		three = false;
		four = false;
	}

	void Update () {
		if (two) {

			if (timer > 0f) {
				timer -= Time.deltaTime;

			}
			if (timer <= 0f) {
				// Unity's == null is also true for destroyed objects, so killed enemies are
				// skipped and live ones are re-enabled.
				if (EnemiesWave2 [0] != null) {
					EnemiesWave2 [0].SetActive (true);
				}
				if (EnemiesWave2 [1] != null) {
					EnemiesWave2 [1].SetActive (true);
				}
				if (EnemiesWave2 [2] != null) {
					EnemiesWave2 [2].SetActive (true);
				}
				timer = 0.25f;
			}


			// The wave ends only when all three slots are destroyed or empty, since merely
			// disabled enemies still compare non-null. The array needs at least three entries.
			if (EnemiesWave2 [0] == null && EnemiesWave2 [1] == null && EnemiesWave2 [2] == null) {
				point2.SetActive (false);
				point3.SetActive (true);
				two = false;
			}
		}
		if (three) {
			if (timer > 0f) {
				timer -= Time.deltaTime;

			}
			if (timer <= 0f) {
				if (EnemiesWave3 [0] != null) {
					EnemiesWave3 [0].SetActive (true);
				}
				if (EnemiesWave3 [1] != null) {
					EnemiesWave3 [1].SetActive (true);
				}
				if (EnemiesWave3 [2] != null) {
					EnemiesWave3 [2].SetActive (true);
				}
				timer = 0.25f;
			}

			if (EnemiesWave3 [0] == null && EnemiesWave3 [1] == null && EnemiesWave3 [2] == null) {
				point3.SetActive (false);
				point4.SetActive (true);
				three = false;
			}
		}
		if (one) {
			if (timer > 0f) {
				timer -= Time.deltaTime;

			}
			if (timer <= 0f) {
				if (EnemiesWave1 [0] != null) {
					EnemiesWave1 [0].SetActive (true);
				}
				if (EnemiesWave1 [1] != null) {
					EnemiesWave1 [1].SetActive (true);
				}
				if (EnemiesWave1 [2] != null) {
					EnemiesWave1 [2].SetActive (true);
				}
				if (EnemiesWave1 [3] != null) {
					EnemiesWave1 [3].SetActive (true);
				}
				timer = 0.25f;
			}


			// Wave 1 indexes four entries, so EnemiesWave1 must hold at least four.
			if (EnemiesWave1 [0] == null && EnemiesWave1 [1] == null && EnemiesWave1 [2] == null && EnemiesWave1 [3]
				== null) {
				point1.SetActive (false);
				point2.SetActive (true);
				one = false;
			}
		}
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "point1") {
			one = true;
			// Hiding the marker prevents repeated contacts with it from re-arming a wave that has
			// already been cleared.
			col.gameObject.SetActive (false);
		}
		if (col.gameObject.tag == "point2") {
			two = true;
			col.gameObject.SetActive (false);
		}
		if (col.gameObject.tag == "point3") {
			three = true;
			col.gameObject.SetActive (false);
		}
		if (col.gameObject.tag == "complete") {
			General.complete = true;
		}
	}
}
