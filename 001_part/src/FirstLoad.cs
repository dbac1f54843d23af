/*
 * Caps the frame rate at 60, waits 2.5 seconds, then loads the Menu scene.
 */
using System.Collections;

public class FirstLoad : UnityEngine.MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		UnityEngine.Application.targetFrameRate = 60;
		yield return new UnityEngine.WaitForSeconds(2.5f);
		UnityEngine.Application.LoadLevel("Menu");
	}
	public virtual void Main()
	{
	}
}
