/*
 * Drives the in-game header and pausing. Each frame it keeps the header and timer near the top and
 * bottom of the view. It also turns the player's depth into a best distance, shows it on two
 * labels and hands it to the Ach_manager on the Start object. ShowPauseMenu and HidePauseMenu are
 * a pair that move the header and pause panel between fixed x positions and pause or resume time,
 * music, ads and recording; the Escape key and a click on this object lead into them.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[System.Serializable]
public class MenuManager : MonoBehaviour {

	public float CurrentMeters = 0;

	public float MaxMeters;

	public GameObject Header;

	public GameObject Pause;

	public GameObject Timer;

	public GameObject StartTag;

	public GameObject PopUpWindow;

	public GameObject ButtonClick;

	public GameObject PauseSound;

	public GameObject GameMusic;

	public MenuManager()
	{
		// MaxMeters starts at 3 and only rises, so the labels never show less than 3 m.
		MaxMeters = 3;
	}

	public virtual void Start ()
	{
		StartTag = GameObject.Find("Start");
		Header = GameObject.Find("Header");
		Pause = GameObject.Find("Pause");
		Timer = GameObject.Find("Timer");
		PopUpWindow = GameObject.Find("POPUP WINDOW");
		ButtonClick = GameObject.Find("ButtonClick");
		PauseSound = GameObject.Find("PauseSound");
		GameMusic = GameObject.Find("GameMusic");
	}

	public virtual void Update ()
	{
		Vector3 headerPosition = this.transform.position;
		// Offsets of 4.3/aspect follow the view's height. At aspect 0.5 the header sits 8.6 above
		// the camera and the timer 8.6 - 0.45 = 8.15 below it.
		headerPosition.y = Camera.main.transform.position.y + 4.3f / Camera.main.aspect;
		this.transform.position = headerPosition;
		Vector3 timerPosition = Timer.transform.position;
		timerPosition.y = Camera.main.transform.position.y - 4.3f / Camera.main.aspect + 0.45f;
		Timer.transform.position = timerPosition;
		// Two meters per world unit, negated because descent lowers y: y = -10.3 gives -20.6,
		// which rounds to -21 and becomes 21 m.
		CurrentMeters = GameObject.Find("Player").transform.position.y * 2;
		CurrentMeters = -1 * Mathf.Round(CurrentMeters);
		// A new depth replaces MaxMeters only when it is strictly larger, so climbing back up
		// leaves the best distance unchanged.
		if(!(CurrentMeters <= MaxMeters)) MaxMeters = CurrentMeters;
		((Text)GameObject.Find("MetersDisplay").GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(MaxMeters.ToString(), " m");
		((Text)GameObject.Find("MetersDisplay2").GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(MaxMeters.ToString(), " m");
		((Ach_manager)StartTag.GetComponent(typeof(Ach_manager))).CurrentMeters = (int)MaxMeters;
		// The else binds to the innermost if. With Escape pressed and the popup at x 25 (no game
		// over), a header at x 25 means paused, so the game resumes; otherwise it pauses. With the
		// popup elsewhere, Escape does nothing. Update still runs at timeScale 0, so this works
		// while paused.
		if(Input.GetKeyDown(KeyCode.Escape)) if(PopUpWindow.transform.position.x == 25) if(Header.transform.position.x == 25) HidePauseMenu();
 else ShowPauseMenu();
	}

	public virtual void OnMouseUpAsButton ()
	{
		ShowPauseMenu();
	}

	public virtual void ShowPauseMenu ()
	{
		GameObject.Find("Everyplay").GetComponent("RecordingRemote").SendMessage("PauseRecording");
		GameMusic.GetComponent<AudioSource>().Pause();
		ButtonClick.GetComponent<AudioSource>().Play();
		PauseSound.GetComponent<AudioSource>().Play();
		// Time.timeScale 0 freezes physics and scaled time until HidePauseMenu sets it back to 1.
		Time.timeScale = 0;
		Vector3 headerPosition = Header.transform.position;
		// x 25 moves the header aside and is also the value Update reads as paused.
		headerPosition.x = 25;
		Header.transform.position = headerPosition;
		Vector3 pausePosition = Pause.transform.position;
		// The pause panel is centred on the main camera's x and y and keeps its own z.
		pausePosition.x = ((Camera)Camera.main.GetComponent(typeof(Camera))).transform.position.x;
		pausePosition.y = ((Camera)Camera.main.GetComponent(typeof(Camera))).transform.position.y;
		Pause.transform.position = pausePosition;
		GameObject.Find("Ads").GetComponent("GoogleMobileAdsScript").SendMessage("ShowBanner");
	}

	public virtual void HidePauseMenu ()
	{
		GameMusic.GetComponent<AudioSource>().Play();
		ButtonClick.GetComponent<AudioSource>().Play();
		Time.timeScale = 1;
		Vector3 headerPosition = Header.transform.position;
		headerPosition.x = 0;
		Header.transform.position = headerPosition;
		Vector3 pausePosition = Pause.transform.position;
		// (40, -10) is where the pause panel is parked during play.
		pausePosition.x = 40;
		pausePosition.y = -10;
		Pause.transform.position = pausePosition;
		GameObject.Find("Ads").GetComponent("GoogleMobileAdsScript").SendMessage("HideBanner");
		GameObject.Find("Everyplay").GetComponent("RecordingRemote").SendMessage("ResumeRecording");
	}
}
