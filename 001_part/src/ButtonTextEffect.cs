/*
 * Changes a Text's color while the mouse is held on it and sets a second, darker color on release;
 * both colors are fully opaque.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Math = System.Math;

[Serializable]
public class ButtonTextEffect : MonoBehaviour {
	public ButtonTextEffect (){
	}
	public virtual void  OnMouseDown (){
		((Text)GetComponent(typeof(Text))).color = new Vector4(0.6f,0.06f,0.06f,1);
	}
	
	public virtual void  OnMouseUp (){
		((Text)GetComponent(typeof(Text))).color = new Vector4(0.16f,0.07f,0.07f,1);
	}
	
	public virtual void  Main (){
	}
}
