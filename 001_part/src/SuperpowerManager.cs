/*
 * Tracks the player's timed superpowers. SetSmash, SetFreeze and SetShield each make their power
 * the only active one, read its duration from PlayerPrefs, restart the timer, colour the bar and
 * count the pickup for achievements. Update expires the powers, shrinks the bar and tags the
 * player PlayerShield while shielded. Hog runs on its own timer, forces FreezeActive while it
 * lasts and keeps the title from changing colour.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class SuperpowerManager : MonoBehaviour
{
    /// <summary>
    /// The power flags are ints used as booleans: 0 is off, 1 is on.
    /// </summary>
    public int SmashActive;
    public int FreezeActive;
    public int ShieldActive;
    public float SuperpowerTime;
    public float HogTime;
    public float ProgressCountdown;
    public float TimeBegin;
    public GameObject SuperpowerBar;
    public GameObject UnderBar;
    public int HogActive;
    public float HogBegin;
    public GameObject Title;
    public GameObject StartTag;

    public virtual void Start()
    {
        StartTag = GameObject.Find("Start");
        // Starting HogBegin at -100 puts the hog window in the past from the start.
        HogBegin = -100;
        Title = GameObject.Find("Title");
    }

    public virtual void Update()
    {
        // Before any pickup, TimeBegin and SuperpowerTime are both 0, so this branch clears the
        // flags and hides both bars.
        if (TimeBegin + SuperpowerTime < Time.time)
        {
            SmashActive = 0;
            FreezeActive = 0;
            ShieldActive = 0;
            {
                var barColor = ((SpriteRenderer)SuperpowerBar.GetComponent(typeof(SpriteRenderer))).color;
                barColor.a = 0;
                ((SpriteRenderer)SuperpowerBar.GetComponent(typeof(SpriteRenderer))).color = barColor;
            }
        
            {
                var underBarColor = ((SpriteRenderer)UnderBar.GetComponent(typeof(SpriteRenderer))).color;
                underBarColor.a = 0;
                ((SpriteRenderer)UnderBar.GetComponent(typeof(SpriteRenderer))).color = underBarColor;
            }
        
        }
        else
        {
            // The fraction of time left: with SuperpowerTime 10 and 4 s elapsed it is 0.6, scaling
            // the bar to 60% width. The 0.0001 avoids dividing by zero when the duration is 0.
            ProgressCountdown = (TimeBegin + SuperpowerTime - Time.time) / (SuperpowerTime + 0.0001f);
            {
                var barScale = SuperpowerBar.transform.localScale;
                barScale.x = ProgressCountdown;
                SuperpowerBar.transform.localScale = barScale;
            }
        
            {
                var underBarColor = ((SpriteRenderer)UnderBar.GetComponent(typeof(SpriteRenderer))).color;
                underBarColor.a = 1;
                ((SpriteRenderer)UnderBar.GetComponent(typeof(SpriteRenderer))).color = underBarColor;
            }
        
        }
    
        // Tnt reacts only to the Player tag, while the Shield and Smash pickups accept either tag,
        // so a shielded player can touch TNT without setting it off.
        if (ShieldActive != 0)
        {
            tag = "PlayerShield";
        }
        else
        {
            tag = "Player";
        }
    
        // While the hog window is open, FreezeActive is forced to 1 every frame, overriding both
        // the expiry above and SetSmash or SetShield. It drops to 0 only once the superpower timer
        // has also run out.
        if (!(HogBegin + HogTime >= Time.time))
        {
            HogActive = 0;
        }
        else
        {
            FreezeActive = 1;
        }
    
    }

    public virtual void SetSmash()
    {
        SmashActive = 1;
        FreezeActive = 0;
        ShieldActive = 0;
        SuperpowerTime = PlayerPrefs.GetInt("Smash");
        TimeBegin = Time.time;
        ((SpriteRenderer)SuperpowerBar.GetComponent(typeof(SpriteRenderer))).color = new Vector4(0.79f, 0.04f, 0.04f, 1);
        // While a hog is active, the title keeps its hog colour.
        if (HogActive == 0)
        {
            ((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetRed();
        }
    
        UpdateAchSuperpowers();
    }

    public virtual void SetFreeze()
    {
        SmashActive = 0;
        FreezeActive = 1;
        ShieldActive = 0;
        SuperpowerTime = PlayerPrefs.GetInt("Freeze");
        TimeBegin = Time.time;
        ((SpriteRenderer)SuperpowerBar.GetComponent(typeof(SpriteRenderer))).color = new Vector4(0.1f, 0.7f, 0.95f, 1);
        if (HogActive == 0)
        {
            ((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetBlue();
        }
    
        UpdateAchSuperpowers();
    }

    public virtual void SetShield()
    {
        SmashActive = 0;
        FreezeActive = 0;
        ShieldActive = 1;
        SuperpowerTime = PlayerPrefs.GetInt("Shield");
        TimeBegin = Time.time;
        ((SpriteRenderer)SuperpowerBar.GetComponent(typeof(SpriteRenderer))).color = new Vector4(1, 0.3f, 0, 1);
        if (HogActive == 0)
        {
            ((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetOrange();
        }
    
        UpdateAchSuperpowers();
    }

    public virtual void SetHog()
    {
        HogActive = 1;
        HogTime = PlayerPrefs.GetInt("Hog");
        HogBegin = Time.time;
        ((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetHog();
        UpdateAchHog();
    }

    public virtual void UpdateAchSuperpowers()
    {
        ((Ach_manager)StartTag.GetComponent(typeof(Ach_manager))).CurrentSuperpowers = ((Ach_manager)StartTag.GetComponent(typeof(Ach_manager))).CurrentSuperpowers + 1;
    }

    public virtual void UpdateAchHog()
    {
        ((Ach_manager)StartTag.GetComponent(typeof(Ach_manager))).CurrentHogs = ((Ach_manager)StartTag.GetComponent(typeof(Ach_manager))).CurrentHogs + 1;
    }

}
