/*
 * Counts effectDuration down after each enable and, on reaching zero, stops the particle system
 * including children and disables any CFX_Demo_Translate; the d > 0 guard makes this run once.
 */
using UnityEngine;
[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoStopLoopedEffect : MonoBehaviour
{
    private float d;
    public float effectDuration = 2.5f;

    void OnEnable()
    {
        d = effectDuration;
    }

    void Update()
    {
        if (d > 0)
        {
            d -= Time.deltaTime;
            if (d <= 0)
            {
                GetComponent<ParticleSystem>().Stop(true);
                CFX_Demo_Translate t = gameObject.GetComponent<CFX_Demo_Translate>();
                if (t != null)
                    t.enabled = false;
            }
        }
    }
}
