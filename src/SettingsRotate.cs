using UnityEngine;

public class SettingsRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
    /// <summary>
    /// Turns 5 degrees anticlockwise each physics step, so speed follows the fixed timestep.
    /// </summary>
    void FixedUpdate()
    {
        transform.Rotate(0, 0, 5f);
    }
}
