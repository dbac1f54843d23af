/*
 * A click pushes the player with a force of (300, 200) and starts the black fade. Because
 * OnMouseUpAsButton runs as a coroutine, Play loads one second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayGame : MonoBehaviour {

	public virtual System.Collections.IEnumerator OnMouseUpAsButton ()
	{
		GameObject.Find("Player").GetComponent<Rigidbody2D>().AddForce(new Vector2(300, 200));
		((Animator)GameObject.Find("black").GetComponent(typeof(Animator))).SetBool("Fade", true);
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Play");
	}
}
