/*
 * On scene load, mutes the sound-effect sources if the SOUNDS preference key exists and the music
 * sources if MUSIC exists; only whether each key is present matters, not its value.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class SoundCheck : MonoBehaviour
{

    public virtual void Awake()
    {
        // Running in Awake mutes the sources before the scene's Start calls and its first frame.
        if (PlayerPrefs.HasKey("SOUNDS"))
        {
            GameObject.Find("CoinSound").GetComponent<AudioSource>().mute = true;
            GameObject.Find("ButtonClick").GetComponent<AudioSource>().mute = true;
            GameObject.Find("PauseSound").GetComponent<AudioSource>().mute = true;
            GameObject.Find("GameOverSound").GetComponent<AudioSource>().mute = true;
            GameObject.Find("MessageSound").GetComponent<AudioSource>().mute = true;
            GameObject.Find("ExplosionSound").GetComponent<AudioSource>().mute = true;
            GameObject.Find("SwypeSound").GetComponent<AudioSource>().mute = true;
        }
    
        // ToggleMusic sets and deletes this same key, so the two stay in step.
        if (PlayerPrefs.HasKey("MUSIC"))
        {
            GameObject.Find("GameMusic").GetComponent<AudioSource>().mute = true;
            GameObject.Find("GameIntro").GetComponent<AudioSource>().mute = true;
        }
    
    }

}
