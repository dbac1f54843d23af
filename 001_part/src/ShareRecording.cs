/*
 * A share button that hides itself when the NoRecord preference exists. On click it sends the best
 * distance from the Header's MenuManager to the Everyplay object's RecordingRemote and doubles the
 * bonus.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ShareRecording : MonoBehaviour
{
    public int meters;
    public int Rewarded;

    public virtual void Start()
    {
        if (PlayerPrefs.HasKey("NoRecord"))
        {
            gameObject.SetActive(false);
        }
    
    }

    public virtual void OnMouseUpAsButton()
    {
        meters = (Int32)((MenuManager)GameObject.Find("Header").GetComponent(typeof(MenuManager))).MaxMeters;
        GameObject.Find("Everyplay").GetComponent("RecordingRemote").SendMessage("ShareRecording", meters);
        // Rewarded latches at 1, so repeated clicks double the bonus only once until RestartReward
        // clears it.
        if (Rewarded == 0)
        {
            ((BonusCoins)GameObject.Find("Get_up_1").GetComponent(typeof(BonusCoins))).DoubleBonus();
            Rewarded = 1;
        }
    
    }

    public virtual void RestartReward()
    {
        Rewarded = 0;
    }

}
