/*
 * On click, shows popup and then hides thisPopup, swapping one panel for another.
 */
using UnityEngine;

public class ShowIAPPopup : MonoBehaviour {

    public GameObject popup;
    public GameObject thisPopup;

        void OnMouseUpAsButton(){
        popup.SetActive(true);
        thisPopup.SetActive(false);
    }
}
