// Stand-in for the Unity engine: the host's part of it, which Unity's player loop does. It runs
// frames (Start, Update, FixedUpdate, due Invokes and coroutines) and forgets everything on Reset.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		const float Step = 0.02f;

		class Invoked
		{
			public MonoBehaviour target;
			public MethodInfo method;
			public float due;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float due;
			public int frame;
		}

		static List<Invoked> invokes = new List<Invoked>();
		static List<Routine> routines = new List<Routine>();
		static int frame;

		/// <summary>
		/// One frame of the given seconds; time moves by seconds x timeScale.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			frame++;
			foreach (MonoBehaviour b in Live())
			{
				if (b.live && !b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
			}
			foreach (MonoBehaviour b in Live())
			{
				if (b.live && b.started)
					Send(b, "Update");
			}
			foreach (MonoBehaviour b in Live())
			{
				if (b.live && b.started)
					Send(b, "FixedUpdate");
			}
			foreach (Invoked i in invokes.ToArray())
			{
				if (i.due > Time.time)
					continue;
				invokes.Remove(i);
				if (i.target)
					i.method.Invoke(i.target, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			foreach (Routine r in routines.ToArray())
			{
				if (r.frame < frame && r.due <= Time.time && routines.Contains(r))
					Next(r);
			}
		}

		/// <summary>
		/// Frames of 0.02 s until the given seconds have passed.
		/// </summary>
		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - 0.001f; t += Step)
				Frame(Step);
		}

		/// <summary>
		/// Forgets every object, pending Invoke and coroutine, saved pref, the time, the listener
		/// volume and the loaded level.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject go in GameObject.all.ToArray())
			{
				if (go.transform.parent == null)
					Object.Destroy(go);
			}
			invokes.Clear();
			routines.Clear();
			PlayerPrefs.DeleteAll();
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Application.loadedLevelName = "";
		}

		internal static void Send(MonoBehaviour target, string name, object value = null)
		{
			MethodInfo m = target.GetType().GetMethod(name, Methods);
			if (m != null)
				m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
		}

		internal static void Invoke(MonoBehaviour target, string name, float seconds)
		{
			MethodInfo m = target.GetType().GetMethod(name, Methods);
			if (m == null)
			{
				Debug.LogError("Trying to Invoke method: " + target.GetType().Name + "." + name + " couldn't be called.");
				return;
			}
			invokes.Add(new Invoked { target = target, method = m, due = Time.time + seconds });
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			var r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Next(r);
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			routines.RemoveAll(r => r.owner == owner);
		}

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds its scaled seconds.
		static void Next(Routine r)
		{
			r.frame = frame;
			if (!r.steps.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			var wait = r.steps.Current as WaitForSeconds;
			r.due = Time.time + (wait != null ? wait.seconds : 0);
		}

		static List<MonoBehaviour> Live()
		{
			var live = new List<MonoBehaviour>();
			foreach (GameObject go in GameObject.all.ToArray())
			{
				foreach (Component c in go.components)
				{
					if (c is MonoBehaviour b && b.live)
						live.Add(b);
				}
			}
			return live;
		}
	}
}
