/// <summary>
/// Mirrors the object on x for 5 of the 9 equally likely values from Range(1, 10), namely 1 to 5.
/// </summary>
[System.Serializable]
public class Flip : UnityEngine.MonoBehaviour {
	virtual public void Start() {
		if (((UnityEngine.Random.Range(1, 10)) < 6)) {
			UnityEngine.Vector3 scale = transform.localScale;
			scale.x = -1;
			transform.localScale = scale;
		}
	}
	virtual public void Main() {
	}
}
