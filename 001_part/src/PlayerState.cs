/*
 * On Start, copies the saved PlayerState value into the Animator's PlayerState integer parameter.
 */
using UnityEngine;

[System.Serializable]
public class PlayerState : MonoBehaviour {

	public int ae;

	public virtual void Start ()
	{
		GetPlayerState();
	}

	public virtual void GetPlayerState ()
	{
		ae = PlayerPrefs.GetInt("PlayerState");
		((Animator)this.GetComponent(typeof(Animator))).SetInteger("PlayerState", ae);
	}
}
