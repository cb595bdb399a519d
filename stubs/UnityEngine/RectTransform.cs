// Stand-in for Unity's UnityEngine.RectTransform.
namespace UnityEngine;

public class RectTransform : Transform {
	public Vector2 anchoredPosition;
}
