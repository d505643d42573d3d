/*
 * Flicker loops endlessly, toggling the required Light and then yielding frame by frame until time
 * seconds of deltaTime have elapsed.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof(Light))]
public class WFX_LightFlicker : MonoBehaviour
{
	
	public float time = 0.05f;
	private float timer;
	void Start ()
	{
		timer = time;
		StartCoroutine ("Flicker");
	}
	IEnumerator Flicker ()
	{
		while (true) {
			GetComponent<Light>().enabled = !GetComponent<Light>().enabled;
			do
			{
				timer -= Time.deltaTime;
				yield return null;
			}
			while(timer>0);
			timer = time;
		}
	}
}
