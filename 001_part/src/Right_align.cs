/*
 * Every frame, pins this object to the world point under the screen's top-right corner, as seen
 * through refCamera, with z set to zero.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Right_align : MonoBehaviour
{
    public Camera refCamera;

    public virtual void Start()
    {
        // Falls back to the main camera when none was assigned.
        if (refCamera == null)
        {
            refCamera = Camera.main;
        }
    
    }

    public virtual void Update()
    {
        transform.position = refCamera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height));
        {
            var position = transform.position;
            // A screen z of 0 puts the point at the camera's depth; zeroing z moves it back onto
            // the 2D plane.
            position.z = 0;
            transform.position = position;
        }
    
    }

}
