/*
 * Mutes or unmutes a fixed set of named scene audio sources when this object is clicked, and keeps
 * a text label in step. The mute choice is stored only as the presence of the PlayerPrefs key
 * "SOUNDS": present means muted, absent means sound on. Start only sets the label from that key,
 * and each click flips the key, the label and every listed source together.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ToggleSound : MonoBehaviour
{
	void  Start ()
	{
		// The label names the action the next click will take, so a stored key shows "Turn sounds
		// ON".
		if(PlayerPrefs.HasKey("SOUNDS"))
			((GameObject.Find("SOUNDS").GetComponent(typeof(Text)) as Text)).text="Turn sounds ON";
		else
			((GameObject.Find("SOUNDS").GetComponent(typeof(Text)) as Text)).text="Turn sounds OFF";
	}
	
	void OnMouseUpAsButton()
	{	
		GameObject.Find ("ButtonClick").GetComponent<AudioSource> ().Play ();
		
		// Only HasKey is tested; the stored value 1 is never read.
		if(PlayerPrefs.HasKey("SOUNDS") == true)
		{
			print("PLAY");
			PlayerPrefs.DeleteKey("SOUNDS");
			((GameObject.Find("SOUNDS").GetComponent(typeof(Text)) as Text)).text="Turn sounds OFF";
			GameObject.Find("CoinSound").GetComponent<AudioSource>().mute=false;			
			GameObject.Find("ButtonClick").GetComponent<AudioSource>().mute=false;
			GameObject.Find("PauseSound").GetComponent<AudioSource>().mute=false;
			
			GameObject.Find("GameOverSound").GetComponent<AudioSource>().mute=false;
			GameObject.Find("MessageSound").GetComponent<AudioSource>().mute=false;
			GameObject.Find("ExplosionSound").GetComponent<AudioSource>().mute=false;
			GameObject.Find("SwypeSound").GetComponent<AudioSource>().mute=false;	
		}
		else
		{			
			print("MUTE");
			PlayerPrefs.SetInt("SOUNDS",1);
			((GameObject.Find("SOUNDS").GetComponent(typeof(Text)) as Text)).text="Turn sounds ON";

			GameObject.Find("CoinSound").GetComponent<AudioSource>().mute=true;
			GameObject.Find("ButtonClick").GetComponent<AudioSource>().mute=true;			
			GameObject.Find("PauseSound").GetComponent<AudioSource>().mute=true;
			
			GameObject.Find("GameOverSound").GetComponent<AudioSource>().mute=true;
			GameObject.Find("MessageSound").GetComponent<AudioSource>().mute=true;
			GameObject.Find("ExplosionSound").GetComponent<AudioSource>().mute=true;
			GameObject.Find("SwypeSound").GetComponent<AudioSource>().mute=true;								
		}
		
	}
}
