/*
 * Caches the arrow's RectTransform on first access, logging an error if there is none, and sets
 * its world rotation from a given quaternion.
 */
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("MiniMap/Map arrow")]
public class MapArrow : MonoBehaviour {
	private RectTransform _arrowRect;
	public RectTransform ArrowRect{
		get{
			if(!_arrowRect){
				_arrowRect=GetComponent<RectTransform>();
				if(!_arrowRect){
					Debug.LogError("RectTransform not found. MapArrow script must by attached to an Image.");
				}
			}
			return _arrowRect;
		}
	}

	//rotate the arrow to the given quaternion rotation
	public void rotate(Quaternion quat){
		ArrowRect.rotation = quat;
	}
}
