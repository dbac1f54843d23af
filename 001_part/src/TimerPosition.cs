/*
 * Every frame, keeps this object at the main camera's height and leaves its x and z unchanged.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TimerPosition : MonoBehaviour
{

    public virtual void Update()
    {
        {
            var position = transform.position;
            position.y = Camera.main.transform.position.y;
            transform.position = position;
        }
    
    }

}
