/*
 * While floating is on, bobs the object 10 units up and down and rocks it 7 degrees, repeating
 * every 2π seconds. Otherwise it holds the object at the world origin with no rotation.
 */
using UnityEngine;

public class GordoFloatingController : MonoBehaviour {

	public void Update () {
		var xform = transform;
		if (GordoPreferences.floating) {
			xform.position = new Vector3 (0, Mathf.Sin(Time.time)*10, 0);
			xform.eulerAngles = new Vector3 (0, 0, Mathf.Cos(Time.time)*7);
		} else {
			xform.position = new Vector3 (0, 0, 0);
			xform.eulerAngles = new Vector3 (0, 0, 0);
		}
	}
}
