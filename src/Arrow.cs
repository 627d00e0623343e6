/// <summary>
/// Each frame, turns this object to face the shared static target transform.
/// </summary>
[System.Serializable]
public class Arrow : UnityEngine.MonoBehaviour {
	[System.NonSerialized]
	static public UnityEngine.Transform target;
	virtual public void Update() {
		transform.LookAt(target);
	}
	virtual public void Main() {
	}
}
