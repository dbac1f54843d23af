/*
 * Moves a wall downward once the player is below y -18, a little faster each second, and uses the
 * gap between wall and player to place and show an indicator bar. FixedUpdate moves the wall only
 * while the player's SuperpowerManager reports FreezeActive as 0, and CountDifficulty reads the
 * value FixedUpdate last cached. Touching the player or its shield sets the player's PlayerGone.ad
 * to 1.
 */
using UnityEngine;

[System.Serializable]
public class WallOfDeath : MonoBehaviour
{
    public int FreezeActive;
    public GameObject Player;
    public float Difficulty;
    public GameObject EscapeBar;
    public float Difference;

	// Use this for initialization
	public virtual void  Start (){
	Player = GameObject.Find("Player");
	EscapeBar = GameObject.Find("EscapeBar");
	Difficulty = 0.14f;
	InvokeRepeating("CountDifficulty", 1, 1);
	}
	
	public virtual void  Update (){
		
	Difference = transform.position.y - Player.transform.position.y;
	if (Difference < 7) {
		var barColor = ((SpriteRenderer)EscapeBar.GetComponent (typeof(SpriteRenderer))).color;
        barColor.a = 0;
        ((SpriteRenderer)EscapeBar.GetComponent(typeof(SpriteRenderer))).color = barColor;
    }
        else if (Difference > 87) {
		var barColor = ((SpriteRenderer)EscapeBar.GetComponent (typeof(SpriteRenderer))).color;
        barColor.a = 1;
        ((SpriteRenderer)EscapeBar.GetComponent(typeof(SpriteRenderer))).color = barColor;
		// Gaps above 87 pull the wall back to exactly 87 above the player, so it never trails
		// further.
		var wallPosition = transform.position;
			wallPosition.y = Player.transform.position.y + 87;
			transform.position = wallPosition;
        }
		else {
		var barColor = ((SpriteRenderer)EscapeBar.GetComponent (typeof(SpriteRenderer))).color;
        barColor.a = 1;
        ((SpriteRenderer)EscapeBar.GetComponent(typeof(SpriteRenderer))).color = barColor;
		// Gaps from 7 to 87 map to bar x = (gap - 7) / 10 - 9, from -9 to -1; a gap of 47 gives
		// -5.
		Difference -= 7;
		Difference /= 10;
		Difference -= 9;
			var barPosition = EscapeBar.transform.localPosition;
			barPosition.x = Difference;
			EscapeBar.transform.localPosition = barPosition;
		}
	}
	
	// Fixed Update
		public virtual void  FixedUpdate (){
		FreezeActive = ((SuperpowerManager)GameObject.Find("Player").GetComponent(typeof(SuperpowerManager))).FreezeActive;
		if (FreezeActive == 0) {		
		if (Player.transform.position.y < -18) {
		// The wall is snapped to -5.5 while still above -5, then descends at 2 + Difficulty units
		// per second.
		if (transform.position.y > -5) {
		var wallPosition = transform.position;
			wallPosition.y = -5.5f;
			transform.position = wallPosition;
		}
		
		transform.Translate(Vector3.down*Time.deltaTime*(2+Difficulty));
	}
	}
	}
		public virtual void  OnCollisionEnter2D ( Collision2D coll  ){
		if (coll.gameObject.tag == "Player" || coll.gameObject.tag == "PlayerShield") {
	((PlayerGone)Player.GetComponent(typeof(PlayerGone))).ad = 1;
		}
	}
	
		public virtual void  CountDifficulty (){
		if (FreezeActive == 0) {
		Difficulty += 0.01f;
	}	
	}
	

}
