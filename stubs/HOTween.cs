// Small working replacement for the HOTween tweening library: tweens a Vector3 property (here
// "position") of a target on scaled time, with its ease, delay and completion callback.
using System;
using System.Collections.Generic;
using System.Reflection;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween.Core
{
	/// <summary>
	/// Tweens advance once a frame from the engine: after the delay, each Vector3 property is read
	/// by reflection, moved from that start toward its end by the eased progress, and the tween
	/// dropped with its callback on completion.
	/// </summary>
	public class TweenDelegate
	{
		public delegate void TweenCallback();
	}
}

namespace Holoville.HOTween
{
	public enum EaseType
	{
		EaseOutQuart,
		EaseInOutQuart,
		EaseOutElastic,
	}

	public class TweenParms
	{
		internal readonly List<KeyValuePair<string, Vector3>> props = new List<KeyValuePair<string, Vector3>>();
		internal EaseType easeType = EaseType.EaseOutQuart;
		internal float delay;
		internal TweenDelegate.TweenCallback onComplete;

		public TweenParms Prop(string propName, Vector3 endVal)
		{
			props.Add(new KeyValuePair<string, Vector3>(propName, endVal));
			return this;
		}

		public TweenParms Ease(EaseType easeType)
		{
			this.easeType = easeType;
			return this;
		}

		public TweenParms Delay(float delay)
		{
			this.delay = delay;
			return this;
		}

		public TweenParms OnComplete(TweenDelegate.TweenCallback function)
		{
			onComplete = function;
			return this;
		}
	}

	public static class HOTween
	{
		class Tween
		{
			public object target;
			public float duration;
			public TweenParms parms;
			public float elapsed;
			public Vector3[] from;
		}

		static readonly List<Tween> tweens = new List<Tween>();

		/// <summary>Tweens the target's properties to their end values; the start values are read when the delay ends.</summary>
		public static void To(object target, float duration, TweenParms parms)
		{
			// Returns nothing here, whereas HOTween's To returns the tweener it starts.
			tweens.Add(new Tween { target = target, duration = duration, parms = parms });
		}

		/// <summary>Advances every tween by the frame's scaled time; the engine calls it once a frame.</summary>
		public static void Update(float deltaTime)
		{
			foreach (Tween t in tweens.ToArray())
			{
				Component component = t.target as Component;
				if (component != null && component.gameObject.destroyed)
				{
					tweens.Remove(t);
					continue;
				}
				t.elapsed += deltaTime;
				if (t.elapsed < t.parms.delay)
					continue;
				List<KeyValuePair<string, Vector3>> props = t.parms.props;
				if (t.from == null)
					t.from = props.ConvertAll(p => (Vector3)Property(t, p.Key).GetValue(t.target)).ToArray();
				float done = t.duration > 0 ? Math.Min(1, (t.elapsed - t.parms.delay) / t.duration) : 1;
				float eased = Ease(t.parms.easeType, done);
				for (int i = 0; i < props.Count; i++)
					Property(t, props[i].Key).SetValue(t.target, t.from[i] + (props[i].Value - t.from[i]) * eased);
				if (done >= 1)
				{
					tweens.Remove(t);
					if (t.parms.onComplete != null)
						t.parms.onComplete();
				}
			}
		}

		static PropertyInfo Property(Tween t, string name)
		{
			return t.target.GetType().GetProperty(name);
		}

		static float Ease(EaseType easeType, float x)
		{
			switch (easeType)
			{
				case EaseType.EaseInOutQuart:
					return x < 0.5f ? 8 * x * x * x * x : 1 - (float)Math.Pow(-2 * x + 2, 4) / 2;
				case EaseType.EaseOutElastic:
					return x <= 0 || x >= 1 ? x : (float)(Math.Pow(2, -10 * x) * Math.Sin((x * 10 - 0.75) * 2 * Math.PI / 3) + 1);
				default:
					return 1 - (float)Math.Pow(1 - x, 4);
			}
		}
	}
}
