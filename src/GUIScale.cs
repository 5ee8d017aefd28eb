using UnityEngine;

/// <summary>
/// Scale is set once in Start, so a later screen resize keeps the old ratio.
/// </summary>
[ExecuteInEditMode()]
public class GUIScale : MonoBehaviour {
	
	private Transform thisTransform;
	public Vector2 desiredScale = new Vector2(0.1f, 0.1f);	
	private float whRatio;
	// Use this for initialization
	void Start () {
		thisTransform = transform;
		SetScale();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void SetScale() {
		// Height is stretched by width/height, e.g. 1600x900 gives 1.78, so y 0.1 becomes 0.178.
		whRatio = (float) Screen.width / (float) Screen.height;
		thisTransform.localScale = new Vector3(desiredScale.x, whRatio * desiredScale.y, 1);
	}
}
