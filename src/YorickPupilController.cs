/*
 * Each frame it reapplies two static preference values to this object. pupilStyle decides whether
 * the main renderer is shown and whether its material is tinted black or left white. eyeColor
 * picks one of seven assigned particle materials for the particle renderer, or switches it off.
 */
using System;
using UnityEngine;

[Serializable]
public class YorickPupilController : MonoBehaviour
{
	public Material redParticleMaterial;
	
	public Material greenParticleMaterial;
	
	public Material blueParticleMaterial;
	
	public Material magentaParticleMaterial;
	
	public Material yellowParticleMaterial;
	
	public Material cyanParticleMaterial;
	
	public Material whiteParticleMaterial;
	
	public virtual void Update()
	{
		ParticleRenderer particleRenderer = (ParticleRenderer)gameObject.GetComponent(typeof(ParticleRenderer));
		particleRenderer.enabled = true;

		// Both renderers are switched on and the colour is reset to white before the switches.
		// Without this, a pupilStyle of 0 or 1, or an eyeColor of 0, would stick after the
		// preference changes back.
		GetComponent<Renderer>().enabled = true;
		GetComponent<Renderer>().material.color = Color.white;
		switch (YorickPreferences.pupilStyle)
		{
			case 0:
				GetComponent<Renderer>().enabled = false;
				break;
			case 1:
				GetComponent<Renderer>().material.color = Color.black;
				break;
			case 2:
				// Nothing.
				break;
		}

		switch (YorickPreferences.eyeColor)
		{
			case 0:
				particleRenderer.enabled = false;
				break;
			case 1:
				particleRenderer.material = redParticleMaterial;
				break;
			case 2:
				particleRenderer.material = greenParticleMaterial;
				break;
			case 3:
				particleRenderer.material = blueParticleMaterial;
				break;
			case 4:
				particleRenderer.material = magentaParticleMaterial;
				break;
			case 5:
				particleRenderer.material = yellowParticleMaterial;
				break;
			case 6:
				particleRenderer.material = cyanParticleMaterial;
				break;
			case 7:
				particleRenderer.material = whiteParticleMaterial;
				break;
		}
	}
}
