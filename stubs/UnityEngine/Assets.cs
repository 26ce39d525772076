// A plain stand-in for the Unity engine's sound, textures, waits and saved preferences, not a
// rebuild of it: only the members that the game's scripts call. A sound played is printed.
namespace UnityEngine
{
	public class AudioSource : Component
	{
		public void Play() => Engine.Log("sound " + gameObject.name);
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	/// <summary>Kept as key=value lines in a plain file beside the program, so one run's values reach the next.</summary>
	public static class PlayerPrefs
	{
		static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		static Dictionary<string, int> Read() => File.Exists(path) ? File.ReadLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			var prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static int GetInt(string key, int defaultValue) => Read().TryGetValue(key, out var value) ? value : defaultValue;
	}
}
