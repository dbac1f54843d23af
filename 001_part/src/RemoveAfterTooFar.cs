/*
 * Removes a puzzle section once the player is more than 40 units below it. It reports the removal
 * to the GameManager on the "Start" object, then moves "Start" down 20 units and puts "FirstWall"
 * one unit above it. On Start it reads the manager's puzzle count and tints any backgrounds found
 * red once that count passes 40.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class RemoveAfterTooFar : MonoBehaviour
{
	public GameObject Player;

	public float PlayerPosition;

	public float PuzzlePosition;

	public GameObject StartTag;

	public GameObject Bg1;

	public GameObject Bg2;

	public int PuzzleCounter;

	public virtual void Start()
	{
		Player = GameObject.Find("Player");
		StartTag = GameObject.Find("Start");
		PuzzleCounter = ((GameManager)StartTag.GetComponent(typeof(GameManager))).PuzzleCounter;
		if (transform.Find("Static/1. Background"))
		{
			Bg1 = transform.Find("Static/1. Background").gameObject;
			if (PuzzleCounter > 40)
			{
				((SpriteRenderer)Bg1.GetComponent(typeof(SpriteRenderer))).color = new Vector4(1f, 0.34f, 0.34f, 1f);
			}
		}
		if (transform.Find("Static/2. Background"))
		{
			Bg2 = transform.Find("Static/2. Background").gameObject;
			if (PuzzleCounter > 40)
			{
				((SpriteRenderer)Bg2.GetComponent(typeof(SpriteRenderer))).color = new Vector4(1f, 0.34f, 0.34f, 1f);
			}
		}
	}

	public virtual void Update()
	{
		PlayerPosition = Player.transform.position.y;
		PuzzlePosition = transform.position.y;
		// The section must be above the player by more than 40. For example, a puzzle at y=10 with
		// the player at y=-35 gives a gap of 45, so it is removed.
		if (PuzzlePosition > PlayerPosition && -PlayerPosition + PuzzlePosition > 40f)
		{
			((GameManager)StartTag.GetComponent(typeof(GameManager))).AddPuzzle();
			UnityEngine.Object.Destroy(gameObject);
			Vector3 startPosition = StartTag.transform.position;
			startPosition.y = StartTag.transform.position.y - 20f;
			StartTag.transform.position = startPosition;
			Vector3 wallPosition = GameObject.Find("FirstWall").transform.position;
			// Start's position is read after the 20-unit shift, so the wall lands one unit above
			// the new Start.
			wallPosition.y = GameObject.Find("Start").transform.position.y + 1f;
			GameObject.Find("FirstWall").transform.position = wallPosition;
		}
	}

	public virtual void Main()
	{
	}
}
