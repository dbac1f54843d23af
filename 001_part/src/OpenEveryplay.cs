/*
 * A click plays the click sound, cached in Start, and sends an open message to the RecordingRemote
 * component.
 */
using UnityEngine;

[System.Serializable]
public class OpenEveryplay : MonoBehaviour {

	public GameObject ButtonClick;

	public virtual void Start ()
	{
		ButtonClick = GameObject.Find("ButtonClick");
	}
	
	public virtual void OnMouseUpAsButton ()
	{
		ButtonClick.GetComponent<AudioSource>().Play();
		GameObject.Find("Everyplay").GetComponent("RecordingRemote").SendMessage("OpenEveryplay");
	}
}
