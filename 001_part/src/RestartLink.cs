/*
 * On click, plays the sound on the "ButtonClick" object that Start looked up, then reloads the
 * current scene.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class RestartLink : MonoBehaviour
{
	public GameObject ButtonClick;

	public virtual void Start()
	{
		ButtonClick = GameObject.Find("ButtonClick");
	}

	public virtual void OnMouseUpAsButton()
	{
		ButtonClick.GetComponent<AudioSource>().Play();
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual void Main()
	{
	}
}
