/*
 * On click, plays a sound, sends StopRecording to the Everyplay object's RecordingRemote
 * component, then loads the Upgrades scene.
 */
using UnityEngine;

[System.Serializable]
public class Upgrades_link : MonoBehaviour
{

    public GameObject ButtonClick;
	// Use this for initialization
	public virtual void  Start (){
	ButtonClick = GameObject.Find("ButtonClick");
	}
	
	public virtual void  OnMouseUpAsButton (){
		ButtonClick.GetComponent<AudioSource>().Play();
		GameObject.Find("Everyplay").GetComponent("RecordingRemote").SendMessage("StopRecording");
		Application.LoadLevel("Upgrades");		
	}


}
