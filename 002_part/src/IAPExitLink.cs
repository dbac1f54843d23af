/*
 * On click, loads the scene that IAPLink recorded, but only if IAPManager exists and a scene was
 * recorded.
 */
using UnityEngine;

public class IAPExitLink : MonoBehaviour {

	void OnMouseUpAsButton(){
        if (IAPManager.Instance != null && IAPManager.previousScene != null)
        {
            Application.LoadLevel(IAPManager.previousScene);
        }
    }
		
}
