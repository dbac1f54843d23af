/*
 * Hides the assigned Popup object when this collider is clicked and released.
 */
using UnityEngine;

public class PopupDismiss : MonoBehaviour {

    public GameObject Popup;
    public void OnMouseUpAsButton()
    {
        Popup.SetActive(false);
    }

}
