/*
 * Clicking this collider asks the Player object's StateManager to select or buy the character
 * currently shown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Select_character : MonoBehaviour
{

    public virtual void OnMouseUpAsButton()
    {
        ((StateManager)GameObject.Find("Player").GetComponent(typeof(StateManager))).SelectState();
    
    }

}
