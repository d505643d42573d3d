using UnityEngine;

[AddComponentMenu("MiniMap/Map canvas")]
public class MapCanvasController : MonoBehaviour {
	public Transform playerTransform;
	public InnerMap innerMap;
	public MapArrow mapArrow;
	public MarkerGroup markerGroup;
	//world distance shown between the map's center and its edge
	public float radarDistance = 10;

	//turns the arrow with the player and slides the markers opposite to the player's movement
	void Update(){
		if (!playerTransform) {
			return;
		}
		mapArrow.rotate (Quaternion.Euler (0, 0, -playerTransform.eulerAngles.y));
		markerGroup.MarkerGroupRect.anchoredPosition = new Vector2 (-playerTransform.position.x, -playerTransform.position.z) * innerMap.getMapRadius () / radarDistance;
	}
}
