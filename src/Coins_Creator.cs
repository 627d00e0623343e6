/// <summary>
/// On start, spawns one copy of the coins_set prefab at this object's current position.
/// </summary>
[System.Serializable]
public class Coins_Creator : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject coins_set  = null;
	virtual public void Start() {
		UnityEngine.GameObject coins_clone = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(coins_set));
		coins_clone.transform.position = transform.position;
	}
	virtual public void Main() {
	}
}
