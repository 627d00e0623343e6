/// <summary>
/// Spins the object about the axis named by angle ("X", "Y" or "Z") at rotationSpeed degrees per
/// second; any other value leaves it still.
/// </summary>
[System.Serializable]
public class RotateObjects : UnityEngine.MonoBehaviour {
	public string angle  = null;
	public int rotationSpeed = 160;
	virtual public void Update() {
		if (angle == "X") {
			UnityEngine.Vector3 euler = transform.eulerAngles;
			// For example, 160 × 0.02 seconds adds 3.2 degrees in that frame.
			euler.x += rotationSpeed * UnityEngine.Time.deltaTime;
			transform.eulerAngles = euler;
		}
		if (angle == "Y") {
			UnityEngine.Vector3 euler = transform.eulerAngles;
			euler.y += rotationSpeed * UnityEngine.Time.deltaTime;
			transform.eulerAngles = euler;
		}
		if (angle == "Z") {
			UnityEngine.Vector3 euler = transform.eulerAngles;
			euler.z += rotationSpeed * UnityEngine.Time.deltaTime;
			transform.eulerAngles = euler;
		}
	}
	virtual public void Main() {
	}
}
