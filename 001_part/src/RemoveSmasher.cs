/*
 * Destroys its own game object on the first 2D collision it gets, whatever it hits.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class RemoveSmasher : MonoBehaviour
{
	public virtual void OnCollisionEnter2D(Collision2D coll)
	{
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
