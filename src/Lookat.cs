using UnityEngine;

/// <summary>
/// Turns this object every frame to face the assigned camera.
/// </summary>
public class Lookat : MonoBehaviour {

    public GameObject MainCamera;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        gameObject.transform.LookAt(MainCamera.transform.position);
	
	}
}
