/// <summary>
/// Each frame moves this object to the world point at the screen's top-left corner with z set to 0,
/// using refCamera or, if none was assigned by Start, the main camera.
/// </summary>
public class Left_align : UnityEngine.MonoBehaviour
{
	public UnityEngine.Camera refCamera;
	public virtual void Start()
	{
		if (refCamera == null)
		{
			refCamera = UnityEngine.Camera.main;
		}
	}
	public virtual void Update()
	{
		transform.position = refCamera.ScreenToWorldPoint(new UnityEngine.Vector3(0, UnityEngine.Screen.height, 0));
		var position = transform.position;
		position.z = 0;
		transform.position = position;
	}
	public virtual void Main()
	{
	}
}
