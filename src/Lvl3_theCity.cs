/*
 * When the Player enters the trigger, the three enemies are activated and the effect is hidden.
 * Once all three are destroyed, which Unity's null check reports, the completion point appears.
 */
using UnityEngine;

public class Lvl3_theCity : MonoBehaviour {
	public GameObject[] Enemies;
	public GameObject Effect;
	public GameObject CompletePoint;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Enemies [0] == null && Enemies [1] == null && Enemies [2] == null) {
			CompletePoint.SetActive(true);
		}
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			Enemies[0].SetActive (true);
			Enemies[1].SetActive (true);
			Enemies[2].SetActive (true);
			Effect.SetActive(false);
		}
	}
}
