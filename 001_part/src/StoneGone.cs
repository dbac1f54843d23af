/*
 * When a Smasher-tagged object hits the stone, starts its break animation and destroys it 0.05
 * seconds later; Unity runs this IEnumerator collision handler as a coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class StoneGone : MonoBehaviour
{

    public virtual IEnumerator OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Smasher")
        {
            ((Animator)GetComponent(typeof(Animator))).SetBool("StoneGone", true);
            yield return new WaitForSeconds(0.05f);
            Destroy(gameObject);
        }
    
    }

}
