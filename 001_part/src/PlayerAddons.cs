/*
 * Keeps this object on Player's position every frame; Player is assigned from outside, since
 * nothing here sets it.
 */
using UnityEngine;

[System.Serializable]
public class PlayerAddons : MonoBehaviour {

	public GameObject Player;

	public virtual void Update ()
	{
		this.transform.position = Player.transform.position;
	}
}
