/*
 * Restarts the menu audio in a set order: Awake silences both sources, then Start plays the intro
 * at once and the music two seconds later.
 */
using UnityEngine;

[System.Serializable]
public class MainMenuMusic : MonoBehaviour {

	public GameObject GameMusic;

	public GameObject GameIntro;

	public virtual void Awake ()
	{
		GameIntro = GameObject.Find("GameIntro");
		GameMusic = GameObject.Find("GameMusic");
		GameIntro.GetComponent<AudioSource>().Stop();
		GameMusic.GetComponent<AudioSource>().Stop();
	}
	
	public virtual void Start ()
	{
		GameIntro.GetComponent<AudioSource>().Play();
		GameMusic.GetComponent<AudioSource>().PlayDelayed(2);
	}
}
