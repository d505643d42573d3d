/*
 * A trigger zone that switches on six enemies when the player enters it.
 */
using UnityEngine;

public class Lvl4_theCity : MonoBehaviour {


    public GameObject[] Enemies;
    public GameObject Effect;

	// Use this for initialization
	void Start () {

       

	}
	
	// Update is called once per frame
	void Update () {

        // Destroyed objects test as null, so this waits until all six are destroyed. It then sets
        // the shared General.complete flag directly instead of showing a completion box, and sets
        // it again on every later frame.
        if (Enemies[0] == null && Enemies[1] == null && Enemies[2] == null && Enemies[3] == null
            && Enemies[4] == null && Enemies[5] == null)
        {
            General.complete = true;
        }
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            // The marker is hidden before the enemies are switched on.
            Effect.SetActive(false);
            Enemies[0].SetActive(true);
            Enemies[1].SetActive(true);
            Enemies[2].SetActive(true);
            Enemies[3].SetActive(true);
            Enemies[4].SetActive(true);
            Enemies[5].SetActive(true);

        }
    }
}
