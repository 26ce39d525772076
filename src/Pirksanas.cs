using System;
using UnityEngine;

/// <summary>
/// LvlOpen is 1 once the level panel has been opened.
/// </summary>
[Serializable]
public class Pirksanas : MonoBehaviour
{
	[NonSerialized]
	public static int LvlOpen;
}
