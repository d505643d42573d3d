// Stand-in for the shooter package's character health: a plain hit-point counter.
using UnityEngine;

namespace CoverShooter
{
    public class CharacterHealth : MonoBehaviour
    {
        public float Health = 100;

        public void Deal(float amount)
        {
            if (!enabled)
                return;
            Health = Mathf.Max(0, Health - amount);
        }
    }
}
