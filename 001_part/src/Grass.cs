/// <summary>
/// Grass slowdown for objects tagged Player or PlayerShield. While such an object enters or stays
/// in a trigger tagged Grass, a Player-tagged object sets the Player body's drag to 3 and turns off
/// swiping on the TouchDetector's ControlManager. A PlayerShield-tagged object instead sets drag
/// back to 0 and re-enables swiping, so the shield cancels the slowdown. Leaving grass restores
/// drag 0 and swiping. ReturnDrag performs the same reset, and Main, when called, schedules it
/// every four seconds after a four-second delay.
/// </summary>
public class Grass : UnityEngine.MonoBehaviour
{
	public virtual void OnTriggerEnter2D(UnityEngine.Collider2D coll)
	{
		if (coll.gameObject.tag.Equals("Grass"))
		{
			if (tag.Equals("Player"))
			{
				UnityEngine.GameObject.Find("Player").GetComponent<UnityEngine.Rigidbody2D>().drag = 3;
				((ControlManager)UnityEngine.GameObject.Find("TouchDetector").GetComponent(typeof(ControlManager))).CanISwype = 0;
			}
			if (tag.Equals("PlayerShield"))
			{
				UnityEngine.GameObject.Find("Player").GetComponent<UnityEngine.Rigidbody2D>().drag = 0;
				((ControlManager)UnityEngine.GameObject.Find("TouchDetector").GetComponent(typeof(ControlManager))).CanISwype = 1;
			}
		}
	}
	public virtual void OnTriggerStay2D(UnityEngine.Collider2D coll)
	{
		if (coll.gameObject.tag.Equals("Grass"))
		{
			if (tag.Equals("Player"))
			{
				UnityEngine.GameObject.Find("Player").GetComponent<UnityEngine.Rigidbody2D>().drag = 3;
				((ControlManager)UnityEngine.GameObject.Find("TouchDetector").GetComponent(typeof(ControlManager))).CanISwype = 0;
			}
			if (tag.Equals("PlayerShield"))
			{
				UnityEngine.GameObject.Find("Player").GetComponent<UnityEngine.Rigidbody2D>().drag = 0;
				((ControlManager)UnityEngine.GameObject.Find("TouchDetector").GetComponent(typeof(ControlManager))).CanISwype = 1;
			}
		}
	}
	public virtual void OnTriggerExit2D(UnityEngine.Collider2D coll)
	{
		if (coll.gameObject.tag.Equals("Grass"))
		{
			UnityEngine.GameObject.Find("Player").GetComponent<UnityEngine.Rigidbody2D>().drag = 0;
			((ControlManager)UnityEngine.GameObject.Find("TouchDetector").GetComponent(typeof(ControlManager))).CanISwype = 1;
		}
	}
	public virtual void ReturnDrag()
	{
		UnityEngine.GameObject.Find("Player").GetComponent<UnityEngine.Rigidbody2D>().drag = 0;
		((ControlManager)UnityEngine.GameObject.Find("TouchDetector").GetComponent(typeof(ControlManager))).CanISwype = 1;
	}
	public virtual void Main()
	{
		InvokeRepeating("ReturnDrag", 4, 4);
	}
}
