// A plain stand-in for the Unity engine's math, time and random numbers, not a rebuild of it:
// only the members that the game's scripts call. System.Numerics carries the math.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		internal System.Numerics.Vector3 N => new System.Numerics.Vector3(x, y, z);

		internal static Vector3 From(System.Numerics.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => From(a.N + b.N);

		public static Vector3 operator *(Vector3 a, float d) => From(a.N * d);

		public static float Distance(Vector3 a, Vector3 b) => System.Numerics.Vector3.Distance(a.N, b.N);
	}

	public struct Quaternion
	{
		internal const float Rad = MathF.PI / 180f;

		internal System.Numerics.Quaternion q;

		/// <summary>Degrees about z, then x, then y, as Unity composes them.</summary>
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { q = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * Rad, x * Rad, z * Rad) };

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion { q = System.Numerics.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0f, 1f)) };
	}

	public static class Time
	{
		public static float time => (float)Engine.now;

		public static float deltaTime { get; internal set; }
	}

	public static class Random
	{
		/// <summary>From min up to max, max excluded.</summary>
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}
}
