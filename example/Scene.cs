/*
 * Builds the game's scene for the example host and the tests, and runs its frames. Build creates
 * each named object, attaches the game scripts and fills the fields they read, then returns the
 * objects by name. Each GameObject joins Engine's scene as it is constructed, so Engine.Clear must
 * come before Build when a scene is rebuilt. Wait then turns seconds into fixed 1/30 s frames
 * through Engine.Frame.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of a scene: the objects, under the names that the scripts use, each script on
/// its object with the fields that it reads wired as the inspector would, and the frames.
/// </summary>
public static class Scene
{
	public const int FramesASecond = 30;

	public static Dictionary<string, GameObject> Build()
	{
		var objects = new Dictionary<string, GameObject>();
		// Stores the object under its name, so a repeated name would replace the dictionary entry
		// while both objects stay in the scene. Passing false prints "hidden <name>", because
		// objects start active.
		GameObject Add(string name, bool shown = true)
		{
			var g = objects[name] = new GameObject(name);
			g.SetActive(shown);
			return g;
		}
		// AudioSource.Play prints "sound " plus the object's name, so these names are what the
		// printed sound lines show.
		AudioSource Sound(string name) => Add(name).AddComponent<AudioSource>();

		var player = Add("FPSController");
		// Shot copies this start position below, since Vector3 is a struct.
		player.transform.position = new Vector3(-50.93f, 14.11f, -54.14f);

		var timer = Add("Timer").AddComponent<laiks>();
		timer.textField = timer.gameObject.AddComponent<Text>();
		// Starts hidden; the tests expect it to show at a level's end or on death.
		timer.LvlPanel = Add("LvlPanel", false);
		timer.Player = player;
		timer.Click = Sound("Click");
		timer.JumpSkanja = Sound("JumpSkanja").gameObject;
		timer.LapasVisas = Add("LapasVisas");
		timer.SvecesVisas = Add("SvecesVisas");
		timer.GhostLounch = Add("GhostLounch");
		timer.GhostLounch2 = Add("GhostLounch2");
		timer.GhostLounch3 = Add("GhostLounch3");
		timer.GhostLounch4 = Add("GhostLounch4");
		timer.GhostLounch5 = Add("GhostLounch5");
		timer.GhostLounch6 = Add("GhostLounch6");

		var journal = Add("Zhurnals").AddComponent<Zhurnals>();
		journal.zhurnals = journal.gameObject;
		journal.lapa1 = Add("Lapa1");
		// Only the first page starts shown; the journal test expects each turn to reveal the next
		// one.
		journal.lapa2 = Add("Lapa2", false);
		journal.lapa3 = Add("Lapa3", false);
		journal.lapa4 = Add("Lapa4", false);
		journal.lapa5 = Add("Lapa5", false);
		journal.CollectPages = Add("CollectPages", false);
		journal.SavaksanasSkanja = Sound("SavaksanasSkanja");

		Sound("Door").gameObject.AddComponent<DoorScript>();
		Add("Tree").AddComponent<tree>();
		Add("Pierkasti").AddComponent<pierkasti>();

		var shot = Add("Shot").AddComponent<shaviens>();
		shot.transform.position = player.transform.position;
		shot.Player = player.transform;
		shot.saviens = Add("Saviens");

		var killScreen = Add("KillScreen").AddComponent<texturamainja>();
		killScreen.gameObject.AddComponent<RawImage>();
		// Names each texture after its field, so a test can tell which texture is on screen, e.g.
		// "texture4".
		foreach (var field in typeof(texturamainja).GetFields().Where(f => f.FieldType == typeof(Texture2D)))
		{
			field.SetValue(killScreen, new Texture2D { name = field.Name });
		}
		return objects;
	}

	/// <summary>Runs the frames of that many seconds.</summary>
	public static void Wait(float seconds)
	{
		// Rounds to whole frames: 0.5 s is 15 frames, 0.1 s is 3 and 1/30 s is 1. Negative or tiny
		// values run none.
		for (var i = 0; i < Math.Round(seconds * FramesASecond); i++)
		{
			Engine.Frame(1f / FramesASecond);
		}
	}
}
