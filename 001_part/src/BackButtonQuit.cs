/*
 * Checks every frame whether the escape key, which Android maps to its back button, was pressed,
 * and quits the application.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Math = System.Math;

[Serializable]
public class BackButtonQuit : MonoBehaviour {
	public BackButtonQuit (){
	}
	public virtual void  Update (){
		if (Input.GetKeyDown("escape"))
				Application.Quit();
	}
	
	public virtual void  Main (){
	}
}
