/*
 * Copies the text of the scene's CoinsDisplay label into this object's Text at Start and again
 * every frame. If CoinsDisplay is absent at Start, this label is never updated.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupCoinDisplay : MonoBehaviour {

	Text coinText;
	Text thisText;

	// Use this for initialization
	void Start () {
        GameObject coinsDisplay = GameObject.Find("CoinsDisplay");
        if (coinsDisplay != null)
        {
            coinText = coinsDisplay.GetComponent<Text>();
        }
        thisText = GetComponent<Text>();
        if (coinText != null)
            thisText.text = coinText.text;
    }
	
	// Update is called once per frame
	void Update () {
        if (coinText != null)
            thisText.text = coinText.text;
	}
}
