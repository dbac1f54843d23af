/// <summary>
/// Marks its GameObject in Awake so it survives scene loads.
/// </summary>
public class DontDestroy : UnityEngine.MonoBehaviour
{
	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}
	public virtual void Main()
	{
	}
}
