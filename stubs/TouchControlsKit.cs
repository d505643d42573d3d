// Stand-in for the on-screen touch controls: buttons ("Aim", "Fire") are read from Unity's Input.
namespace TouchControlsKit
{
    public static class InputManager
    {
        public static bool GetButton(string name)
        {
            return UnityEngine.Input.GetButton(name);
        }
    }
}
