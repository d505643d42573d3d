// Stand-in for the shooter package's gun: once a second, shoots the player when within range.
using UnityEngine;

namespace CoverShooter
{
    public class Gun : MonoBehaviour
    {
        public int Clip;
        public int ClipSize;
        public float Damage;

        private float timer;

        /// <summary>
        /// Fires on its own each second at a Player within 30 units. The package's gun fires only
        /// when its owner tells it to.
        /// </summary>
        private void Update()
        {
            timer += Time.deltaTime;
            if (timer < 1)
                return;
            timer -= 1;

            CharacterHealth own = GetComponent<CharacterHealth>();
            if (own != null && own.Health <= 0)
                return;

            GameObject player = GameObject.FindGameObjectWithTag("Player");
            if (player == null || Vector3.Distance(transform.position, player.transform.position) > 30)
                return;

            CharacterHealth target = player.GetComponent<CharacterHealth>();
            if (target != null)
                target.Deal(Damage);
            Clip--;
            if (Clip <= 0)
                Clip = ClipSize;
        }
    }
}
