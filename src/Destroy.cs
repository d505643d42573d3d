/*
 * Schedules the object's destruction three seconds after its CoverShooter health drops to zero or
 * below.
 */
using UnityEngine;

public class Destroy : MonoBehaviour
{
    void Start()
    {

    }
    //delelete enemies.
    void FixedUpdate()
    {
        if (gameObject.GetComponent<CoverShooter.CharacterHealth>().Health <= 0)
        {
            Destroy(gameObject, 3);
        }
    }
}
