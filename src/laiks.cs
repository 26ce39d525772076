/*
 * Runs a ten-minute level countdown shown on a Text component, raises the shared static level when
 * the countdown expires, saves and restores that state through PlayerPrefs, and spawns ghost
 * prefabs on a timer. Starts or Load sets startTime, and Update then refreshes the clock through
 * Laiks while Diena is 0. At 00:00, Update calls LevelUP once (guarded by stop) and CurLVL, then
 * opens the level panel. A health drop to zero freezes the clock instead. Main schedules
 * SpokuSpawns, which picks the ghost mix from LevelUp and the Cik caps.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class laiks : MonoBehaviour
{
	/// <summary>
	/// Seconds left, as read by Load from the "save" key; Load adds it to Time.time to rebuild
	/// startTime.
	/// </summary>
	public int save;

	/// <summary>
	/// The Time.time value at which the countdown reaches zero, not when it began.
	/// </summary>
	public float startTime;

	public string textTime;

	public string text2 = string.Empty;

	/// <summary>
	/// Seconds remaining; this goes negative once the countdown has passed zero.
	/// </summary>
	public float guiTime;

	public int minutes;

	public int seconds;

	public int fraction;

	/// <summary>
	/// The highest level recorded by CurLVL; Update compares LevelUp with it to decide whether
	/// expiry levels up and whether LapasVisas and SvecesVisas show.
	/// </summary>
	[NonSerialized]
	public static int CurrentLvl;

	/// <summary>
	/// Current level, from 1 to 20; LevelUP raises it by one, and SpokuSpawns picks its prefabs
	/// from it.
	/// </summary>
	[NonSerialized]
	public static int LevelUp = 1;

	[NonSerialized]
	public static int Loads;

	public Text textField;

	public GameObject SubmarineObj;

	public GameObject GhostLounch;

	public GameObject GhostLounch2;

	public GameObject GhostLounch3;

	public GameObject GhostLounch4;

	public GameObject GhostLounch5;

	public GameObject GhostLounch6;

	/// <summary>
	/// Cik1 to Cik6 act as thresholds in SpokuSpawns; this class only reads them.
	/// </summary>
	[NonSerialized]
	public static int Cik1;

	[NonSerialized]
	public static int Cik2;

	[NonSerialized]
	public static int Cik3;

	[NonSerialized]
	public static int Cik4;

	[NonSerialized]
	public static int Cik5;

	[NonSerialized]
	public static int Cik6;

	/// <summary>
	/// This is 0 while a level runs; Update sets it to 1 at expiry, so LevelUP fires once per
	/// expiry. Save and Load keep it.
	/// </summary>
	public int stop = 1;

	/// <summary>
	/// At 0, Update ticks the clock; any other value freezes it. Death sets it to 1, and
	/// PlaistDienu or Continue set it back to 0.
	/// </summary>
	[NonSerialized]
	public static int Diena = 1;

	public GameObject LvlPanel;

	public GameObject Player;

	public GameObject JumpSkanja;

	public AudioSource Click;

	public GameObject LapasVisas;

	public GameObject SvecesVisas;

	public virtual void PlaistDienu()
	{
		Diena = 0;
	}

	/// <summary>
	/// Laiks runs at once so that minutes and seconds left at zero by a previous expiry don't meet
	/// the expiry check in Update now that stop is 0.
	/// </summary>
	public virtual void Starts()
	{
		startTime = Time.time + 600f;
		textField = GetComponent<Text>();
		Laiks();
		stop = 0;
	}

	public virtual void Update()
	{
		// On death the clock freezes, the level panel opens and the player returns to the fixed
		// spawn point. Health is refilled to 100 so this branch runs once per death.
		if (ScoreSystem.dziviba <= 0)
		{
			stop = 1;
			Diena = 1;
			LvlPanel.gameObject.SetActive(true);
			Pirksanas.LvlOpen = 1;
			Player.transform.position = new Vector3(-50.93f, 14.11f, -54.14f);
			Click.Play();
			ScoreSystem.dziviba = 100;
			DevilMove.ieksa = 0;
		}
		// This fires while minutes is at most 0 and seconds is -1 or 0: as the countdown reaches
		// 00:00 (under one second left) or crosses zero. Example: 61.5 seconds left gives minutes 1
		// and seconds 1, and the level still runs.
		if (minutes <= 0 && (seconds == -1 || seconds == 0))
		{
			// Laiks isn't called in this branch, so it stays true every frame after expiry; stop
			// keeps LevelUP to one call. Example: LevelUp 3, CurrentLvl 3 and stop 0 give LevelUp
			// 4 and stop 1, and then CurLVL sets CurrentLvl to 4.
			if (LevelUp >= CurrentLvl && stop == 0)
			{
				LevelUP();
				stop = 1;
			}
			CurLVL();
			LvlPanel.gameObject.SetActive(true);
			Pirksanas.LvlOpen = 1;
		}
		else if (Diena == 0)
		{
			// Without this, minutes and seconds keep their last values, so a clock frozen by Diena
			// shows no change.
			Laiks();
			textField.text = textTime;
		}
		// The two groups stay visible only while LevelUp is at least CurrentLvl.
		if (LevelUp >= CurrentLvl)
		{
			LapasVisas.gameObject.SetActive(true);
			SvecesVisas.gameObject.SetActive(true);
		}
		else
		{
			LapasVisas.gameObject.SetActive(false);
			SvecesVisas.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Casts truncate toward zero and % keeps the sign. Example: 125.5 seconds left gives 2, 5, 50
	/// and "02:05". A value of -1.2 gives minutes 0 and seconds -1, which Update's expiry check
	/// also catches.
	/// </summary>
	public virtual void Laiks()
	{
		guiTime = startTime - Time.time;
		minutes = (int)(guiTime / 60f);
		seconds = (int)(guiTime % 60f);
		fraction = (int)(guiTime * 100f % 100f);
		textTime = $"{minutes:00}:{seconds:00}";
	}

	/// <summary>
	/// Stores the whole seconds left, or 600 once the countdown has passed zero, so Load then
	/// starts a full countdown. LevelUp goes under the key "MyLevel".
	/// </summary>
	public virtual void Save()
	{
		if (guiTime <= 0f)
		{
			PlayerPrefs.SetInt("save", 600);
		}
		else
		{
			PlayerPrefs.SetInt("save", (int)guiTime);
		}
		PlayerPrefs.SetInt("MyLevel", LevelUp);
		PlayerPrefs.SetInt("CurrentLvl", CurrentLvl);
		PlayerPrefs.SetInt("Loads", Loads);
		PlayerPrefs.SetInt("Diena", Diena);
		PlayerPrefs.SetInt("stop", stop);
	}

	/// <summary>
	/// Laiks runs before textField is assigned; it only sets fields, and Update writes the text
	/// later.
	/// </summary>
	public virtual void Load()
	{
		// With no saved data, save is a full 600 seconds, as Save stores for an ended countdown, and
		// LevelUp, CurrentLvl and Diena default to their start values.
		save = PlayerPrefs.GetInt("save", 600);
		LevelUp = PlayerPrefs.GetInt("MyLevel", 1);
		startTime = Time.time + save;
		Laiks();
		textField = GetComponent<Text>();
		CurrentLvl = PlayerPrefs.GetInt("CurrentLvl", 0);
		Loads = PlayerPrefs.GetInt("Loads", 0);
		Diena = PlayerPrefs.GetInt("Diena", 1);
		stop = PlayerPrefs.GetInt("stop", 0);
	}

	/// <summary>
	/// Unfreezes the clock only if it is frozen with Diena 1, and restarts the once-per-expiry
	/// guard.
	/// </summary>
	public virtual void Continue()
	{
		if (Diena == 1)
		{
			Diena = 0;
			stop = 0;
		}
		if (ScoreSystem.Levels == 1)
		{
			ScoreSystem.Levels = 1;
		}
	}

	/// <summary>
	/// Each call skips everything while LastRitual.LastRituals is nonzero. Otherwise, for the
	/// current LevelUp, it instantiates one of each listed prefab whose Cik value is at or under
	/// that level's cap. Example: LevelUp 5 with Cik1 3, Cik2 0 and Cik3 0 spawns GhostLounch2 and
	/// GhostLounch3. Levels outside 1 to 20 spawn nothing.
	/// </summary>
	public virtual void SpokuSpawns()
	{
		if (LastRitual.LastRituals != 0)
		{
			return;
		}
		if (LevelUp == 1 && Cik1 <= 1)
		{
			Instantiate(GhostLounch);
		}
		if (LevelUp == 2 && Cik1 <= 2)
		{
			Instantiate(GhostLounch);
		}
		if (LevelUp == 3)
		{
			if (Cik1 <= 2)
			{
				Instantiate(GhostLounch);
			}
			if (Cik2 <= 0)
			{
				Instantiate(GhostLounch2);
			}
		}
		if (LevelUp == 4)
		{
			if (Cik1 <= 2)
			{
				Instantiate(GhostLounch);
			}
			if (Cik2 <= 1)
			{
				Instantiate(GhostLounch2);
			}
		}
		if (LevelUp == 5)
		{
			if (Cik1 <= 2)
			{
				Instantiate(GhostLounch);
			}
			if (Cik2 <= 1)
			{
				Instantiate(GhostLounch2);
			}
			if (Cik3 <= 0)
			{
				Instantiate(GhostLounch3);
			}
		}
		if (LevelUp == 6)
		{
			if (Cik1 <= 1)
			{
				Instantiate(GhostLounch);
			}
			if (Cik2 <= 2)
			{
				Instantiate(GhostLounch2);
			}
			if (Cik3 <= 1)
			{
				Instantiate(GhostLounch3);
			}
		}
		if (LevelUp == 7)
		{
			if (Cik1 <= 0)
			{
				Instantiate(GhostLounch);
			}
			if (Cik2 <= 2)
			{
				Instantiate(GhostLounch2);
			}
			if (Cik3 <= 1)
			{
				Instantiate(GhostLounch3);
			}
			if (Cik4 <= 0)
			{
				Instantiate(GhostLounch4);
			}
		}
		if (LevelUp == 8)
		{
			if (Cik2 <= 2)
			{
				Instantiate(GhostLounch2);
			}
			if (Cik3 <= 2)
			{
				Instantiate(GhostLounch3);
			}
			if (Cik4 <= 0)
			{
				Instantiate(GhostLounch4);
			}
		}
		if (LevelUp == 9)
		{
			if (Cik2 <= 1)
			{
				Instantiate(GhostLounch2);
			}
			if (Cik3 <= 3)
			{
				Instantiate(GhostLounch3);
			}
			if (Cik4 <= 1)
			{
				Instantiate(GhostLounch4);
			}
		}
		if (LevelUp == 10)
		{
			if (Cik3 <= 3)
			{
				Instantiate(GhostLounch3);
			}
			if (Cik4 <= 1)
			{
				Instantiate(GhostLounch4);
			}
			if (Cik5 <= 0)
			{
				Instantiate(GhostLounch5);
			}
		}
		if (LevelUp == 11)
		{
			if (Cik3 <= 2)
			{
				Instantiate(GhostLounch3);
			}
			if (Cik4 <= 2)
			{
				Instantiate(GhostLounch4);
			}
			if (Cik5 <= 1)
			{
				Instantiate(GhostLounch5);
			}
		}
		if (LevelUp == 12)
		{
			if (Cik3 <= 3)
			{
				Instantiate(GhostLounch3);
			}
			if (Cik4 <= 3)
			{
				Instantiate(GhostLounch4);
			}
			if (Cik5 <= 1)
			{
				Instantiate(GhostLounch5);
			}
		}
		if (LevelUp == 13)
		{
			if (Cik3 <= 3)
			{
				Instantiate(GhostLounch3);
			}
			if (Cik4 <= 3)
			{
				Instantiate(GhostLounch4);
			}
			if (Cik5 <= 2)
			{
				Instantiate(GhostLounch5);
			}
		}
		if (LevelUp == 14)
		{
			if (Cik3 <= 3)
			{
				Instantiate(GhostLounch3);
			}
			if (Cik4 <= 2)
			{
				Instantiate(GhostLounch4);
			}
			if (Cik5 <= 2)
			{
				Instantiate(GhostLounch5);
			}
			if (Cik6 <= 0)
			{
				Instantiate(GhostLounch6);
			}
		}
		if (LevelUp == 15)
		{
			if (Cik3 <= 3)
			{
				Instantiate(GhostLounch3);
			}
			if (Cik4 <= 3)
			{
				Instantiate(GhostLounch4);
			}
			if (Cik5 <= 2)
			{
				Instantiate(GhostLounch5);
			}
			if (Cik6 <= 1)
			{
				Instantiate(GhostLounch6);
			}
		}
		if (LevelUp == 16)
		{
			if (Cik3 <= 3)
			{
				Instantiate(GhostLounch3);
			}
			if (Cik4 <= 3)
			{
				Instantiate(GhostLounch4);
			}
			if (Cik5 <= 3)
			{
				Instantiate(GhostLounch5);
			}
			if (Cik6 <= 1)
			{
				Instantiate(GhostLounch6);
			}
		}
		if (LevelUp == 17)
		{
			if (Cik3 <= 3)
			{
				Instantiate(GhostLounch3);
			}
			if (Cik4 <= 3)
			{
				Instantiate(GhostLounch4);
			}
			if (Cik5 <= 3)
			{
				Instantiate(GhostLounch5);
			}
			if (Cik6 <= 2)
			{
				Instantiate(GhostLounch6);
			}
		}
		if (LevelUp == 18)
		{
			if (Cik3 <= 4)
			{
				Instantiate(GhostLounch3);
			}
			if (Cik4 <= 4)
			{
				Instantiate(GhostLounch4);
			}
			if (Cik5 <= 3)
			{
				Instantiate(GhostLounch5);
			}
			if (Cik6 <= 2)
			{
				Instantiate(GhostLounch6);
			}
		}
		if (LevelUp == 19)
		{
			if (Cik3 <= 4)
			{
				Instantiate(GhostLounch3);
			}
			if (Cik4 <= 4)
			{
				Instantiate(GhostLounch4);
			}
			if (Cik5 <= 3)
			{
				Instantiate(GhostLounch5);
			}
			if (Cik6 <= 3)
			{
				Instantiate(GhostLounch6);
			}
		}
		if (LevelUp == 20)
		{
			if (Cik3 <= 4)
			{
				Instantiate(GhostLounch3);
			}
			if (Cik4 <= 4)
			{
				Instantiate(GhostLounch4);
			}
			if (Cik5 <= 4)
			{
				Instantiate(GhostLounch5);
			}
			if (Cik6 <= 4)
			{
				Instantiate(GhostLounch6);
			}
		}
	}

	/// <summary>
	/// Raises CurrentLvl to LevelUp when it is not already above it. LevelUp 7 with CurrentLvl 4
	/// gives 7, while CurrentLvl 9 stays 9. Only LevelUp values 1 to 20 have a case.
	/// </summary>
	public virtual void CurLVL()
	{
		if (LevelUp == 1 && CurrentLvl <= 1)
		{
			CurrentLvl = 1;
		}
		if (LevelUp == 2 && CurrentLvl <= 2)
		{
			CurrentLvl = 2;
		}
		if (LevelUp == 3 && CurrentLvl <= 3)
		{
			CurrentLvl = 3;
		}
		if (LevelUp == 4 && CurrentLvl <= 4)
		{
			CurrentLvl = 4;
		}
		if (LevelUp == 5 && CurrentLvl <= 5)
		{
			CurrentLvl = 5;
		}
		if (LevelUp == 6 && CurrentLvl <= 6)
		{
			CurrentLvl = 6;
		}
		if (LevelUp == 7 && CurrentLvl <= 7)
		{
			CurrentLvl = 7;
		}
		if (LevelUp == 8 && CurrentLvl <= 8)
		{
			CurrentLvl = 8;
		}
		if (LevelUp == 9 && CurrentLvl <= 9)
		{
			CurrentLvl = 9;
		}
		if (LevelUp == 10 && CurrentLvl <= 10)
		{
			CurrentLvl = 10;
		}
		if (LevelUp == 11 && CurrentLvl <= 11)
		{
			CurrentLvl = 11;
		}
		if (LevelUp == 12 && CurrentLvl <= 12)
		{
			CurrentLvl = 12;
		}
		if (LevelUp == 13 && CurrentLvl <= 13)
		{
			CurrentLvl = 13;
		}
		if (LevelUp == 14 && CurrentLvl <= 14)
		{
			CurrentLvl = 14;
		}
		if (LevelUp == 15 && CurrentLvl <= 15)
		{
			CurrentLvl = 15;
		}
		if (LevelUp == 16 && CurrentLvl <= 16)
		{
			CurrentLvl = 16;
		}
		if (LevelUp == 17 && CurrentLvl <= 17)
		{
			CurrentLvl = 17;
		}
		if (LevelUp == 18 && CurrentLvl <= 18)
		{
			CurrentLvl = 18;
		}
		if (LevelUp == 19 && CurrentLvl <= 19)
		{
			CurrentLvl = 19;
		}
		if (LevelUp == 20 && CurrentLvl <= 20)
		{
			CurrentLvl = 20;
		}
	}

	/// <summary>
	/// At level 20 nothing changes, so the score bonus, the health refill and the return to spawn
	/// happen only on a real advance.
	/// </summary>
	public virtual void LevelUP()
	{
		if (LevelUp <= 19)
		{
			Player.transform.position = new Vector3(-50.93f, 14.11f, -54.14f);
			ScoreSystem.myScore += 100;
			LevelUp++;
			ScoreSystem.dziviba = 100;
		}
	}

	public virtual void JumpSkanjaPlay()
	{
		JumpSkanja.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// SpokuSpawns runs immediately and then every 20 seconds. The jump sound's first delay and its
	/// repeat interval are each picked once by the int Range overload, which excludes the maximum,
	/// so each falls between 5 and 29 seconds.
	/// </summary>
	public virtual void Main()
	{
		InvokeRepeating("SpokuSpawns", 0f, 20f);
		InvokeRepeating("JumpSkanjaPlay", UnityEngine.Random.Range(5, 30), UnityEngine.Random.Range(5, 30));
	}
}
