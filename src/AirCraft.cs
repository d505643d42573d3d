/*
 * Moves forward one unit per physics step for three seconds after each enable, shows Missile aimed
 * at the airstrike-tagged object once under 2.5 seconds remain, then clears
 * AirStrike.spawnAircraft and destroys itself.
 */
using UnityEngine;
public class AirCraft : MonoBehaviour
{
    public GameObject Missile;
    public GameObject cube;
    float timer;
    void OnEnable()
    {
        timer = 3;
        cube = GameObject.FindGameObjectWithTag("airstrike");
    }
    void FixedUpdate()
    {
        if (timer > 0)
        {
            timer -= Time.deltaTime;
            this.transform.Translate(0, 0, 1f);

        }
        if (timer > 0 && timer < 2.5f)
        {
            Missile.SetActive(true);
            Missile.transform.LookAt(cube.transform.position);
        }
        if (timer <= 0)
        {
            AirStrike.spawnAircraft = false;
            Destroy(this.gameObject);
        }
    }   
}
