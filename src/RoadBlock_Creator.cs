/// <summary>
/// After a short wait, if Controller.can_play is true, spawns one random prefab from the object
/// array here with this object's rotation.
/// </summary>
[System.Serializable]
public class RoadBlock_Creator : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject[] @object  = null;
	public int object_qty  = 1;
	virtual public System.Collections.IEnumerator Start() {
		((UnityEngine.Renderer) GetComponent(typeof(UnityEngine.Renderer))).enabled = false;
		yield return new UnityEngine.WaitForSeconds(0.01f);
		if (Controller.can_play) {
			// The index runs from 0 to object_qty minus 1, so object_qty must not exceed the array
			// length.
			UnityEngine.GameObject object_clone = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(@object[UnityEngine.Random.Range(0, object_qty)]));
			object_clone.transform.position = transform.position;
			object_clone.transform.rotation = transform.rotation;
		}
	}
	virtual public void Main() {
	}
}
