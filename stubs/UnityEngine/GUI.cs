// Stand-in for Unity's immediate-mode GUI, gizmos and the editor's Handles (not the engine): each
// call records what it draws for the host in example/ to print, in screen pixels, bottom-left origin.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
		public float fixedWidth, fixedHeight;
		public Vector2 contentOffset;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;

		public GUIStyle GetStyle (string styleName)
		{
			return Array.Find(customStyles, style => style.name == styleName);
		}
	}

	public class GUIContent
	{
		public Texture image;
		public string text;
	}

	public static class GUI
	{
		public delegate void WindowFunction (int id);

		public static GUISkin skin;
		public static List<string> drawn = new List<string>(); // the last OnGUI pass
		static Vector2 offset;
		static Rect clip = new Rect(0, 0, float.MaxValue, float.MaxValue);
		static Stack<Rect[]> scrollViews = new Stack<Rect[]>();

		// Calls the window's function at once, with the window's origin as offset.
		public static Rect Window (int id, Rect clientRect, WindowFunction func, string text)
		{
			drawn.Add("window \"" + text + "\"");
			Vector2 outside = offset;
			offset = new Vector2(clientRect.x, clientRect.y);
			func(id);
			offset = outside;
			return clientRect;
		}

		// The scroll position is kept within the view.
		public static Vector2 BeginScrollView (Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			scrollPosition = new Vector2(Math.Max(0, Math.Min(scrollPosition.x, viewRect.width - position.width)), Math.Max(0, Math.Min(scrollPosition.y, viewRect.height - position.height)));
			scrollViews.Push(new[] { new Rect(offset.x, offset.y, 0, 0), clip });
			clip = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
			offset = new Vector2(clip.x - scrollPosition.x, clip.y - scrollPosition.y);
			return scrollPosition;
		}

		public static void EndScrollView ()
		{
			Rect[] outside = scrollViews.Pop();
			offset = new Vector2(outside[0].x, outside[0].y);
			clip = outside[1];
		}

		public static bool Button (Rect position, string text)
		{
			return Button(position, text, skin.GetStyle("Button"));
		}

		// True when a touch that began on the button ends on it this frame.
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Rect onScreen = Record("button", position, text, style);
			return Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && Hit(onScreen, Input.GetTouch(0).position) && Hit(onScreen, Input.began);
		}

		public static void Label (Rect position, GUIContent content)
		{
			Label(position, content, null);
		}

		public static void Label (Rect position, GUIContent content, GUIStyle style)
		{
			Record("label", position, content.text + (content.image ? " <" + content.image.name + ">" : ""), style);
		}

		static Rect Record (string kind, Rect position, string text, GUIStyle style)
		{
			Rect onScreen = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
			drawn.Add(kind + " \"" + text.Replace("\n", "\\n") + "\"" + (style != null ? " [" + style.name + "]" : "") + " at " + new Rect(onScreen.x, Screen.height - onScreen.yMax, onScreen.width, onScreen.height));
			return onScreen;
		}

		static bool Hit (Rect onScreen, Vector2 touch)
		{
			Vector2 point = new Vector2(touch.x, Screen.height - touch.y);
			return onScreen.Contains(point) && clip.Contains(point);
		}
	}

	public static class Gizmos
	{
		public static void DrawWireSphere (Vector3 center, float radius)
		{
			Engine.gizmos.Add("wire sphere at " + center + " radius " + radius);
		}
	}
}

namespace UnityEditor
{
	using UnityEngine;

	public static class Handles
	{
		public static void Label (Vector3 position, string text, GUIStyle style)
		{
			Engine.gizmos.Add("label \"" + text.Replace("\n", "\\n") + "\" at " + position + " size " + style.fontSize + " " + style.normal.textColor
				+ " box " + style.fixedWidth + "x" + style.fixedHeight + " offset " + style.contentOffset.x);
		}
	}
}
