// Stand-in for the shooter package's character motor: only tracks the held weapon and aiming.
using UnityEngine;

namespace CoverShooter
{
    public class CharacterMotor : MonoBehaviour
    {
        public int CurrentWeapon;

        public bool IsAiming => enabled && TouchControlsKit.InputManager.GetButton("Aim");

        public void InputWeapon(int n)
        {
            CurrentWeapon = n;
        }
    }
}
