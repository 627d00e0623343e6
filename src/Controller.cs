[System.Serializable]
public class Controller : UnityEngine.MonoBehaviour {
	// The game has no menu that turns play on, so it starts on.
	[System.NonSerialized]
	static public bool can_play  = true;
	virtual public void Main() {
	}
}
