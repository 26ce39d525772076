using System;
using UnityEngine;

/// <summary>
/// The player's health (dziviba, full at 100), score and level flag, shared by the scripts.
/// </summary>
[Serializable]
public class ScoreSystem : MonoBehaviour
{
	[NonSerialized]
	public static int dziviba = 100;

	[NonSerialized]
	public static int myScore;

	[NonSerialized]
	public static int Levels;
}
