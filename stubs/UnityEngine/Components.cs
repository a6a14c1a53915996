// Plain stand-in for the Unity engine: text, sound (silent), HUD textures, the character controller,
// fog, animations and the component attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
		}
	}

	public class GUITexture : Behaviour
	{
		public Color color;
		public Rect pixelInset;

		/// <summary>Its position on the screen in viewport units, plus pixelInset, in pixels.</summary>
		public Rect GetScreenRect()
		{
			return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition)
		{
			return GetScreenRect().Contains(screenPosition);
		}
	}

	/// <summary>Only switched on and off here; it is not a collider.</summary>
	public class CharacterController : Behaviour
	{
	}

	public static class RenderSettings
	{
		public static bool fog;
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class AnimationEvent
	{
		public string functionName;
		public float time;
	}

	public class AnimationClip : Object
	{
		public float length;
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();

		public void AddEvent(AnimationEvent evt)
		{
			events.Add(evt);
		}
	}

	/// <summary>
	/// Plays one clip at a time on scaled time and sends each event's function to its object when the
	/// event's time passes.
	/// </summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		AnimationClip playing;
		float played;

		public void AddClip(AnimationClip clip, string newName)
		{
			clips[newName] = clip;
		}

		/// <summary>Starts the clip, unless it is already playing.</summary>
		public void Play(string animation)
		{
			AnimationClip clip;
			if (clips.TryGetValue(animation, out clip) && clip != playing)
			{
				playing = clip;
				played = 0;
			}
		}

		public void CrossFade(string animation, float fadeLength)
		{
			Play(animation);
		}

		void Update()
		{
			AnimationClip clip = playing;
			if (clip == null)
				return;
			float from = played;
			played += Time.deltaTime;
			if (played >= clip.length)
				playing = null;
			foreach (AnimationEvent evt in clip.events.ToArray())
				if (evt.time > from && (evt.time <= played || playing == null))
					gameObject.SendMessage(evt.functionName);
		}
	}
}
