/*
 * Steps through a five-page sequence. Each LapaN method hides the current page, plays the sound on
 * SavaksanasSkanja, and shows the next page. Lapa5 ends the sequence by showing CollectPages.
 * Every referenced object must be assigned in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Zhurnals : MonoBehaviour
{
	public GameObject lapa1;

	public GameObject lapa2;

	public GameObject lapa3;

	public GameObject lapa4;

	public GameObject lapa5;

	public GameObject zhurnals;
	
	public GameObject CollectPages;

	public AudioSource SavaksanasSkanja;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Lapa1()
	{
		this.lapa1.gameObject.SetActive(false);
		// Plays the AudioSource found on SavaksanasSkanja's GameObject.
		this.SavaksanasSkanja.GetComponent<AudioSource>().Play();
		this.lapa2.gameObject.SetActive(true);
	}
	
	public virtual void Lapa2()
	{
		this.lapa2.gameObject.SetActive(false);
		this.SavaksanasSkanja.GetComponent<AudioSource>().Play();
		this.lapa3.gameObject.SetActive(true);
	}
	
	public virtual void Lapa3()
	{
		this.lapa3.gameObject.SetActive(false);
		this.SavaksanasSkanja.GetComponent<AudioSource>().Play();
		this.lapa4.gameObject.SetActive(true);
	}
	
	public virtual void Lapa4()
	{
		this.lapa4.gameObject.SetActive(false);
		this.SavaksanasSkanja.GetComponent<AudioSource>().Play();
		this.lapa5.gameObject.SetActive(true);
	}
	
	public virtual void Lapa5()
	{
		// Unlike the earlier steps, this hides zhurnals instead of the current page object.
		this.zhurnals.gameObject.SetActive(false);
		this.SavaksanasSkanja.GetComponent<AudioSource>().Play();
		this.CollectPages.gameObject.SetActive(true);
	}
	
	public virtual void Main()
	{
	}
}
