/*
 * Calls Destroy with a 0.1 second delay on every frame, so the object is removed shortly after it
 * starts.
 */
using UnityEngine;

public class Destroy_Effect : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {
        Destroy(gameObject, 0.1f);
    }

}
