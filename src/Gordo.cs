/*
 * When GordoPreferences.spectralFire changes, activates the child Fire for 1 and Spectral for 2,
 * and hides both for any other value.
 */
using UnityEngine;

public class Gordo : MonoBehaviour {
	private int lastValue = 0;
	public void Update () {
		if (lastValue == GordoPreferences.spectralFire) return;
		lastValue = GordoPreferences.spectralFire;
		var fire = transform.Find ("Fire");
		var spectral = transform.Find ("Spectral");
		fire.gameObject.active = lastValue == 1;
		spectral.gameObject.active = lastValue == 2;
	}
}
