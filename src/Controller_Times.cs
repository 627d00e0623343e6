/// <summary>
/// Holds the contact count as a static, which level reloads leave untouched.
/// </summary>
[System.Serializable]
public class Controller_Times : UnityEngine.MonoBehaviour {
	[System.NonSerialized]
	static public int times  = 0;
	virtual public void Main() {
	}
}
