/// <summary>
/// While inside the trigger of an object named CheckPoint_Create_Position, moves this object's
/// parent to that object's x and z and keeps the parent's y. It then destroys itself, so the move
/// happens only once.
/// </summary>
[System.Serializable]
public class Position_Find : UnityEngine.MonoBehaviour {
	virtual public void OnTriggerStay(UnityEngine.Collider other) {
		if ((other.transform.name == "CheckPoint_Create_Position")) {
			UnityEngine.Vector3 position_x = transform.parent.transform.position;
			position_x.x = other.transform.position.x;
			transform.parent.transform.position = position_x;
			UnityEngine.Vector3 position_z = transform.parent.transform.position;
			position_z.z = other.transform.position.z;
			transform.parent.transform.position = position_z;
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	virtual public void Main() {
	}
}
