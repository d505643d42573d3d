/*
 * When the player enters this trigger, it switches on four enemies and hides the Effect marker.
 */
using UnityEngine;

public class Lvl8_theCity : MonoBehaviour {

    public GameObject[] Enemies;
    public GameObject Effect;
    public GameObject CompleteBox;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Destroyed objects compare equal to null, so CompleteBox appears only once all four
        // enemies are destroyed.
        if (Enemies[0] == null && Enemies[1] == null && Enemies[2] == null && Enemies[3] == null)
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
            Enemies[2].SetActive(true);
            Enemies[3].SetActive(true);

            Effect.SetActive(false);
        }
    }
}
