/*
 * A click plays the click sound, found once in Start, and loads the Options scene.
 */
using UnityEngine;

[System.Serializable]
public class OptionsLink : MonoBehaviour {

	public GameObject ButtonClick;

	public virtual void Start ()
	{
		ButtonClick = GameObject.Find("ButtonClick");
	}
	
	public virtual void OnMouseUpAsButton ()
	{
		ButtonClick.GetComponent<AudioSource>().Play();
		Application.LoadLevel("Options");
	}
}
