/*
 * Hides the assigned popup object when this collider is clicked and released.
 */
using UnityEngine;

public class CloseInAppPopup : MonoBehaviour {

    public GameObject popup;

    public void OnMouseUpAsButton(){
        popup.SetActive(false);
    }

}
