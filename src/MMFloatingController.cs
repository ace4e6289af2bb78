/*
 * When MMPreferences.floating is on, this object bobs up to 10 units in y and rocks up to 7
 * degrees about z; otherwise it is pinned to the origin, unrotated.
 */
using System;
using UnityEngine;

[Serializable]
public class MMFloatingController : MonoBehaviour {
		
	public virtual void Update () {
		Transform t = transform;
		if ( MMPreferences.floating ) {
			t.position = new Vector3( 0, Mathf.Sin( Time.time )*10, 0);
			t.eulerAngles = new Vector3( 0, 0, Mathf.Cos( Time.time )*7);
		} else {
			t.position = new Vector3( 0, 0, 0);
			t.eulerAngles = new Vector3( 0, 0, 0);
		}
	}
}
