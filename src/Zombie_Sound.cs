/// <summary>
/// On start, plays one of three zombie clips once through the attached AudioSource, chosen at
/// random.
/// </summary>
[System.Serializable]
public class Zombie_Sound : UnityEngine.MonoBehaviour {
	public UnityEngine.AudioClip audio_zombie_01  = null;
	public UnityEngine.AudioClip audio_zombie_02  = null;
	public UnityEngine.AudioClip audio_zombie_03  = null;
	virtual public void Start() {
		// Range(1, 4) excludes 4, giving 1, 2 or 3 with equal odds, one value for each clip.
		int sound = UnityEngine.Random.Range(1, 4);
		if ((sound == 1)) {
			((UnityEngine.AudioSource) GetComponent(typeof(UnityEngine.AudioSource))).PlayOneShot(audio_zombie_01);
		}
		if ((sound == 2)) {
			((UnityEngine.AudioSource) GetComponent(typeof(UnityEngine.AudioSource))).PlayOneShot(audio_zombie_02);
		}
		if ((sound == 3)) {
			((UnityEngine.AudioSource) GetComponent(typeof(UnityEngine.AudioSource))).PlayOneShot(audio_zombie_03);
		}
	}
	virtual public void Main() {
	}
}
