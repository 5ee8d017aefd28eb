using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif

/// <summary>
/// Draws a text in a box beside a point in the editor's scene view; builds without the editor draw
/// nothing.
/// </summary>
public static class GizmoText {
	
	public static void DrawTextBox (Vector3 position, Vector2 offset, int pixelOffset, int width, int height, string text, int fontSize, Color color)
	{
#if UNITY_EDITOR
		GUIStyle style = new GUIStyle();
		style.fontSize = fontSize;
		style.normal.textColor = color;
		style.fixedWidth = width;
		style.fixedHeight = height;
		style.contentOffset = new Vector2(pixelOffset, 0);
		Handles.Label(position + offset, text, style);
#endif
	}
}
