/// <summary>
/// Holds the score as a static, which level reloads leave untouched.
/// </summary>
[System.Serializable]
public class Score_Controller : UnityEngine.MonoBehaviour {
	[System.NonSerialized]
	static public int score  = 0;
	virtual public void Main() {
	}
}
