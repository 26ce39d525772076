// A plain stand-in for the Unity engine's player loop, not a rebuild of it: the host calls Frame
// once a frame. What a player would see or hear is printed, one line each.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();

		static readonly List<Routine> routines = new List<Routine>();

		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		internal static double now;

		internal class Routine
		{
			public MonoBehaviour behaviour;

			public IEnumerator steps;

			public double resumeAt;
		}

		/// <summary>
		/// Advances Time; runs Main and Start of each behaviour on its first active frame, then Update
		/// of those still active, then the invokes and coroutines that are due.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			now += deltaTime;
			var behaviours = scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in behaviours.Where(started.Add))
			{
				Call(b, "Main", false);
				Call(b, "Start", false);
			}
			foreach (var b in behaviours.Where(b => scene.Contains(b.gameObject) && b.gameObject.activeSelf))
			{
				Call(b, "Update", false);
			}
			foreach (var r in routines.Where(r => r.resumeAt <= now).OrderBy(r => r.resumeAt).ToList())
			{
				Step(r);
			}
		}

		/// <summary>Empties the scene and sets Time back to 0.</summary>
		public static void Clear()
		{
			scene.Clear();
			routines.Clear();
			started.Clear();
			now = 0;
		}

		internal static void Log(string line) => Console.WriteLine(line);

		/// <summary>
		/// Runs the routine to its next yield and queues it behind those already due at the same time,
		/// as Unity orders its delayed calls.
		/// </summary>
		internal static void Step(Routine r)
		{
			routines.Remove(r);
			if (scene.Contains(r.behaviour.gameObject) && r.steps.MoveNext())
			{
				r.resumeAt = now + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
				routines.Add(r);
			}
		}

		internal static IEnumerator Repeat(MonoBehaviour b, string method, float delay, float rate)
		{
			yield return new WaitForSeconds(delay);
			while (true)
			{
				Call(b, method, true);
				yield return new WaitForSeconds(rate);
			}
		}

		/// <summary>Calls the method by name whatever its access; an exception is logged, as Unity does.</summary>
		static void Call(MonoBehaviour b, string method, bool required)
		{
			var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
			{
				if (required)
				{
					Log($"error: Trying to Invoke method: {b.GetType().Name}.{method} couldn't be called.");
				}
				return;
			}
			try
			{
				m.Invoke(b, null);
			}
			catch (TargetInvocationException e)
			{
				Log("error: " + e.InnerException.Message);
			}
		}
	}
}
