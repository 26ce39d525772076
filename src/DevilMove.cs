using System;
using UnityEngine;

/// <summary>
/// ieksa is nonzero while the devil is inside; laiks clears it when the player dies.
/// </summary>
[Serializable]
public class DevilMove : MonoBehaviour
{
	[NonSerialized]
	public static int ieksa;
}
