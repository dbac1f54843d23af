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
		// Starts at 3 so the display never shows less than 3 m.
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
		// Keeps this object near the top of the view; the offset shrinks on wider screens, e.g.
		// 4.3 / 0.5625 ≈ 7.64 units.
		float _transform_position_T36 = Camera.main.transform.position.y + 4.3f / Camera.main.aspect;
		Vector3 _transform_position_T38 = this.transform.position;
		float _transform_position_T38_y_19;
		Vector3 _transform_position_T38_2 = _transform_position_T38;
		_transform_position_T38_2.y = _transform_position_T38_y_19 = _transform_position_T36;
		this.transform.position = _transform_position_T38_2;
		// Same offset below the camera centre plus 0.45, so Timer sits just above the bottom edge.
		float _transform_position_T44 = Camera.main.transform.position.y - 4.3f / Camera.main.aspect + 0.45f;
		Vector3 _Timer_transform_position_T46 = Timer.transform.position;
		float _Timer_transform_position_T46_y_28;
		Vector3 _Timer_transform_position_T46_2 = _Timer_transform_position_T46;
		_Timer_transform_position_T46_2.y = _Timer_transform_position_T46_y_28 = _transform_position_T44;
		Timer.transform.position = _Timer_transform_position_T46_2;
		// Two meters per world unit, negated because descent lowers y: y = -10.3 gives 20.6,
		// rounded to 21, then -(-21)... here y*2 = -20.6 rounds to -21 and becomes 21 m.
		CurrentMeters = GameObject.Find("Player").transform.position.y * 2;
		CurrentMeters = -1 * Mathf.Round(CurrentMeters);
		// MaxMeters only grows, so climbing back up never lowers the shown distance.
		if(!(CurrentMeters <= MaxMeters)) MaxMeters = CurrentMeters;
		((Text)GameObject.Find("MetersDisplay").GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(MaxMeters.ToString(), " m");
		((Text)GameObject.Find("MetersDisplay2").GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(MaxMeters.ToString(), " m");
		((Ach_manager)StartTag.GetComponent(typeof(Ach_manager))).CurrentMeters = (int)MaxMeters;
		// Escape acts only while PopUpWindow sits at x = 25; then it resumes if Header is also at
		// 25 (paused) and pauses otherwise.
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
		// Freezes physics and scaled time; audio and SendMessage calls keep working.
		Time.timeScale = 0;
		// x = 25 is the off-screen spot Header is parked at; Update tests this value to know the
		// game is paused.
		int trans = 25;
		Vector3 _Header_transform_position_T24 = Header.transform.position;
		float _Header_transform_position_T24_x_25;
		Vector3 _Header_transform_position_T24_2 = _Header_transform_position_T24;
		_Header_transform_position_T24_2.x = _Header_transform_position_T24_x_25 = trans;
		Header.transform.position = _Header_transform_position_T24_2;
		// Pause is moved onto the camera centre so the menu fills the current view.
		float trans2 = ((Camera)Camera.main.GetComponent(typeof(Camera))).transform.position.x;
		Vector3 _Pause_transform_position_T28 = Pause.transform.position;
		float _Pause_transform_position_T28_x_29;
		Vector3 _Pause_transform_position_T28_2 = _Pause_transform_position_T28;
		_Pause_transform_position_T28_2.x = _Pause_transform_position_T28_x_29 = trans2;
		Pause.transform.position = _Pause_transform_position_T28_2;
		float trans3 = ((Camera)Camera.main.GetComponent(typeof(Camera))).transform.position.y;
		Vector3 _Pause_transform_position_T33 = Pause.transform.position;
		float _Pause_transform_position_T33_y_34;
		Vector3 _Pause_transform_position_T33_2 = _Pause_transform_position_T33;
		_Pause_transform_position_T33_2.y = _Pause_transform_position_T33_y_34 = trans3;
		Pause.transform.position = _Pause_transform_position_T33_2;
		// The banner shows only while paused; HidePauseMenu hides it again.
		GameObject.Find("Ads").GetComponent("GoogleMobileAdsScript").SendMessage("ShowBanner");
	}

	public virtual void HidePauseMenu ()
	{
		// Play() resumes the clip that ShowPauseMenu paused.
		GameMusic.GetComponent<AudioSource>().Play();
		ButtonClick.GetComponent<AudioSource>().Play();
		Time.timeScale = 1;
		int trans = 0;
		Vector3 _Header_transform_position_T24 = Header.transform.position;
		float _Header_transform_position_T24_x_25;
		Vector3 _Header_transform_position_T24_2 = _Header_transform_position_T24;
		_Header_transform_position_T24_2.x = _Header_transform_position_T24_x_25 = trans;
		Header.transform.position = _Header_transform_position_T24_2;
		// Pause is parked at (40, -10), out of view, until shown again.
		int trans2 = 40;
		Vector3 _Pause_transform_position_T28 = Pause.transform.position;
		float _Pause_transform_position_T28_x_29;
		Vector3 _Pause_transform_position_T28_2 = _Pause_transform_position_T28;
		_Pause_transform_position_T28_2.x = _Pause_transform_position_T28_x_29 = trans2;
		Pause.transform.position = _Pause_transform_position_T28_2;
		int trans3 = -10;
		Vector3 _Pause_transform_position_T35 = Pause.transform.position;
		float _Pause_transform_position_T35_y_36;
		Vector3 _Pause_transform_position_T35_2 = _Pause_transform_position_T35;
		_Pause_transform_position_T35_2.y = _Pause_transform_position_T35_y_36 = trans3;
		Pause.transform.position = _Pause_transform_position_T35_2;
		GameObject.Find("Ads").GetComponent("GoogleMobileAdsScript").SendMessage("HideBanner");
		GameObject.Find("Everyplay").GetComponent("RecordingRemote").SendMessage("ResumeRecording");
	}
}
