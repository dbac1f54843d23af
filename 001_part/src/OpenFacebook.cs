/*
 * A click plays the shared click sound and opens the game's social page in the browser.
 */
using UnityEngine;

[System.Serializable]
public class OpenFacebook : MonoBehaviour {

	public virtual void OnMouseUpAsButton ()
	{
		GameObject.Find("ButtonClick").GetComponent<AudioSource>().Play();
		Application.OpenURL("http://facebook.com/ExampleGamePage");
	}
}
