// Plain stand-in for the Unity engine: the frame loop on a simulated clock, coroutines, invokes,
// scene loading, time and the log. The host calls Engine.RunFrame; the scripts see only Unity's members.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wake;
			public int frame;
		}

		internal class Repeat
		{
			public MonoBehaviour owner;
			public string method;
			public double next;
			public float rate;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		internal static readonly List<Repeat> repeats = new List<Repeat>();
		static readonly List<Routine> routines = new List<Routine>();
		const double Early = 1e-4;
		static double now;
		static int frame;

		/// <summary>Keeps the object out of the running scene, as a prefab asset: only its copies join it.</summary>
		public static GameObject Prefab(GameObject original)
		{
			original.prefab = true;
			return original;
		}

		/// <summary>An empty scene at time 0, time scale 1 and no input.</summary>
		public static void Reset()
		{
			Clear();
			now = 0;
			Time.time = 0;
			Time.timeScale = 1;
			Application.pending = null;
			Input.mousePosition = Vector3.zero;
			Input.mouseHeld = false;
			Input.touches = new Touch[0];
			Input.keys.Clear();
			Input.gyro.enabled = false;
			Input.EndFrame();
		}

		/// <summary>
		/// One frame: Start, Update, tweens, due coroutines and invokes, the cameras' render calls, then
		/// the frame's destroys and scene load; as in Unity, coroutines of destroyed or deactivated
		/// objects stop.
		/// </summary>
		public static void RunFrame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			Time.time = (float)now;
			List<Behaviour> behaviours = new List<Behaviour>();
			foreach (GameObject o in objects.ToArray())
				behaviours.AddRange(o.components.FindAll(c => c is Behaviour).ConvertAll(c => (Behaviour)c));
			foreach (Behaviour b in behaviours)
				if (!b.started && Running(b))
				{
					b.started = true;
					IEnumerator routine = Call(b, "Start") as IEnumerator;
					if (routine != null)
						StartRoutine((MonoBehaviour)b, routine);
				}
			foreach (Behaviour b in behaviours)
				if (b.started && Running(b))
					Call(b, "Update");
			Holoville.HOTween.HOTween.Update(Time.deltaTime);
			foreach (Routine r in routines.ToArray())
				if (r.frame < frame && now + Early >= r.wake && routines.Contains(r))
					Step(r);
			foreach (Repeat r in repeats.ToArray())
				if (now + Early >= r.next && repeats.Contains(r))
				{
					r.next += r.rate;
					Call(r.owner, r.method);
				}
			foreach (Camera cam in Object.FindObjectsOfType<Camera>())
				if (cam.enabled)
					foreach (string method in new[] { "OnPreRender", "OnPostRender" })
						cam.gameObject.SendMessage(method);
			Input.EndFrame();
			foreach (GameObject o in doomed.ToArray())
			{
				o.transform.parent = null;
				Remove(o);
			}
			doomed.Clear();
			routines.RemoveAll(r => !r.owner.gameObject.Live);
			repeats.RemoveAll(r => r.owner.gameObject.destroyed);
			string level = Application.pending;
			if (level != null)
			{
				Clear();
				Application.pending = null;
				Application.loadedLevelName = level;
				Application.levelLoader(level);
			}
		}

		static bool Running(Behaviour b)
		{
			return b.enabled && b.gameObject.Live;
		}

		static void Clear()
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			repeats.Clear();
		}

		static void Remove(GameObject o)
		{
			o.destroyed = true;
			objects.Remove(o);
			foreach (Transform child in o.transform.children)
				Remove(child.gameObject);
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			if (!r.body.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.wake = now + (wait == null ? 0 : wait.seconds);
			r.frame = frame;
		}

		/// <summary>Calls a parameterless method by name, private ones included; null when there is none.</summary>
		internal static object Call(object target, string name)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null)
					return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			return null;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		IPhonePlayer,
		Android,
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GameSaves");
		public static string loadedLevelName;
		/// <summary>Builds the named scene; registered by the host.</summary>
		public static Action<string> levelLoader;
		internal static string pending;

		/// <summary>Destroys the running scene and builds the named one at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			pending = name;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
