/*
 * Runs a level built from stacked puzzle prefabs. Awake shows the stored coin total. Start begins
 * recording, hides the banner, restarts the music, nudges the Player, places two different random
 * puzzles 20 and 40 units below Start, and starts a one-second timer. Update keeps the camera from
 * rising above a line under this object. AddPuzzle places the next puzzle at the End object and
 * moves End 20 units lower. GetRandNumPuzzle shifts the puzzle pool as PuzzleCounter grows.
 */
using Boo.Lang.Runtime;
using System;

public class GameManager : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject StartTag;
	public UnityEngine.GameObject EndTag;
	public UnityEngine.GameObject puzzleInstance;
	public int NumberOfPuzzles;
	public UnityEngine.GameObject Player;
	public int RandNumPuzzle;
	public int LastNumPuzzle;
	public UnityEngine.GameObject GameMusic;
	public int PuzzleCounter;
	public int TotalTimePlayed;
	public int CurrentCoins;
	public UnityEngine.GameObject[] Puzzles;
	public virtual void Awake()
	{
		CurrentCoins = UnityEngine.PlayerPrefs.GetInt("Coins");
		((UnityEngine.UI.Text)UnityEngine.GameObject.Find("CoinsDisplay").GetComponent(typeof(UnityEngine.UI.Text))).text = Convert.ToString(CurrentCoins);
		((UnityEngine.UI.Text)UnityEngine.GameObject.Find("CoinsDisplay2").GetComponent(typeof(UnityEngine.UI.Text))).text = Convert.ToString(CurrentCoins);
	}
	public virtual void Start()
	{
		// Components are found by type-name string and invoked by message name, so these calls
		// depend on those exact names rather than on compiled types.
		UnityEngine.GameObject.Find("Everyplay").GetComponent("RecordingRemote").SendMessage("StartRecording");
		UnityEngine.GameObject.Find("Ads").GetComponent("GoogleMobileAdsScript").SendMessage("HideBanner");
		UnityEngine.GameObject.Find("Player").GetComponent<UnityEngine.Rigidbody2D>().AddForce(new UnityEngine.Vector2(-75, 0));
		GameMusic = UnityEngine.GameObject.Find("GameMusic");
		GameMusic.GetComponent<UnityEngine.AudioSource>().Stop();
		GameMusic.GetComponent<UnityEngine.AudioSource>().Play();
		TotalTimePlayed = 0;
		StartTag = UnityEngine.GameObject.Find("Start");
		Player = UnityEngine.GameObject.Find("Player");
		// Range with int bounds excludes the upper bound, so both starting puzzles come from
		// indices 0 to 14.
		RandNumPuzzle = UnityEngine.Random.Range(0, 15);
		PuzzleCounter++;
		LastNumPuzzle = RandNumPuzzle;
		puzzleInstance = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(Puzzles[RandNumPuzzle], StartTag.transform.position + new UnityEngine.Vector3(0, -20, 0), StartTag.transform.rotation));
		RandNumPuzzle = UnityEngine.Random.Range(0, 15);
		// Rerolls until the second puzzle differs from the first.
		while (RandNumPuzzle == LastNumPuzzle)
		{
			RandNumPuzzle = UnityEngine.Random.Range(0, 15);
		}
		PuzzleCounter++;
		LastNumPuzzle = RandNumPuzzle;
		puzzleInstance = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(Puzzles[RandNumPuzzle], StartTag.transform.position + new UnityEngine.Vector3(0, -40, 0), StartTag.transform.rotation));
		InvokeRepeating("CountTotalTime", 1, 1);
	}
	public virtual void Update()
	{
		// Sizes the view by aspect as FixedWidth does but with 4.3, keeping the visible width at
		// 8.6 units.
		UnityEngine.Camera.main.orthographicSize = 4.3f / UnityEngine.Camera.main.aspect;
		// Caps the camera's y at this object's y minus 5.1 divided by the aspect; with aspect 0.5,
		// that ceiling is 10.2 units below this object.
		if (UnityEngine.Camera.main.transform.position.y > transform.position.y - 5.1f / UnityEngine.Camera.main.aspect)
		{
			var cameraPosition = UnityEngine.Camera.main.transform.position;
			cameraPosition.y = transform.position.y - 5.1f / UnityEngine.Camera.main.aspect;
			UnityEngine.Camera.main.transform.position = cameraPosition;
		}
	}
	public virtual void AddPuzzle()
	{
		EndTag = UnityEngine.GameObject.Find("End");
		GetRandNumPuzzle();
		// Comparing with LastNumPuzzle prevents the same puzzle from appearing twice in a row.
		while (RandNumPuzzle == LastNumPuzzle)
		{
			GetRandNumPuzzle();
		}
		LastNumPuzzle = RandNumPuzzle;
		UnityEngine.Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("FOR ", PuzzleCounter), " GOT "), RandNumPuzzle));
		puzzleInstance = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(Puzzles[RandNumPuzzle], EndTag.transform.position, EndTag.transform.rotation));
		var endPosition = EndTag.transform.position;
		// Moving End down 20 units makes it the anchor for the following puzzle, matching the
		// 20-unit spacing used in Start.
		endPosition.y = EndTag.transform.position.y - 20;
		EndTag.transform.position = endPosition;
		PuzzleCounter++;
	}
	public virtual void CountTotalTime()
	{
		// The clock pauses while freeze is active and only counts while the Player is below y =
		// -18.
		if (((SuperpowerManager)Player.GetComponent(typeof(SuperpowerManager))).FreezeActive == 0)
		{
			if (!(Player.transform.position.y >= -18))
			{
				// Each counted second also raises CurrentTime on this object's Ach_manager.
				TotalTimePlayed++;
				((UnityEngine.UI.Text)UnityEngine.GameObject.Find("TimeDisplay").GetComponent(typeof(UnityEngine.UI.Text))).text = RuntimeServices.op_Addition(TotalTimePlayed, " s");
				((Ach_manager)GetComponent(typeof(Ach_manager))).CurrentTime = ((Ach_manager)GetComponent(typeof(Ach_manager))).CurrentTime + 1;
			}
		}
	}
	public virtual void GetRandNumPuzzle()
	{
		// The pool depends on how many puzzles have been placed. A counter of 10 draws from 0 to
		// 24, a counter of 20 from 15 to 39, and past 40 from 15 to NumberOfPuzzles - 1. Puzzles
		// therefore needs at least 40 entries, and NumberOfPuzzles must not exceed its length.
		if (PuzzleCounter <= 8)
		{
			RandNumPuzzle = UnityEngine.Random.Range(0, 15);
		}
		if (PuzzleCounter > 8 && PuzzleCounter <= 16)
		{
			RandNumPuzzle = UnityEngine.Random.Range(0, 25);
		}
		if (PuzzleCounter > 16 && PuzzleCounter <= 40)
		{
			RandNumPuzzle = UnityEngine.Random.Range(15, 40);
		}
		if (PuzzleCounter > 40)
		{
			RandNumPuzzle = UnityEngine.Random.Range(15, NumberOfPuzzles);
		}
	}
	public virtual void Main()
	{
	}
}
