[System.Serializable]
public class RotateObjects : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Holds the axis as "X", "Y" or "Z"; any other value, including null, leaves the object
	/// unrotated.
	/// </summary>
	public string angle  = null;
	public int rotationSpeed = 160;
	virtual public void Update() {
		if (angle == "X") {
			// Degrees per second scaled by frame time, so at 160 and 60 fps each frame adds about
			// 2.7 degrees.
			float angle_x = transform.eulerAngles.x + rotationSpeed * UnityEngine.Time.deltaTime;
			UnityEngine.Vector3 euler = transform.eulerAngles;
			euler.x = angle_x;
			transform.eulerAngles = euler;
		}
		if (angle == "Y") {
			float angle_y = transform.eulerAngles.y + rotationSpeed * UnityEngine.Time.deltaTime;
			UnityEngine.Vector3 euler = transform.eulerAngles;
			euler.y = angle_y;
			transform.eulerAngles = euler;
		}
		if (angle == "Z") {
			float angle_z = transform.eulerAngles.z + rotationSpeed * UnityEngine.Time.deltaTime;
			UnityEngine.Vector3 euler = transform.eulerAngles;
			euler.z = angle_z;
			transform.eulerAngles = euler;
		}
	}
	virtual public void Main() {
	}
}
