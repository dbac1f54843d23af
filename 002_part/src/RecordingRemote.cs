/*
 * Wraps Everyplay recording calls in private helpers. At Start it saves NoRecord = 1 to
 * PlayerPrefs when recording is unsupported; a supported device leaves any earlier NoRecord value
 * unchanged.
 */
using UnityEngine;

public class RecordingRemote : MonoBehaviour {

	// Use this for initialization
	void Start () {
			if (Everyplay.IsSupported())
			{
			} else{
			    PlayerPrefs.SetInt("NoRecord", 1);
			}
	}

	private void StartRecording (){
	        // Caps each recording at one minute before it starts.
	        Everyplay.SetMaxRecordingMinutesLength(1);
        	Everyplay.StartRecording();
	}

	private void StopRecording () {
        	Everyplay.StopRecording();
	}
   
	private void PauseRecording () {
	        Everyplay.PauseRecording();
	}

	private void ResumeRecording () {
	        Everyplay.ResumeRecording();
	}
      
	private void PlayRecording () {
        	Everyplay.PlayLastRecording();
	}

	private void ShareRecording (int meters)
	{
		// Attaches the distance as meters metadata before the share dialog opens.
		Everyplay.SetMetadata("meters", meters);
		Everyplay.ShowSharingModal();
	}
	     
	private void OpenEveryplay () {
		Everyplay.ShowWithPath("/feed/game");
	}

}
