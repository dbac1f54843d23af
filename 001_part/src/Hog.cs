/// <summary>
/// Hand-of-god pickup: consumed on touch by the player or shield, then activates the hand of god.
/// </summary>
public class Hog : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void OnTriggerEnter2D(UnityEngine.Collider2D coll)
	{
		if (coll.gameObject.tag.Equals("Player") || coll.gameObject.tag.Equals("PlayerShield"))
		{
			UnityEngine.Object.Destroy(gameObject);
			((SuperpowerManager)UnityEngine.GameObject.Find("Player").GetComponent(typeof(SuperpowerManager))).SetHog();
		}
	}
	public virtual void Main()
	{
	}
}
