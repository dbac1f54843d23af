/*
 * Loads the Achievements scene when the player clicks and releases on this object's collider.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Math = System.Math;

[Serializable]
public class Achievements_link : MonoBehaviour {
	public Achievements_link (){
	}
	public virtual void  OnMouseUpAsButton (){
		Application.LoadLevel("Achievements");
	}
	
	public virtual void  Main (){
	}
}
