/*
 * Activates the Fire child for spectralFire 1 and the Spectral child for 2, with both off
 * otherwise, acting only when the value changes.
 */
using System;
using UnityEngine;

[Serializable]
public class MMBackdropController : MonoBehaviour
{
	private int lastValue;

	public virtual void Update()
	{
		// lastValue starts at 0, so a starting value of 0 does not run the child lookup.
		if (lastValue == MMPreferences.spectralFire) return;
		lastValue = MMPreferences.spectralFire;
		Transform fire = transform.Find("Fire");
		Transform spectral = transform.Find("Spectral");
		fire.gameObject.active = lastValue == 1;
		spectral.gameObject.active = lastValue == 2;
	}
}
