/*
 * A music on/off button, where the presence of the MUSIC preference key means music is muted.
 * Start labels the button with the opposite state. Each click plays the click sound, flips the
 * key, updates the label and mutes or unmutes the GameMusic and GameIntro sources.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ToggleMusic : MonoBehaviour
{

    public virtual void Start()
    {
        if (PlayerPrefs.HasKey("MUSIC"))
        {
            ((Text)GameObject.Find("MUSIC").GetComponent(typeof(Text))).text = "Turn music ON";
        }
        else
        {
            ((Text)GameObject.Find("MUSIC").GetComponent(typeof(Text))).text = "Turn music OFF";
        }
    
    }

    public virtual void OnMouseUpAsButton()
    {
        GameObject.Find("ButtonClick").GetComponent<AudioSource>().Play();
        if (PlayerPrefs.HasKey("MUSIC"))
        {
            Debug.Log("PLAY");
            // The key is deleted rather than set to 0 because only its presence is tested, here
            // and in SoundCheck.
            PlayerPrefs.DeleteKey("MUSIC");
            ((Text)GameObject.Find("MUSIC").GetComponent(typeof(Text))).text = "Turn music OFF";
            GameObject.Find("GameMusic").GetComponent<AudioSource>().mute = false;
            GameObject.Find("GameIntro").GetComponent<AudioSource>().mute = false;
        }
        else
        {
            Debug.Log("MUTE");
            PlayerPrefs.SetInt("MUSIC", 1);
            ((Text)GameObject.Find("MUSIC").GetComponent(typeof(Text))).text = "Turn music ON";
            GameObject.Find("GameMusic").GetComponent<AudioSource>().mute = true;
            GameObject.Find("GameIntro").GetComponent<AudioSource>().mute = true;
        }
    
    }

}
