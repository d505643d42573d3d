/*
 * Uses the same marker-driven flow as the three-wave streets script, with waves of two, three and
 * two enemies. Colliding with pointN arms a wave. While armed, the wave re-enables its surviving
 * enemies every 0.25 s on a shared timer, and once all its slots are null, it hides its point,
 * shows the next and disarms. A "complete" contact sets General.complete.
 */
using UnityEngine;

public class Streets_Part2 : MonoBehaviour {

	public GameObject point1,point2,point3,point4;
	public GameObject [] EnemiesWave1;
	public GameObject [] EnemiesWave2;
	public GameObject [] EnemiesWave3;
	private float timer;
	private bool one,two,three,four;

	void Start () {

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
				// Destroyed enemies compare equal to null in Unity, so only living ones are
				// re-enabled.
				if (EnemiesWave2 [0] != null) {
					EnemiesWave2 [0].SetActive (true);
				}
				if (EnemiesWave2 [1] != null) {
					EnemiesWave2 [1].SetActive (true);
				}
				timer = 0.25f;
			}


			// Only two slots are checked here, so any extra entries in EnemiesWave2 do not hold
			// the wave open.
			if (EnemiesWave2 [0] == null && EnemiesWave2 [1] == null) {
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

			// Wave 3 needs at least three entries, or indexing throws.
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
				timer = 0.25f;
			}


			if (EnemiesWave1 [0] == null && EnemiesWave1 [1] == null) {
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
			// Deactivating the marker stops further contacts from arming the wave again.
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
