[System.Serializable]
public class Follow : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject player  = null;
	public float distance  = 10;
	virtual public System.Collections.IEnumerator Start() {
		// Waits so the vehicle's Start can rename itself "Player" first; until then Update follows
		// only a player set beforehand.
		yield return new UnityEngine.WaitForSeconds(0.1f);
		player = UnityEngine.GameObject.Find("Player");
	}
	virtual public void Update() {
		if (player == null) return;
		// Keeps this object distance units behind the player on z only.
		UnityEngine.Vector3 position = transform.position;
		position.z = player.transform.position.z - distance;
		transform.position = position;
	}
	virtual public void Main() {
	}
}
