// Stand-in for the standard image effects: nothing renders here, so the effect only has its enabled switch.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class MotionBlur : MonoBehaviour
    {
    }
}
