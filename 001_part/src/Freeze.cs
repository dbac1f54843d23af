/// <summary>
/// Pickup that, on trigger contact with a Player or PlayerShield object, destroys itself and calls
/// SetFreeze on the Player's SuperpowerManager.
/// </summary>
public class Freeze : UnityEngine.MonoBehaviour
{
	public virtual void OnTriggerEnter2D(UnityEngine.Collider2D coll)
	{
		if (coll.gameObject.tag.Equals("Player") || coll.gameObject.tag.Equals("PlayerShield"))
		{
			UnityEngine.Object.Destroy(gameObject);
			((SuperpowerManager)UnityEngine.GameObject.Find("Player").GetComponent(typeof(SuperpowerManager))).SetFreeze();
		}
	}
	public virtual void Main()
	{
	}
}
