using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's input: runs frames of 1/30 s and turns clicks and keys into the engine's input.
/// </summary>
public static class Host
{
	public const float FrameLength = 1f / 30;

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.RunFrame(FrameLength);
	}

	public static void Wait(float seconds)
	{
		Frames(Mathf.RoundToInt(seconds / FrameLength));
	}

	/// <summary>Holds the key for the given seconds, or for one frame.</summary>
	public static void Key(KeyCode key, float seconds = 0)
	{
		Input.keys.Add(key);
		Frames(Math.Max(1, Mathf.RoundToInt(seconds / FrameLength)));
		Input.keys.Remove(key);
	}

	/// <summary>
	/// Presses at the active object's screen point and lets go the next frame: the mouse on the desktop
	/// player, a touch on Android.
	/// </summary>
	public static bool Click(string name)
	{
		GameObject target = GameObject.Find(name);
		if (target == null)
			return false;
		GUITexture gui = target.GetComponent<GUITexture>();
		Vector3 point;
		if (gui == null)
			point = Camera.main.WorldToScreenPoint(target.transform.position);
		else
		{
			Rect rect = gui.GetScreenRect();
			point = new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0);
		}
		if (Application.platform == RuntimePlatform.Android)
		{
			Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = point } };
			Frames(1);
			Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = point } };
			Frames(1);
			Input.touches = new Touch[0];
		}
		else
		{
			Input.mousePosition = point;
			Input.mouseHeld = true;
			Frames(1);
			Input.mouseHeld = false;
			Frames(1);
		}
		return true;
	}

	/// <summary>The scene's name, its active labels and the names of what can be clicked.</summary>
	public static string Show()
	{
		List<string> lines = new List<string> { "scene: " + Application.loadedLevelName };
		foreach (TextMesh label in UnityEngine.Object.FindObjectsOfType<TextMesh>())
			lines.Add(label.name + ": " + (label.text ?? "").Replace("\n", " / "));
		List<string> clickable = new List<string>();
		foreach (Component c in UnityEngine.Object.FindObjectsOfType<Component>())
			if ((c is Collider || c is GUITexture) && !clickable.Contains(c.name))
				clickable.Add(c.name);
		lines.Add("click: " + string.Join(", ", clickable));
		return string.Join("\n", lines);
	}
}
