/// <summary>
/// Walks the object toward the object named "Door", which Start looks up once, and removes it while
/// a "Player"-tagged object stays in its trigger.
/// </summary>
[System.Serializable]
public class Passenger : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform target  = null;
	private float speed  = 5;
	virtual public void Start() {
		target = UnityEngine.GameObject.Find("Door").transform;
	}
	virtual public void OnTriggerStay(UnityEngine.Collider other) {
		if ((other.transform.tag == "Player")) {
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	virtual public void Update() {
		transform.LookAt(target);
		// The step is scaled by frame time, giving 5 units per second, and MoveTowards never
		// passes the door.
		float step = speed * UnityEngine.Time.deltaTime;
		transform.position = UnityEngine.Vector3.MoveTowards(transform.position, target.position, step);
	}
	virtual public void Main() {
	}
}
