/*
 * A health pickup that moves toward the object tagged "Player" each physics step and, when that
 * player touches it, adds 10 to CharacterHealth without going past 100, then destroys itself.
 */
using UnityEngine;
using CoverShooter;

public class Health_Effect : MonoBehaviour {

    public GameObject player;
	// Use this for initialization
	void Start () {

        // Only the first object tagged "Player" is used, and that lookup happens once, at start.
        player = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void FixedUpdate () {

        // MoveTowards never overshoots the target, so each step covers at most 7.5 units per
        // second times the step time.
        transform.position = Vector3.MoveTowards(gameObject.transform.position, player.transform.position, Time.deltaTime * 7.5f);

	}

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            // This branch caps the heal, so a player on 95 ends up on 100 rather than 105.
            if (player.GetComponent<CharacterHealth>().Health < 100 && player.GetComponent<CharacterHealth>().Health >= 90)
            {
                player.GetComponent<CharacterHealth>().Health = 100;
                Destroy(gameObject);
            }

            else if (player.GetComponent<CharacterHealth>().Health < 90)
            {
                player.GetComponent<CharacterHealth>().Health += 10;
                Destroy(gameObject);
            }

            else
            {
                // At 100 health or more, the pickup is still used up but gives nothing.
                Destroy(gameObject);
            }

        }
    }

}
