// A plain stand-in for the Unity engine's UI components, not a rebuild of it: only the members
// that the game's scripts call.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class RawImage : Component
	{
		public Texture texture;
	}
}
