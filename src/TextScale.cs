/*
 * At startup, sets the GUIText's font size and multiplies the object's vertical scale by the
 * screen's width-to-height ratio; in edit mode too.
 */
using UnityEngine;


[ExecuteInEditMode()]
public class TextScale : MonoBehaviour {
	private GUIText text;
	private Transform thisTransform;
	public Vector2 desiredSize = new Vector2(7,7);
	public int TextSize = 25;
	private float adjust;
	// Use this for initialization
	void Start () {
		text = GetComponent<GUIText>();
		thisTransform = transform;
		SetSize();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void SetSize() {
		adjust = (float) Screen.width / (float) Screen.height;
		text.fontSize = TextSize;
		// On a 1600x900 screen, adjust is about 1.78, so with the defaults the y scale becomes 7 *
		// 1.78, about 12.4.
		thisTransform.localScale = new Vector3(desiredSize.x, adjust * desiredSize.y, 1);
	}
}
