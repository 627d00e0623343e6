/// <summary>
/// Hides its own renderer and randomly chooses which of the five position objects stay active.
/// Values 1 to 5 keep a single object; values 6 to 10 keep two or three.
/// </summary>
[System.Serializable]
public class RoadBlock_Center : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Start overwrites the inspector value with the random draw, so afterwards this field records
	/// the chosen layout.
	/// </summary>
	public int position  = 1;
	public UnityEngine.GameObject position_01  = null;
	public UnityEngine.GameObject position_02  = null;
	public UnityEngine.GameObject position_03  = null;
	public UnityEngine.GameObject position_04  = null;
	public UnityEngine.GameObject position_05  = null;
	virtual public void Start() {
		// All five objects are switched on first, and every branch below then sets all five, so
		// the end state depends only on the drawn value.
		position_01.SetActive(true);
		position_02.SetActive(true);
		position_03.SetActive(true);
		position_04.SetActive(true);
		position_05.SetActive(true);
		((UnityEngine.Renderer) GetComponent(typeof(UnityEngine.Renderer))).enabled = false;
		// Integer Range excludes its maximum, so this draws 1 to 10 with equal odds, and each
		// value matches exactly one branch.
		position = UnityEngine.Random.Range(1, 11);
		if ((position == 1)) {
			position_01.SetActive(true);
			position_02.SetActive(false);
			position_03.SetActive(false);
			position_04.SetActive(false);
			position_05.SetActive(false);
		}
		if ((position == 2)) {
			position_01.SetActive(false);
			position_02.SetActive(true);
			position_03.SetActive(false);
			position_04.SetActive(false);
			position_05.SetActive(false);
		}
		if ((position == 3)) {
			position_01.SetActive(false);
			position_02.SetActive(false);
			position_03.SetActive(true);
			position_04.SetActive(false);
			position_05.SetActive(false);
		}
		if ((position == 4)) {
			position_01.SetActive(false);
			position_02.SetActive(false);
			position_03.SetActive(false);
			position_04.SetActive(true);
			position_05.SetActive(false);
		}
		if ((position == 5)) {
			position_01.SetActive(false);
			position_02.SetActive(false);
			position_03.SetActive(false);
			position_04.SetActive(false);
			position_05.SetActive(true);
		}
		// Value 6 keeps position_01 and position_05.
		if ((position == 6)) {
			position_01.SetActive(true);
			position_02.SetActive(false);
			position_03.SetActive(false);
			position_04.SetActive(false);
			position_05.SetActive(true);
		}
		// Value 7 keeps position_02 and position_04.
		if ((position == 7)) {
			position_01.SetActive(false);
			position_02.SetActive(true);
			position_03.SetActive(false);
			position_04.SetActive(true);
			position_05.SetActive(false);
		}
		// Value 8 keeps position_03 and position_05.
		if ((position == 8)) {
			position_01.SetActive(false);
			position_02.SetActive(false);
			position_03.SetActive(true);
			position_04.SetActive(false);
			position_05.SetActive(true);
		}
		// Value 9 keeps position_01, position_03 and position_05 active together.
		if ((position == 9)) {
			position_01.SetActive(true);
			position_02.SetActive(false);
			position_03.SetActive(true);
			position_04.SetActive(false);
			position_05.SetActive(true);
		}
		// Value 10 keeps position_02, position_04 and position_05.
		if ((position == 10)) {
			position_01.SetActive(false);
			position_02.SetActive(true);
			position_03.SetActive(false);
			position_04.SetActive(true);
			position_05.SetActive(true);
		}
	}
	virtual public void Main() {
	}
}
