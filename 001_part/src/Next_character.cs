/*
 * A click on this object asks the StateManager on Player to move to the next character.
 */
using UnityEngine;

[System.Serializable]
public class Next_character : MonoBehaviour {

	public virtual void OnMouseUpAsButton ()
	{
		((StateManager)GameObject.Find("Player").GetComponent(typeof(StateManager))).Next();
	}
}
