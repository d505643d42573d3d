/*
 * Moves its object every frame along its own local axis at speed units per second.
 */
using UnityEngine;

public class CFX_Demo_Translate : MonoBehaviour
{
    public float speed = 30f;
    public Vector3 axis = Vector3.forward;

    void Update()
    {
        transform.Translate(axis * speed * Time.deltaTime);
    }
}
