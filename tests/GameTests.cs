using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each thing the game does, through the scene as the example host lays it out and
/// the stand-in's frames. What a player sees or hears is read from the printed lines.
/// </summary>
public class GameTests
{
	readonly StringWriter log = new StringWriter();

	Dictionary<string, GameObject> objects;

	laiks timer;

	public GameTests()
	{
		Console.SetOut(log);
		NewRun();
	}

	void NewRun()
	{
		Engine.Clear();
		laiks.CurrentLvl = laiks.Loads = laiks.Cik1 = laiks.Cik2 = laiks.Cik3 = laiks.Cik4 = laiks.Cik5 = laiks.Cik6 = 0;
		laiks.LevelUp = laiks.Diena = 1;
		ScoreSystem.dziviba = 100;
		ScoreSystem.myScore = ScoreSystem.Levels = Pirksanas.LvlOpen = DevilMove.ieksa = LastRitual.LastRituals = texturamainja.KillIn = 0;
		objects = Scene.Build();
		timer = objects["Timer"].GetComponent<laiks>();
	}

	/// <summary>
	/// Counts exact whole printed lines, so "sound Click" does not match "sound ClickX".
	/// </summary>
	int Count(string line) => log.ToString().Split(Environment.NewLine).Count(l => l == line);

	/// <summary>
	/// Begins a day's countdown through the same public calls a button would make.
	/// </summary>
	void StartDay()
	{
		timer.Starts();
		timer.PlaistDienu();
	}

	// laiks: the countdown, the level's end, death, saving and the ghost waves.

	[Fact]
	public void CountdownShowsTimeLeftFallingFromTenMinutes()
	{
		StartDay();
		// Fifteen frames in, 599.5 s are left, shown as 09:59. After 61 more seconds, 538.5 are
		// left, shown as 08:58.
		Scene.Wait(0.5f);
		Assert.Equal("09:59", timer.textField.text);
		Scene.Wait(61);
		Assert.Equal("08:58", timer.textField.text);
	}

	[Fact]
	public void LevelGoesUpOnceAsTheCountdownCrossesZero()
	{
		StartDay();
		// Leaves 61.5 s, shown as 01:01. The next 62 s pass zero, where one level-up and 100
		// points are expected.
		Scene.Wait(538.5f);
		Assert.Equal("01:01", timer.textField.text);
		Assert.Equal(1, laiks.LevelUp);
		Assert.False(objects["LvlPanel"].activeSelf);
		Scene.Wait(62);
		Assert.Equal("00:00", timer.textField.text);
		Assert.Equal(2, laiks.LevelUp);
		Assert.Equal(2, laiks.CurrentLvl);
		Assert.Equal(100, ScoreSystem.myScore);
		Assert.True(objects["LvlPanel"].activeSelf);
	}

	[Fact]
	public void LevelUpStopsAtTwenty()
	{
		laiks.LevelUp = 20;
		timer.LevelUP();
		Assert.Equal(20, laiks.LevelUp);
		Assert.Equal(0, ScoreSystem.myScore);
	}

	[Fact]
	public void DeathHaltsTheDayAndContinueRestartsIt()
	{
		StartDay();
		var player = objects["FPSController"].transform;
		var start = player.position;
		// Moves the player away so the test can check that death puts it back at its start.
		player.position = new Vector3(0, 0, 0);
		ScoreSystem.dziviba = 0;
		DevilMove.ieksa = 1;
		Scene.Wait(1);
		var halted = timer.textField.text;
		Scene.Wait(2);
		Assert.Equal(halted, timer.textField.text);
		Assert.True(objects["LvlPanel"].activeSelf);
		Assert.Equal(start, player.position);
		Assert.Equal(1, Count("sound Click"));
		Assert.Equal(100, ScoreSystem.dziviba);
		Assert.Equal(0, DevilMove.ieksa);
		timer.Continue();
		Scene.Wait(2);
		Assert.NotEqual(halted, timer.textField.text);
	}

	[Fact]
	public void LoadInTheNextRunBringsBackWhatSaveStored()
	{
		// PlayerPrefs keeps its file between runs, so removing it lets Load see only the defaults.
		File.Delete(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"));
		timer.Load();
		Scene.Wait(1);
		Assert.Equal((1, 0, 1), (laiks.LevelUp, ScoreSystem.myScore, laiks.Diena));
		NewRun();
		timer.Save();
		// Saved before any time passes, the value is the full 600 s.
		Assert.Equal(600, PlayerPrefs.GetInt("save", 0));
		StartDay();
		laiks.LevelUp = 5;
		laiks.CurrentLvl = 4;
		laiks.Loads = 2;
		Scene.Wait(10.5f);
		timer.Save();
		NewRun();
		timer.Load();
		Scene.Wait(1);
		// Saved 10.5 s in, with 589.5 s left. One more second after Load leaves 588.5, shown as
		// 09:48.
		Assert.Equal("09:48", timer.textField.text);
		Assert.Equal((5, 4, 2, 0, 0), (laiks.LevelUp, laiks.CurrentLvl, laiks.Loads, laiks.Diena, timer.stop));
	}

	[Fact]
	public void GhostWavesSpawnTheLevelsLaunchersWithinTheirCaps()
	{
		laiks.LevelUp = 3;
		Scene.Wait(1);
		// Counts spawns through the "spawned <name>(Clone)" lines that Instantiate prints.
		Assert.Equal((1, 1), (Count("spawned GhostLounch(Clone)"), Count("spawned GhostLounch2(Clone)")));
		// With Cik2 at 1, only the first launcher is expected to spawn again. A nonzero
		// LastRituals then stops all waves.
		laiks.Cik2 = 1;
		Scene.Wait(20);
		Assert.Equal((2, 1), (Count("spawned GhostLounch(Clone)"), Count("spawned GhostLounch2(Clone)")));
		LastRitual.LastRituals = 1;
		Scene.Wait(20);
		Assert.Equal(2, Count("spawned GhostLounch(Clone)"));
	}

	[Fact]
	public void PagesAndCandlesShowOnlyWhileLevelUpIsAtLeastCurrentLvl()
	{
		// LevelUp is still 1, below CurrentLvl 2, so both groups are expected to be hidden.
		laiks.CurrentLvl = 2;
		Scene.Wait(0.1f);
		Assert.False(objects["LapasVisas"].activeSelf || objects["SvecesVisas"].activeSelf);
		laiks.LevelUp = 2;
		Scene.Wait(0.1f);
		Assert.True(objects["LapasVisas"].activeSelf && objects["SvecesVisas"].activeSelf);
	}

	[Fact]
	public void JumpSkanjaPlaysAtARandomInterval()
	{
		Scene.Wait(30);
		Assert.True(Count("sound JumpSkanja") >= 1);
	}

	// The journal, the door, the tree, the shot and the kill screen.

	[Fact]
	public void JournalTurnsItsPagesThenShowsCollectPages()
	{
		var journal = objects["Zhurnals"].GetComponent<Zhurnals>();
		// Turn i hides page i+1 and shows page i+2; for example, Lapa1 hides Lapa1 and shows
		// Lapa2.
		Action[] turns = { journal.Lapa1, journal.Lapa2, journal.Lapa3, journal.Lapa4 };
		for (var i = 0; i < turns.Length; i++)
		{
			turns[i]();
			Assert.False(objects["Lapa" + (i + 1)].activeSelf);
			Assert.True(objects["Lapa" + (i + 2)].activeSelf);
			Assert.Equal(i + 1, Count("sound SavaksanasSkanja"));
		}
		journal.Lapa5();
		Assert.False(journal.zhurnals.activeSelf);
		Assert.True(journal.CollectPages.activeSelf);
		Assert.Equal(5, Count("sound SavaksanasSkanja"));
	}

	[Fact]
	public void DoorSwingsOpenAndBackShut()
	{
		var door = objects["Door"];
		door.GetComponent<DoorScript>().ChangeDoorState();
		Scene.Wait(3);
		// A forward x of 1 means the door has turned 90° about y from (0, 0, 1). The third
		// argument compares to two decimal places.
		Assert.Equal(1, door.transform.forward.x, 2);
		door.GetComponent<DoorScript>().ChangeDoorState();
		Scene.Wait(3);
		Assert.Equal(1, door.transform.forward.z, 2);
		Assert.Equal(2, Count("sound Door"));
	}

	[Fact]
	public void TreeTurnsToFaceFPSController()
	{
		var player = objects["FPSController"].transform;
		var tree = objects["Tree"].transform;
		// Putting the player 5 units toward -z makes the tree's forward point to -z.
		player.position = tree.position + new Vector3(0, 0, -5);
		Scene.Wait(0.1f);
		Assert.Equal(-1, tree.forward.z, 3);
		player.position = tree.position + new Vector3(5, 0, 0);
		Scene.Wait(0.1f);
		Assert.Equal(1, tree.forward.x, 3);
	}

	[Fact]
	public void ShotMovesForwardThenSpawnsSaviensSixUnitsOut()
	{
		var shot = objects["Shot"].transform;
		var start = shot.position;
		Scene.Wait(5);
		// About one unit a second: 5 units after 5 s, with the spawn expected by 6.1 s.
		Assert.Equal(5, Vector3.Distance(start, shot.position), 1);
		Assert.Equal(0, Count("spawned Saviens(Clone)"));
		Scene.Wait(1.1f);
		Assert.Equal(1, Count("spawned Saviens(Clone)"));
		// Find sees only objects still in the scene, so null means Shot was destroyed.
		Assert.Null(GameObject.Find("Shot"));
	}

	[Fact]
	public void KillScreenFlickersWhileKillInThenResetShowsTexture4()
	{
		var image = objects["KillScreen"].GetComponent<RawImage>();
		Scene.Wait(0.1f);
		Assert.Equal("texture4", image.texture.name);
		texturamainja.KillIn = 1;
		Scene.Wait(0.5f);
		var shown = new HashSet<string>();
		// Samples one texture a frame for a second. Sorting the names lets the set be compared in
		// a fixed order.
		for (var i = 0; i < Scene.FramesASecond; i++)
		{
			Scene.Wait(1f / Scene.FramesASecond);
			shown.Add(image.texture.name);
		}
		Assert.Equal(new[] { "texture1", "texture2", "texture3" }, shown.Order());
		Scene.Wait(3);
		Assert.Equal(0, texturamainja.KillIn);
		Assert.Equal("texture4", image.texture.name);
	}
}
