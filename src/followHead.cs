/*
 * Copies head's world position and rotation every frame, so the object tracks head without being
 * parented to it.
 */
using UnityEngine;

public class followHead : MonoBehaviour
{
    public GameObject head;
	void Start ()
    {
		
	}
	
	void Update ()
    {
        gameObject.transform.position = head.transform.position;
        gameObject.transform.rotation = head.transform.rotation;
    }
}
