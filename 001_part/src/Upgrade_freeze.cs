/*
 * Clicking this object asks the main camera's UpgradesManager to run UpgradeFreeze.
 */
using UnityEngine;

[System.Serializable]
public class Upgrade_freeze : MonoBehaviour
{	
	void OnMouseUpAsButton()
	{
		(Camera.main.GetComponent(typeof(UpgradesManager)) as UpgradesManager).UpgradeFreeze();
	}
}
