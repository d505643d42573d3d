// Stand-in for the shooter package's third-person camera: follows behind and above the target.
using UnityEngine;

namespace CoverShooter
{
    public class ThirdPersonCamera : MonoBehaviour
    {
        public CharacterMotor Target;

        private void Update()
        {
            if (Target == null)
                return;
            Quaternion rotation = Target.transform.rotation;
            transform.position = Target.transform.position + Vector3.up * 1.6f + rotation * (Vector3.forward * -3f);
            transform.rotation = rotation;
        }
    }
}
