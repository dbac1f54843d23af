/*
 * Pins Header to the top-left and Options to the top-right screen corner every frame, using this
 * object's Camera. Start finds both objects by name, so they must exist at that point.
 */
using UnityEngine;

public class PositionHeader : MonoBehaviour {

    public GameObject Header;
    public GameObject Options;

	// Use this for initialization
	void Start () 
    {
        Header = GameObject.Find("Header 1");
        Options = GameObject.Find("Options 1");

	}
	
	// Update is called once per frame
	void Update () 
    {
        Header.transform.position = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(0, Screen.height, 0));
        Vector3 dummy = Header.transform.position;
        dummy.z = 0;
        Header.transform.position = dummy;

        // Options is shifted 0.57 left and 0.63 down in world units, and its z is then set to 0.
        Options.transform.position = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0)) - new Vector3(0.57f,0.63f,0);
        dummy = Options.transform.position;
        dummy.z = 0;
        Options.transform.position = dummy;

	}
}
