/*
 * Shows a looping three-frame animation on a RawImage while the static KillIn is 1, and texture4
 * otherwise. Main clears KillIn every three seconds, so the animation lasts at most until the next
 * reset.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class texturamainja : MonoBehaviour
{
	public Texture2D texture1;

	public Texture2D texture2;

	public Texture2D texture3;

	public Texture2D texture4;

	public Texture2D texture5;

	public Texture2D texture6;

	public Texture2D texture7;

	public Texture2D texture8;

	public Texture2D texture9;

	public Texture2D texture10;

	public bool change = true;

	[NonSerialized]
	public static int KillIn;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Every frame with KillIn at 1 starts another changeTexture coroutine; each one finishes
		// its current pass after change becomes false.
		if (KillIn == 1)
		{
			change = true;
			StartCoroutine(changeTexture());
		}
		else
		{
			change = false;
			GetComponent<RawImage>().texture = texture4;
		}
	}

	public virtual IEnumerator changeTexture()
	{
		// Each pass takes about 0.3 seconds and ends on texture3.
		while (change)
		{
			yield return new WaitForSeconds(0.1f);
			GetComponent<RawImage>().texture = texture1;
			yield return new WaitForSeconds(0.1f);
			GetComponent<RawImage>().texture = texture2;
			yield return new WaitForSeconds(0.1f);
			GetComponent<RawImage>().texture = texture3;
		}
	}

	public virtual void reset()
	{
		KillIn = 0;
	}

	public virtual void Main()
	{
		InvokeRepeating("reset", 0f, 3f);
	}
}
