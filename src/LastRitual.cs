using System;
using UnityEngine;

/// <summary>
/// LastRituals is nonzero while the last ritual runs; laiks spawns no ghosts then.
/// </summary>
[Serializable]
public class LastRitual : MonoBehaviour
{
	[NonSerialized]
	public static int LastRituals;
}
