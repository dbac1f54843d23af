/*
 * Shield pickup: when the player touches its trigger, with or without a shield, it removes itself
 * and grants the shield through the Player's SuperpowerManager.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Shield : MonoBehaviour
{

    public virtual void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player" || coll.gameObject.tag == "PlayerShield")
        {
            Destroy(gameObject);
            ((SuperpowerManager)GameObject.Find("Player").GetComponent(typeof(SuperpowerManager))).SetShield();
        }
    
    }

}
