/*
 * A click on this object asks the MenuManager on the "Header" object, found in Start, to hide the
 * pause menu.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ResumeGame : MonoBehaviour
{
	public GameObject Header;

	public virtual void Start()
	{
		Header = GameObject.Find("Header");
	}

	public virtual void OnMouseUpAsButton()
	{
		((MenuManager)Header.GetComponent(typeof(MenuManager))).HidePauseMenu();
	}

	public virtual void Main()
	{
	}
}
