/// <summary>
/// Mutes or unmutes this object's AudioSource and saves the choice under the "siren" PlayerPrefs
/// key: 0 means audible and 1 means muted. A missing key reads as 0, so the sound starts on.
/// </summary>
[System.Serializable]
public class Button_Siren : UnityEngine.MonoBehaviour {
	[System.NonSerialized]
	static public int siren  = 0;
	virtual public void Start() {
		siren = UnityEngine.PlayerPrefs.GetInt("siren");
		if ((siren == 0)) {
			((UnityEngine.AudioSource) GetComponent(typeof(UnityEngine.AudioSource))).volume = 1;
		} else {
			((UnityEngine.AudioSource) GetComponent(typeof(UnityEngine.AudioSource))).volume = 0;
		}
	}
	/// <summary>
	/// Flips the flag, applies the matching volume and saves it at once, so the next Start restores
	/// it.
	/// </summary>
	virtual public void Siren() {
		if ((siren == 0)) {
			((UnityEngine.AudioSource) GetComponent(typeof(UnityEngine.AudioSource))).volume = 0;
			siren = 1;
			UnityEngine.PlayerPrefs.SetInt("siren", siren);
		} else {
			((UnityEngine.AudioSource) GetComponent(typeof(UnityEngine.AudioSource))).volume = 1;
			siren = 0;
			UnityEngine.PlayerPrefs.SetInt("siren", siren);
		}
	}
	virtual public void Main() {
	}
}
