/*
 * Caches the inner map's RectTransform and derives a radius from its local corners.
 */
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("MiniMap/Inner map")]
[RequireComponent(typeof(Image))]

public class InnerMap : MonoBehaviour {

	private RectTransform _innerMapRect;

	public RectTransform InnerMapRect{
		get{
			if (!_innerMapRect) {
				_innerMapRect = GetComponent<RectTransform> ();
			}
			return _innerMapRect;
		}
	}

	//returns the distance from the map's center to one of its edges
	public float getMapRadius(){

		Vector3[] mapCorners = new Vector3[4];
		InnerMapRect.GetLocalCorners (mapCorners);
		// Takes the smaller half-extent. For a 200×100 rect with a centered pivot, corner 0 is
		// (-100,-50), giving 50.
		float radius = (Mathf.Abs(mapCorners[0].x) < Mathf.Abs(mapCorners[0].y)) ? Mathf.Abs(mapCorners [0].x) : Mathf.Abs(mapCorners [0].y);

		return radius;
	
	}
}
