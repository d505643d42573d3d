/*
 * Lazily caches the RectTransform that RequireComponent guarantees and exposes it as
 * MarkerGroupRect.
 */
using UnityEngine;

[AddComponentMenu("MiniMap/Marker Group")]
[RequireComponent(typeof(RectTransform))]
public class MarkerGroup : MonoBehaviour {
	private RectTransform _rectTransform;
	public RectTransform MarkerGroupRect{
		get{
			if (!_rectTransform) {
				_rectTransform = GetComponent<RectTransform> ();
			}
			return _rectTransform;
		}
	}
}
