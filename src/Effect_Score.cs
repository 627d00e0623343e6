/// <summary>
/// Half a second after appearing, adds another 100 to the shared score and then destroys itself.
/// </summary>
[System.Serializable]
public class Effect_Score : UnityEngine.MonoBehaviour {
	virtual public System.Collections.IEnumerator Start() {
		yield return new UnityEngine.WaitForSeconds(0.5f);
		Score_Controller.score += 100;
		UnityEngine.Object.Destroy(gameObject);
	}
	virtual public void Main() {
	}
}
