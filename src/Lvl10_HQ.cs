using UnityEngine;

/// <summary>
/// Shows the completion marker once all five enemies are gone.
/// </summary>
public class Lvl10_HQ : MonoBehaviour {

    public GameObject[] enemies;
    public GameObject CompleteBox;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Destroyed Unity objects compare equal to null; the array needs at least five entries.
        if (enemies[0] == null && enemies[1] == null && enemies[2] == null && enemies[3] == null && enemies[4] == null)
        {
            CompleteBox.SetActive(true);
        }
	
	}
}
