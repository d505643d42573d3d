/*
 * A trigger zone for a level. When the player enters it, four enemies are switched on and the
 * Effect marker is hidden.
 */
using UnityEngine;

public class Lvl11_HQ : MonoBehaviour {


    public GameObject[] Enemies;
    public GameObject Effect;
    public GameObject CompleteBox;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Destroyed objects compare equal to null in Unity. Disabled ones do not, so the
        // CompleteBox only appears once all four enemies have been destroyed.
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
