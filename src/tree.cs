/*
 * Finds the object named FPSController at start and turns this object to face its position every
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class tree : MonoBehaviour
{
	public Transform Player;

	public virtual void Start()
	{
		Player = GameObject.Find("FPSController").transform;
	}

	public virtual void Update()
	{
		base.transform.LookAt(Player.position);
	}

	public virtual void Main()
	{
	}
}
