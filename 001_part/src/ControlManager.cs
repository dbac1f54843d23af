/*
 * Turns mouse or touch input on this collider into player movement. Holding and dragging tilts 2D
 * gravity toward the side of x = 0 under the pointer, and releasing restores straight-down
 * gravity. A release within 0.4 seconds counts as a swipe: the dominant axis and sign of the
 * movement pick a left, right or downward push on the Player body. When SuperpowerManager reports
 * SmashActive, a smasher is launched before the push. Outside code can turn swipes off through
 * CanISwype.
 */
using Boo.Lang;
using System.Collections;

public class ControlManager : UnityEngine.MonoBehaviour
{
	public UnityEngine.Vector3 TouchBegin;
	public UnityEngine.Vector3 TouchEnd;
	public UnityEngine.Vector3 SwypeVector;
	public float SwypePower;
	public float TimePassed;
	public int SmashActive;
	public UnityEngine.GameObject Player;
	public UnityEngine.Rigidbody2D smasherPrefab;
	public int CanISwype;
	public UnityEngine.GameObject SwypeSound;
	public ControlManager()
	{
		// Swipes start enabled; Grass sets this to 0 to block them and back to 1 to allow them.
		CanISwype = 1;
	}
	public virtual void Awake()
	{
		UnityEngine.Time.timeScale = 1;
	}
	public virtual void Start()
	{
		SwypeSound = UnityEngine.GameObject.Find("SwypeSound");
		SwypePower = 3500;
		Player = UnityEngine.GameObject.Find("Player");
	}
	public virtual void Update()
	{
		// Copied every frame so OnMouseUp sees the current smash state.
		SmashActive = ((SuperpowerManager)Player.GetComponent(typeof(SuperpowerManager))).SmashActive;
	}
	public virtual void OnMouseDrag()
	{
		UnityEngine.Vector3 pos = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, 0));
		pos.z = -1;
		if (pos.x < 0)
		{
			UnityEngine.Physics2D.gravity = new UnityEngine.Vector2(-10, -10);
		}
		else
		{
			// At exactly x = 0, gravity is left as it was.
			if (pos.x > 0)
			{
				UnityEngine.Physics2D.gravity = new UnityEngine.Vector2(10, -10);
			}
		}
	}
	public virtual void OnMouseDown()
	{
		TouchBegin = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, 0));
		TimePassed = UnityEngine.Time.time;
	}
	/// <summary>
	/// Because it returns IEnumerator, Unity runs this as a coroutine, so it can pause between
	/// spawning a smasher and pushing the player.
	/// </summary>
	public virtual IEnumerator OnMouseUp()
	{
		UnityEngine.Physics2D.gravity = new UnityEngine.Vector2(0, -10);
		if (UnityEngine.Time.time < TimePassed + 0.4f && CanISwype != 0)
		{
			TouchEnd = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, 0));
			// Start minus end, so the sign is opposite to the finger's motion and the force below
			// negates it back. Dragging from x = 3 to x = -1 gives 4, which passes the 2.5
			// threshold and pushes the player left with -3500.
			SwypeVector = TouchBegin - TouchEnd;
			if (UnityEngine.Mathf.Abs(SwypeVector.x) > UnityEngine.Mathf.Abs(SwypeVector.y))
			{
				if (SwypeVector.x > 0 && UnityEngine.Mathf.Abs(SwypeVector.x) > 2.5f)
				{
					if (SmashActive != 0)
					{
						SpawnSmasher(new UnityEngine.Vector3(-1, 0, 0));
						yield return new UnityEngine.WaitForSeconds(0.05f);
					}
					Player.GetComponent<UnityEngine.Rigidbody2D>().AddForce(new UnityEngine.Vector2(-SwypePower, 0));
					SwypeSound.GetComponent<UnityEngine.AudioSource>().Play();
				}
				else
				{
					if (SwypeVector.x < 0 && UnityEngine.Mathf.Abs(SwypeVector.x) > 2.5f)
					{
						if (SmashActive != 0)
						{
							SpawnSmasher(new UnityEngine.Vector3(1, 0, 0));
							yield return new UnityEngine.WaitForSeconds(0.05f);
						}
						Player.GetComponent<UnityEngine.Rigidbody2D>().AddForce(new UnityEngine.Vector2(SwypePower, 0));
						SwypeSound.GetComponent<UnityEngine.AudioSource>().Play();
					}
				}
			}
			else
			{
				// Only a downward finger movement (positive y here) counts; upward swipes and
				// exact diagonals do nothing.
				if (UnityEngine.Mathf.Abs(SwypeVector.x) < UnityEngine.Mathf.Abs(SwypeVector.y) && SwypeVector.y > 0 && UnityEngine.Mathf.Abs(SwypeVector.y) > 2.5f)
				{
					if (SmashActive != 0)
					{
						SpawnSmasher(new UnityEngine.Vector3(0, -1, 0));
						yield return new UnityEngine.WaitForSeconds(0.05f);
					}
					Player.GetComponent<UnityEngine.Rigidbody2D>().AddForce(new UnityEngine.Vector2(0, -SwypePower));
					SwypeSound.GetComponent<UnityEngine.AudioSource>().Play();
				}
			}
		}
	}
	public virtual void SpawnSmasher(UnityEngine.Vector3 direction)
	{
		// Spawns at the Player's position and rotation and launches along the given unit direction
		// with force 2800.
		var smasher = (UnityEngine.Rigidbody2D)UnityEngine.Object.Instantiate(smasherPrefab, Player.transform.position, Player.transform.rotation);
		smasher.AddForce(direction * 2800);
	}
	public virtual void Main()
	{
	}
}
