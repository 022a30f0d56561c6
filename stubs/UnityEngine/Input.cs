// Stand-in of Unity's engine: taps and touches that the host feeds, and the IMGUI calls, recorded for the host.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		static bool pressed;
		static Touch[] touches = new Touch[0];

		public static Vector3 mousePosition { get; private set; }
		public static int touchCount => touches.Length;

		public static bool GetMouseButtonDown(int button) => button == 0 && pressed;

		public static Touch GetTouch(int index) => touches[index];

		// Host-side: a press at a screen point, or the touches, for the next frame only.
		public static void Press(Vector3 position)
		{
			pressed = true;
			mousePosition = position;
		}

		public static void Feed(params Touch[] frameTouches) => touches = frameTouches;

		internal static void EndFrame()
		{
			pressed = false;
			touches = new Touch[0];
		}
	}

	public enum TextAnchor { UpperLeft, MiddleCenter }

	public enum ScaleMode { StretchToFill, ScaleAndCrop }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();

		public static GUIStyle none => new GUIStyle();
	}

	public static class GUI
	{
		// Host-side: what this frame's OnGUI drew, on screen (a texture's entry has no text).
		public static readonly List<(string text, Texture image, Rect position)> drawn = new List<(string, Texture, Rect)>();
		static Vector2 offset;

		static Rect OnScreen(Rect r) => new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height);

		public static void Label(Rect position, string text, GUIStyle style) => drawn.Add((text, null, OnScreen(position)));

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) =>
			drawn.Add((null, image, OnScreen(position)));

		// The view's content is drawn shifted by the scroll position.
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar)
		{
			offset = new Vector2(position.x - scrollPosition.x, position.y - scrollPosition.y);
			return scrollPosition;
		}

		public static void EndScrollView() => offset = Vector2.zero;
	}
}
