/// <summary>
/// Renames its own object to "Player" and runs two endless loops. One samples z every 4 seconds,
/// and the other reloads the current level if z falls more than 80 behind that sample, for example
/// below 420 after a sample of 500. Any ongoing collision resets Controller_Times.times to 1 and
/// raises the static crashed flag for one second.
/// </summary>
[System.Serializable]
public class Player : UnityEngine.MonoBehaviour {
	[System.NonSerialized]
	static public bool crashed  = false;
	public UnityEngine.GameObject player  = null;
	public float distance_previous  = 0;
	public float distance_actual  = 0;
	virtual public System.Collections.IEnumerator Start() {
		name = "Player";
		StartCoroutine(Check_Distance());
		StartCoroutine(Check_Distance_02());
		// The loops first wait 0.5 and 4 seconds, longer than this 0.2-second wait, so player is
		// looked up before they read it.
		yield return new UnityEngine.WaitForSeconds(0.2f);
		player = UnityEngine.GameObject.Find("Player");
	}
	virtual public System.Collections.IEnumerator Check_Distance() {
		while (true) {
			yield return new UnityEngine.WaitForSeconds(4);
			distance_actual = player.transform.position.z;
		}
	}
	virtual public System.Collections.IEnumerator Check_Distance_02() {
		while (true) {
			yield return new UnityEngine.WaitForSeconds(0.5f);
			if (!(player.transform.position.z >= (distance_actual - 80))) {
				UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
			}
		}
	}
	virtual public void OnCollisionStay(UnityEngine.Collision other) {
		Controller_Times.times = 1;
		StartCoroutine(Crashed());
	}
	virtual public System.Collections.IEnumerator Crashed() {
		crashed = true;
		yield return new UnityEngine.WaitForSeconds(1);
		crashed = false;
	}
	virtual public void Main() {
	}
}
