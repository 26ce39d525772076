/*
 * Moves its object forward one unit per second; once it is 6 or more units from Player, it spawns
 * saviens and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class shaviens : MonoBehaviour
{
	public Transform Player;

	public GameObject saviens;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		base.transform.position += base.transform.forward * Time.deltaTime;
		if (!(Vector3.Distance(base.transform.position, Player.position) < 6f))
		{
			Instantiate(saviens);
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
