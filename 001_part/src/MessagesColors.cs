/*
 * Shows a short power-up or achievement banner made of this object's Text and a Subtitle Text.
 * Each Set method calls SetVisible first, which plays a sound, stamps the start time and enables
 * both labels. It then picks a title colour, a shadow colour and the two strings. Update hides
 * both labels again once five seconds have passed. SetGold accepts any objects and turns them into
 * strings first.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[System.Serializable]
public class MessagesColors : MonoBehaviour {

	public GameObject Subtitle;

	public float TimeBegin;

	public GameObject MessageSound;

	public MessagesColors()
	{
		// Starting at -100 puts the message well past its five-second window, so Update hides it
		// from the first frame.
		TimeBegin = -100;
	}

	public virtual void Start ()
	{
		MessageSound = GameObject.Find("MessageSound");
		Subtitle = GameObject.Find("Subtitle");
		SetEmpty();
	}

	public virtual void Update ()
	{
		// Hides once Time.time exceeds TimeBegin + 5; text shown at 12.0 stays up until just past
		// 17.0. After that, SetEmpty runs every frame and only re-disables the labels.
		if(!(TimeBegin + 5 >= Time.time)) SetEmpty();
	}

	public virtual void SetRed ()
	{
		// Colours are RGBA Vector4 values converted implicitly to Color.
		SetVisible();
		((Text)this.GetComponent(typeof(Text))).color = new Vector4(1, 0.28f, 0.28f, 1);
		((Shadow)this.GetComponent(typeof(Shadow))).effectColor = new Vector4(0.41f, 0.02f, 0.02f, 1);
		((Text)this.GetComponent(typeof(Text))).text = "SMASH";
		((Text)Subtitle.GetComponent(typeof(Text))).text = "SWYPE TO BREAK STONES!";
	}

	public virtual void SetGold (object name, object desc)
	{
		SetVisible();
		((Text)this.GetComponent(typeof(Text))).color = new Vector4(1, 0.85f, 0.03f, 1);
		((Shadow)this.GetComponent(typeof(Shadow))).effectColor = new Vector4(0.31f, 0.18f, 0.02f, 1);
		Text titleText = (Text)this.GetComponent(typeof(Text));
		object titleValue = name;
		// A non-string title is coerced to string through the Boo runtime; a string is cast
		// directly.
		if(!(name is string)) titleValue = RuntimeServices.Coerce(titleValue, typeof(string));
		titleText.text = (string)titleValue;
		Text subtitleText = (Text)Subtitle.GetComponent(typeof(Text));
		object subtitleValue = desc;
		if(!(desc is string)) subtitleValue = RuntimeServices.Coerce(subtitleValue, typeof(string));
		subtitleText.text = (string)subtitleValue;
	}

	public virtual void SetHog ()
	{
		SetVisible();
		((Text)this.GetComponent(typeof(Text))).color = new Vector4(1, 0.85f, 0.03f, 1);
		((Shadow)this.GetComponent(typeof(Shadow))).effectColor = new Vector4(0.31f, 0.18f, 0.02f, 1);
		((Text)this.GetComponent(typeof(Text))).text = "HAND OF GOD";
		((Text)Subtitle.GetComponent(typeof(Text))).text = "TIME IS STOPPED AND TRACK IS CLEAN!";
	}

	public virtual void SetBlue ()
	{
		SetVisible();
		((Text)this.GetComponent(typeof(Text))).color = new Vector4(0.87f, 0.97f, 1, 1);
		((Shadow)this.GetComponent(typeof(Shadow))).effectColor = new Vector4(0, 0.35f, 0.64f, 1);
		((Text)this.GetComponent(typeof(Text))).text = "FREEZE";
		((Text)Subtitle.GetComponent(typeof(Text))).text = "TIME IS STOPPED!";
	}

	public virtual void SetOrange ()
	{
		SetVisible();
		((Text)this.GetComponent(typeof(Text))).color = new Vector4(0.98f, 0.47f, 0.15f, 1);
		((Shadow)this.GetComponent(typeof(Shadow))).effectColor = new Vector4(0.47f, 0.19f, 0.01f, 1);
		((Text)this.GetComponent(typeof(Text))).text = "SHIELD";
		((Text)Subtitle.GetComponent(typeof(Text))).text = "YOU ARE PROTECTED!";
	}

	public virtual void SetVisible ()
	{
		MessageSound.GetComponent<AudioSource>().Play();
		// Stamping Time.time restarts the five-second window, so a new message arriving during
		// another keeps the banner up longer.
		TimeBegin = Time.time;
		((Text)this.GetComponent(typeof(Text))).enabled = true;
		((Text)Subtitle.GetComponent(typeof(Text))).enabled = true;
	}

	public virtual void SetEmpty ()
	{
		((Text)this.GetComponent(typeof(Text))).enabled = false;
		((Text)Subtitle.GetComponent(typeof(Text))).enabled = false;
	}
}
