/*
 * Runs a two-wave mission through collisions with tagged markers. Touching "point1" starts wave
 * one, and clearing it swaps wave1Point for wave2point. Touching "point2" starts wave two, and
 * clearing it shows completePoint. Touching "complete" sets General.complete.
 */
using UnityEngine;

public class Lvl9_HQ : MonoBehaviour {

    public GameObject[] enemyWave1;
    public GameObject[] enemyWave2;

    public GameObject completePoint;
    public GameObject wave1Point;
    public GameObject wave2point;
    /// <summary>
    /// This keeps the marker swap to the first frame on which wave one is clear.
    /// </summary>
    private bool once;
	// Use this for initialization
	void Start () {
	

	
	}
	
	// Update is called once per frame
	void Update () {

        // Both enemies in the wave must have been destroyed, because a disabled object does not
        // compare equal to null.
        if (enemyWave1[0] == null && enemyWave1[1] == null && !once)
        {
            wave1Point.SetActive(false);
            wave2point.SetActive(true);
            once = true;
        }

        if (enemyWave2[0] == null && enemyWave2[1] == null)
        {
            completePoint.SetActive(true);
        }
	
	}

    void OnCollisionEnter(Collision col)
    {

        if (col.gameObject.tag == "point1")
        {
            enemyWave1[0].SetActive(true);
            enemyWave1[1].SetActive(true);
            // Switching off the touched marker stops it from starting the same wave again.
            col.gameObject.SetActive(false);
        }

        if(col.gameObject.tag == "point2")
        {
            enemyWave2[0].SetActive(true);
            enemyWave2[1].SetActive(true);
            col.gameObject.SetActive(false);
        }

        
            if (col.gameObject.tag == "complete")
            {
                General.complete = true;
            }
        
    }
}
