/*
 * Marks an achievement entry as earned. The object's name is appended to Ach_ to form the key that
 * Ach_manager writes, so an object named 12 checks Ach_12. If that key exists, the child
 * Ach/Status text becomes a green Achieved.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Math = System.Math;

[Serializable]
public class CheckForAch : MonoBehaviour {
	public CheckForAch (){
	}
	public virtual void  Start (){
		if (!PlayerPrefs.HasKey(RuntimeServices.op_Addition("Ach_", transform.name)))
			return;
		((Text)transform.Find("Ach/Status").GetComponent(typeof(Text))).text = "Achieved";
		((Text)transform.Find("Ach/Status").GetComponent(typeof(Text))).color = new Vector4(0.04f,0.33f,0.16f,1);
	}
	
	public virtual void  Main (){
	}
}
