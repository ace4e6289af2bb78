/*
 * Shows the Fire child when FrostyPreferences.spectralFire is 1 and the Spectral child when it is
 * 2.
 */
using UnityEngine;

[System.Serializable]
public class Frosty : MonoBehaviour
{
	private int lastValue;
	
	public void Update()
	{
		// Acts only on change; a starting 0 matches lastValue and touches neither child.
		if (lastValue == FrostyPreferences.spectralFire) return;
		
		lastValue = FrostyPreferences.spectralFire;
		
		var fire = transform.Find("Fire");
		
		var spectral = transform.Find("Spectral");
		
		if (fire != null) fire.gameObject.active = lastValue == 1;
		
		if (spectral != null) spectral.gameObject.active = lastValue == 2;
	}
}
