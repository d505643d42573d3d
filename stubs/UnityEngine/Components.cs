// Stand-in for Unity (UnityEngine): cameras, lights, particles, renderers, animation and sound; nothing renders or plays.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        /// <summary>As an orthographic camera: the screen's centre is the camera's position; p.z runs along its forward.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            // Always orthographic, even for cameras Unity treats as perspective, where Unity's
            // result depends on the field of view.
            float unit = 2 * orthographicSize / Screen.height;
            Quaternion r = transform.rotation;
            return transform.position + r * Vector3.right * ((p.x - Screen.width / 2f) * unit)
                + r * Vector3.up * ((p.y - Screen.height / 2f) * unit) + r * Vector3.forward * p.z;
        }
    }

    public class Sprite : Object { }

    public class Light : Behaviour { }

    public class MeshRenderer : Behaviour { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; } = true;

        public void Stop(bool withChildren)
        {
            isPlaying = false;
            if (withChildren)
                foreach (Transform c in transform.children)
                    c.GetComponent<ParticleSystem>()?.Stop(true);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0;
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Empty: nothing plays, whereas Unity's Play starts the source's clip.
        /// </summary>
        public void Play() { }
    }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }
}
