// Plain stand-in for the Unity engine: input that the host sets between frames.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		A,
		R,
		Space,
		Escape,
		Menu,
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled,
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public class Gyroscope
	{
		public bool enabled;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		/// <summary>Whether the host holds the left mouse button this frame.</summary>
		public static bool mouseHeld;
		public static Touch[] touches = new Touch[0];
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static readonly Gyroscope gyro = new Gyroscope();
		static bool heldLastFrame;

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }

		/// <summary>True in the frame the button is let go.</summary>
		public static bool GetMouseButtonUp(int button) { return button == 0 && heldLastFrame && !mouseHeld; }

		internal static void EndFrame()
		{
			heldLastFrame = mouseHeld;
		}
	}
}
