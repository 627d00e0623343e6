/// <summary>
/// When an object tagged "Player" enters this trigger, adds 100 to the shared score, spawns
/// effect_score and destroys this coin.
/// </summary>
[System.Serializable]
public class Coins_Trigger : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject effect_score  = null;
	virtual public void Start() {
	}
	virtual public void OnTriggerEnter(UnityEngine.Collider other) {
		if ((other.transform.tag == "Player")) {
			Score_Controller.score += 100;
			UnityEngine.Object.Instantiate(effect_score);
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	virtual public void Update() {
	}
	virtual public void Main() {
	}
}
