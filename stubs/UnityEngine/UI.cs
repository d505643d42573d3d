// Stand-in for Unity's UI (UnityEngine.UI): images, texts, sliders and buttons; nothing is drawn.
namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Image : Behaviour
    {
        float fill = 1;
        public Color color = Color.white;
        public Sprite sprite;
        /// <summary>Clamped to 0..1.</summary>
        public float fillAmount { get => fill; set => fill = Mathf.Clamp(value, 0, 1); }
    }

    [RequireComponent(typeof(RectTransform))]
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.black;
    }

    [RequireComponent(typeof(RectTransform))]
    public class Slider : Behaviour
    {
        float v;
        public float minValue, maxValue = 1;
        /// <summary>
        /// Setting the value raises no change event here, unlike Unity's onValueChanged.
        /// </summary>
        public float value { get => v; set => v = Mathf.Clamp(value, minValue, maxValue); }
    }

    [RequireComponent(typeof(RectTransform))]
    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
