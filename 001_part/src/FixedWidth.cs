/// <summary>
/// Each frame sets the main camera's orthographic size to 3.3 divided by the aspect, keeping the
/// visible width at 6.6 world units.
/// </summary>
public class FixedWidth : UnityEngine.MonoBehaviour
{
	public virtual void Update()
	{
		UnityEngine.Camera.main.orthographicSize = 3.3f / UnityEngine.Camera.main.aspect;
	}
	public virtual void Main()
	{
	}
}
