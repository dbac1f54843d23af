/*
 * Runs game over and revival for the player, driven by the ad flag that other code sets. With ad 1
 * it runs the first-frame work once: it records where the player fell, stops the music, plays the
 * game-over sound, saves a new distance record and shows upgrade and achievement percentages.
 * After that, each frame it keeps the popup on screen and parks the player at xPosWhileGone. With
 * ad 2 it puts the player back at x 0 at that depth, hides the popup, restores the header and
 * music, moves the wall and clears the flag.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[System.Serializable]
public class PlayerGone : MonoBehaviour {

	public int ad;

	public float xPosWhileGone;

	public float yMinPos;

	public GameObject SuperpowerBar;

	public GameObject UnderBar;

	public GameObject PopupMenu;

	public GameObject Header;

	public int RecordMeters;

	public GameObject Player_stats;

	public GameObject GameMusic;

	public GameObject GameOverSound;

	public GameObject StartPos;

	public int MaxAch;

	public int Achieved;

	public float AchPercentage;

	public float UpgPercentage;

	public int i;

	public PlayerGone()
	{
		// x 100 is the parking spot; being there is how Update tells the first game-over frame
		// from later ones.
		xPosWhileGone = 100;
	}

	public virtual void Start ()
	{
		SuperpowerBar = GameObject.Find("SuperpowerBar");
		UnderBar = GameObject.Find("UnderBar");
		PopupMenu = GameObject.Find("POPUP WINDOW");
		Header = GameObject.Find("Header");
		Player_stats = GameObject.Find("Player_stats");
		GameMusic = GameObject.Find("GameMusic");
		GameOverSound = GameObject.Find("GameOverSound");
		StartPos = GameObject.Find("Start");
	}

	public virtual void Update ()
	{
		// ad is 1 while caught (Tnt, WallOfDeath); the first such frame, the player is not yet
		// parked at xPosWhileGone, so the game-over work runs once for each death.
		if(ad == 1)
		{
			if(this.transform.position.x != xPosWhileGone)
			{
				// yMinPos keeps the depth of death for both parking and a later revival.
				yMinPos = this.transform.position.y;
				GameMusic.GetComponent<AudioSource>().Stop();
				GameOverSound.GetComponent<AudioSource>().Play();
				UpdateMetersRecord();
				PlayerStats();
			}
			SwitchHeaderMenu();
			this.transform.position = new Vector3(xPosWhileGone, yMinPos, 0);
			// Zeroing velocity each frame keeps physics from moving the parked player.
			GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
		}
		// ad is 2 after a paid revival (BackToLife, HogToLife): play on from where the player fell.
		if(ad == 2)
		{
			this.transform.position = new Vector3(0, yMinPos, 0);
			GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
			// x = 25 is where MenuManager expects the popup outside a game over.
			Vector3 popupPosition = PopupMenu.transform.position;
			popupPosition.x = 25;
			PopupMenu.transform.position = popupPosition;
			Vector3 headerPosition = Header.transform.position;
			headerPosition.x = 0;
			Header.transform.position = headerPosition;
			GameMusic.GetComponent<AudioSource>().Play();
			// The chasing wall restarts 87 above the player, the largest gap it keeps itself.
			GameObject wall = GameObject.Find("WallOfDeath");
			Vector3 wallPosition = wall.transform.position;
			wallPosition.y = yMinPos + 87;
			wall.transform.position = wallPosition;
			ad = 0;
		}
	}

	public virtual void SwitchHeaderMenu ()
	{
		// The stop message goes out only while the popup is not yet at the camera's x, which is
		// the first frame.
		if(PopupMenu.transform.position.x != Camera.main.transform.position.x) GameObject.Find("Everyplay").GetComponent("RecordingRemote").SendMessage("StopRecording");
		Vector3 popupPosition = PopupMenu.transform.position;
		popupPosition.x = ((Camera)Camera.main.GetComponent(typeof(Camera))).transform.position.x;
		popupPosition.y = ((Camera)Camera.main.GetComponent(typeof(Camera))).transform.position.y;
		PopupMenu.transform.position = popupPosition;
		Vector3 headerPosition = Header.transform.position;
		// x 25 moves the header aside, the same position MenuManager uses for pause.
		headerPosition.x = 25;
		Header.transform.position = headerPosition;
	}

	public virtual void UpdateMetersRecord ()
	{
		// The record uses the best distance held by MenuManager on Header, not the player's final
		// depth.
		float Meters = ((MenuManager)GameObject.Find("Header").GetComponent(typeof(MenuManager))).MaxMeters;
		RecordMeters = PlayerPrefs.GetInt("RecordMeters");
		// Only a strictly larger distance is saved: 40 m against a record of 40 keeps the old
		// text.
		if(!(Meters <= RecordMeters))
		{
			PlayerPrefs.SetInt("RecordMeters", (int)Meters);
			((Text)GameObject.Find("RecordMeters").GetComponent(typeof(Text))).text = "This is your new record!!";
		}
 else ((Text)GameObject.Find("RecordMeters").GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Your record is ", RecordMeters.ToString()), " m.");
	}

	public virtual void PlayerStats ()
	{
		Achieved = 0;
		MaxAch = PlayerPrefs.GetInt("MaxAch");
		// Counts the achievement keys Ach_1 to Ach_MaxAch that exist, whatever their values.
		for(i = 1; i <= MaxAch; i++)
		if(PlayerPrefs.HasKey(RuntimeServices.op_Addition("Ach_", i.ToString()))) Achieved++;
		// Multiplying by 1f avoids integer division: 10 of 40 gives 25%. MaxAch comes from
		// PlayerPrefs, where PlayerPrefsManager writes 40.
		AchPercentage = Mathf.Round(Achieved * 1f / MaxAch * 100);
		// Each upgrade starts at 4, so 16 is subtracted as the baseline and the rest is taken out
		// of 24. Levels 5, 6, 7 and 8 sum to 26, giving 10/24, which rounds to 42%.
		UpgPercentage = (PlayerPrefs.GetInt("Freeze") + PlayerPrefs.GetInt("Shield") + PlayerPrefs.GetInt("Smash") + PlayerPrefs.GetInt("Hog") - 16) * 1f / 24 * 100;
		UpgPercentage = Mathf.Round(UpgPercentage);
		((Text)Player_stats.GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(UpgPercentage.ToString(), "% Upgraded"), "\n"), AchPercentage.ToString()), "% Achievements completed");
	}
}
