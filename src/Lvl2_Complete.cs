using UnityEngine;

/// <summary>
/// Completion trigger that flags the level as finished when the player walks in.
/// </summary>
public class Lvl2_Complete : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Player")
        {
            // Only in Lvl12_theHQ, the object tagged "lp" is removed first.
            if (Application.loadedLevelName == "Lvl12_theHQ")
            {
                GameObject lp = GameObject.FindGameObjectWithTag("lp");

                Destroy(lp);
            }

            General.complete = true;
        }

    }
}
