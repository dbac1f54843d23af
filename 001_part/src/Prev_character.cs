/*
 * A click on this object asks the StateManager on Player to move to the previous character.
 */
using UnityEngine;

[System.Serializable]
public class Prev_character : MonoBehaviour {

	public virtual void OnMouseUpAsButton ()
	{
		((StateManager)GameObject.Find("Player").GetComponent(typeof(StateManager))).Prev();
	}
}
