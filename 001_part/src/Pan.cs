/*
 * Lets a drag pan the view vertically between two markers. Each frame the main camera is held at x
 * 0 with its y clamped between Begin and End. While the first mouse button is held, this object
 * moves against the pointer's world-space motion, clamped to the same range.
 */
using UnityEngine;

[System.Serializable]
public class Pan : MonoBehaviour {

	public float mouseSensitivity;

	public Vector3 lastPosition;

	public GameObject Begin;

	public GameObject End;

	public Pan()
	{
		mouseSensitivity = 1;
	}

	public virtual void Update ()
	{
		Vector3 delta;
		Vector3 cameraPosition = Camera.main.transform.position;
		// The margin 3.3/aspect keeps the view inside the markers. At aspect 0.5, y stays between
		// Begin + 6.6 and End - 6.6.
		cameraPosition.y = Mathf.Clamp(Camera.main.transform.position.y, Begin.transform.position.y + 3.3f / Camera.main.aspect, End.transform.position.y - 3.3f / Camera.main.aspect);
		cameraPosition.x = 0;
		Camera.main.transform.position = cameraPosition;
		if(Input.GetMouseButtonDown(0)) lastPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if(Input.GetMouseButton(0))
		{
			delta = Camera.main.ScreenToWorldPoint(Input.mousePosition) - lastPosition;
			// Motion is inverted: dragging up by 1 unit moves this object down by mouseSensitivity
			// units.
			this.transform.Translate(0, -delta.y * mouseSensitivity, 0);
			Vector3 position = this.transform.position;
			position.y = Mathf.Clamp(this.transform.position.y, Begin.transform.position.y + 3.3f / Camera.main.aspect, End.transform.position.y - 3.3f / Camera.main.aspect);
			this.transform.position = position;
			// The pointer is sampled again after the move, so the next frame's delta counts only
			// new pointer motion.
			lastPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		}
	}
}
