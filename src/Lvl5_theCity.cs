/*
 * A trigger zone that switches on three enemies and hides Effect when the player enters.
 */
using UnityEngine;

public class Lvl5_theCity : MonoBehaviour {

    public GameObject[] Enemies;
    public GameObject Effect;
    public GameObject Server;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // The level counts as complete only when the Server object and all three enemies have been
        // destroyed, since destroyed objects compare equal to null.
        if (Server == null && Enemies[0] == null && Enemies[1] == null && Enemies[2] == null)
        {
            General.complete = true;
        }
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Enemies[0].SetActive(true);
            Enemies[1].SetActive(true);
            Enemies[2].SetActive(true);
            Effect.SetActive(false);
        
        }
    }
}
