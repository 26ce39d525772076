// A plain stand-in for the Unity engine's objects, not a rebuild of it: only the members that
// the game's scripts call. The scene is Engine's list of GameObjects.
using System.Collections;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>Copies the object with its components into the scene, named as Unity names a clone.</summary>
		public static GameObject Instantiate(GameObject original)
		{
			var copy = new GameObject(original.name + "(Clone)") { activeSelf = original.activeSelf };
			copy.components.Clear();
			copy.components.AddRange(original.components.Select(c => c.CopyTo(copy)));
			Engine.Log("spawned " + copy.name);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			if (obj is GameObject g && Engine.scene.Remove(g))
			{
				Engine.Log("destroyed " + g.name);
			}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public bool activeSelf { get; internal set; } = true;

		public GameObject gameObject => this;

		public Transform transform => GetComponent<Transform>();

		public void SetActive(bool value)
		{
			if (activeSelf != value)
			{
				Engine.Log((value ? "shown " : "hidden ") + name);
			}
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>The first active object in the scene of that name, or null.</summary>
		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.activeSelf && g.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal Component CopyTo(GameObject g)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = g;
			return c;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion localRotation = Quaternion.Euler(0, 0, 0);

		/// <summary>The rotation applied to (0, 0, 1).</summary>
		public Vector3 forward => Vector3.From(System.Numerics.Vector3.Transform(System.Numerics.Vector3.UnitZ, localRotation.q));

		/// <summary>Turns forward toward the point, keeping the world's up (no roll).</summary>
		public void LookAt(Vector3 worldPosition)
		{
			var d = System.Numerics.Vector3.Normalize(worldPosition.N - position.N);
			if (!float.IsNaN(d.Y))
			{
				localRotation = Quaternion.Euler(-MathF.Asin(d.Y) / Quaternion.Rad, MathF.Atan2(d.X, d.Z) / Quaternion.Rad, 0);
			}
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>Calls the method of that name after time seconds, then every repeatRate seconds.</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			StartCoroutine(Engine.Repeat(this, methodName, time, repeatRate));
		}

		/// <summary>Runs the routine to its first yield now; the frame loop resumes it when its wait is over.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(new Engine.Routine { behaviour = this, steps = routine });
		}
	}
}
