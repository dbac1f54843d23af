/*
 * Gives sprite buttons press feedback. Pressing sets the sprite's alpha to 0, hiding it. Releasing
 * restores alpha 1 and plays the AudioSource on the ButtonClick object, which Start must find
 * first.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Math = System.Math;

[Serializable]
public class ButtonEffect : MonoBehaviour {
	public GameObject ButtonClick;
	public ButtonEffect (){
	}
	public virtual void  Start (){
		ButtonClick = GameObject.Find("ButtonClick");
	}
	
	public virtual void  OnMouseDown (){
		Color spriteColor = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		spriteColor.a = 0;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = spriteColor;
	}
	
	public virtual void  OnMouseUp (){
		Color spriteColor = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		spriteColor.a = 1;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = spriteColor;
		ButtonClick.GetComponent<AudioSource>().Play();
	}
	
	public virtual void  Main (){
	}
}
