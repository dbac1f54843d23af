public class FixedWidth : UnityEngine.MonoBehaviour
{
	public virtual void Update()
	{
		var orthoSize = default(float);
		// Fixes visible width: with aspect 0.5 the ortho size is 6.6, so half-width stays 3.3
		// units.
		orthoSize = 3.3f / UnityEngine.Camera.main.aspect;
		UnityEngine.Camera.main.orthographicSize = orthoSize;
	}
	public virtual void Main()
	{
	}
}
