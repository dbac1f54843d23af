/*
 * Turns the object about its z axis at -100 degrees per second, scaled by frame time.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Spin : MonoBehaviour
{
	public virtual void Update()
	{
		transform.Rotate(Vector3.forward * Time.deltaTime * -100f);
	}

	public virtual void Main()
	{
	}
}
