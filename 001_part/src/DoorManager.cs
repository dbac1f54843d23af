/*
 * Cycles a door through its Animator's OpenDoor flag: a cycle opens it and, three seconds later,
 * closes it unless freeze is active. Each frame, Update reads FreezeActive from the Player's
 * SuperpowerManager. It starts a new cycle every five seconds while not frozen, and holds the door
 * open while the value is 1.
 */
using System.Collections;

public class DoorManager : UnityEngine.MonoBehaviour
{
	public float LastToggle;
	public int Freeze;
	public virtual void Start()
	{
		StartCoroutine(ToggleDoor());
	}
	public virtual void Update()
	{
		Freeze = ((SuperpowerManager)UnityEngine.GameObject.Find("Player").GetComponent(typeof(SuperpowerManager))).FreezeActive;
		if (UnityEngine.Time.time > LastToggle + 5 && Freeze == 0)
		{
			LastToggle = UnityEngine.Time.time;
			StartCoroutine(ToggleDoor());
		}
		if (Freeze == 1)
		{
			((UnityEngine.Animator)GetComponent(typeof(UnityEngine.Animator))).SetBool("OpenDoor", true);
		}
	}
	public virtual IEnumerator ToggleDoor()
	{
		((UnityEngine.Animator)GetComponent(typeof(UnityEngine.Animator))).SetBool("OpenDoor", true);
		yield return new UnityEngine.WaitForSeconds(3);
		// Freeze is read after the wait, so a door that froze during the three seconds stays open.
		if (Freeze == 0)
		{
			((UnityEngine.Animator)GetComponent(typeof(UnityEngine.Animator))).SetBool("OpenDoor", false);
		}
	}
	public virtual void Main()
	{
	}
}
