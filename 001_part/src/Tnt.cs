/*
 * Explodes when the Player-tagged object touches it: plays the shared explosion sound, makes its
 * collider a trigger, starts the explosion animation, sets the player's PlayerGone ad field to 1
 * and destroys itself half a second later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Tnt : MonoBehaviour
{
    public GameObject Player;
    public GameObject ExplosionSound;

    public virtual void Start()
    {
        Player = GameObject.Find("Player");
        ExplosionSound = GameObject.Find("ExplosionSound");
    }

    public virtual IEnumerator OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            ExplosionSound.GetComponent<AudioSource>().Play();
            // As a trigger it stops blocking the player while the explosion plays.
            GetComponent<Collider2D>().isTrigger = true;
            ((Animator)GetComponent(typeof(Animator))).SetBool("Explosion", true);
            ((PlayerGone)Player.GetComponent(typeof(PlayerGone))).ad = 1;
            yield return new WaitForSeconds(0.5f);
            Destroy(gameObject);
        }
    
    }

    /// <summary>
    /// Repeating the steps in Stay catches a player who was shielded on first contact and is still
    /// touching when the shield ends.
    /// </summary>
    public virtual IEnumerator OnCollisionStay2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            ExplosionSound.GetComponent<AudioSource>().Play();
            GetComponent<Collider2D>().isTrigger = true;
            ((Animator)GetComponent(typeof(Animator))).SetBool("Explosion", true);
            ((PlayerGone)Player.GetComponent(typeof(PlayerGone))).ad = 1;
            yield return new WaitForSeconds(0.5f);
            Destroy(gameObject);
        }
    
    }

}
