/*
 * A click plays the shared click sound and opens a web page in the system browser.
 */
using UnityEngine;

[System.Serializable]
public class OpenBrivito : MonoBehaviour {

	public virtual void OnMouseUpAsButton ()
	{
		GameObject.Find("ButtonClick").GetComponent<AudioSource>().Play();
		Application.OpenURL("http://studio.example");
	}
}
