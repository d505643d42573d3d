/*
 * When the player enters this trigger, it switches on two enemies and hides Effect.
 */
using UnityEngine;

public class Lvl13_HQ : MonoBehaviour {

    public GameObject Effect;
    public GameObject[] Enemies;
    public GameObject CompleteBox;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Destroyed enemies test as null, so CompleteBox appears only after both are destroyed.
        if (Enemies[0] == null && Enemies[1] == null)
        {
            CompleteBox.SetActive(true);
        }

	
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Enemies[0].SetActive(true);
            Enemies[1].SetActive(true);
            Effect.SetActive(false);

        }
    }
}
