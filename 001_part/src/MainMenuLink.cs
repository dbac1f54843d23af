/*
 * On release of the pointer over this object, plays the click sound, sends StopRecording to the
 * RecordingRemote component and loads the Menu scene.
 */
using UnityEngine;

[System.Serializable]
public class MainMenuLink : MonoBehaviour {

	public GameObject ButtonClick;

	public virtual void Start ()
	{
		ButtonClick = GameObject.Find("ButtonClick");
	}
	
	public virtual void OnMouseUpAsButton ()
	{
		ButtonClick.GetComponent<AudioSource>().Play();
		GameObject.Find("Everyplay").GetComponent("RecordingRemote").SendMessage("StopRecording");
		Application.LoadLevel("Menu");
	}
}
