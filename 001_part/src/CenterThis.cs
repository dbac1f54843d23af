/*
 * Pins this object's world x position to offset every frame and leaves y and z alone, so other
 * movement cannot shift it horizontally.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Math = System.Math;

[Serializable]
public class CenterThis : MonoBehaviour {
	public float offset ;
	public CenterThis (){
	}
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		Vector3 position = transform.position;
		position.x = offset;
		transform.position = position;
	}
	
	public virtual void  Main (){
	}
}
