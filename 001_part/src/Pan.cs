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
		// Keeps the camera between Begin and End, inset 3.3 / aspect at each end so the view stays
		// inside the bounds.
		float trans = Mathf.Clamp(Camera.main.transform.position.y, Begin.transform.position.y + 3.3f / Camera.main.aspect, End.transform.position.y - 3.3f / Camera.main.aspect);
		Vector3 _transform_position_T56 = Camera.main.transform.position;
		float _transform_position_T56_y_57;
		Vector3 _transform_position_T56_2 = _transform_position_T56;
		_transform_position_T56_2.y = _transform_position_T56_y_57 = trans;
		Camera.main.transform.position = _transform_position_T56_2;
		int trans2 = 0;
		Vector3 _transform_position_T62 = Camera.main.transform.position;
		float _transform_position_T62_x_63;
		Vector3 _transform_position_T62_2 = _transform_position_T62;
		// X is fixed at 0, so panning is vertical only.
		_transform_position_T62_2.x = _transform_position_T62_x_63 = trans2;
		Camera.main.transform.position = _transform_position_T62_2;
		// The press point is stored in world space so each frame's drag is measured from it.
		if(Input.GetMouseButtonDown(0)) lastPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if(Input.GetMouseButton(0))
		{
			delta = Camera.main.ScreenToWorldPoint(Input.mousePosition) - lastPosition;
			// Moves opposite to the drag, so content follows the finger; mouseSensitivity scales
			// the step.
			this.transform.Translate(0, -delta.y * mouseSensitivity, 0);
			float trans3 = Mathf.Clamp(this.transform.position.y, Begin.transform.position.y + 3.3f / Camera.main.aspect, End.transform.position.y - 3.3f / Camera.main.aspect);
			Vector3 _transform_position_T91 = this.transform.position;
			float _transform_position_T91_y_92;
			Vector3 _transform_position_T91_2 = _transform_position_T91;
			_transform_position_T91_2.y = _transform_position_T91_y_92 = trans3;
			this.transform.position = _transform_position_T91_2;
			// Re-sampled after the move, because the camera moved and the world point under the
			// cursor changed.
			lastPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		}
	}
}
