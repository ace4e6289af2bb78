/*
 * Each frame, resets the pupil and its particle glow from the shared preference values. Both
 * renderers are switched on and the pupil is tinted white first. Then pupil style 0 hides the
 * pupil mesh and style 1 tints it black, while eye color 0 hides the glow and 1 to 7 pick one of
 * the seven assigned particle materials. Values outside these ranges leave the reset state.
 */
using System;
using UnityEngine;

[Serializable]
public class GordoPupilController : MonoBehaviour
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
		// The particle renderer is looked up again every frame and must exist on this object.
		ParticleRenderer particleRenderer = (ParticleRenderer) gameObject.GetComponent(typeof (ParticleRenderer));
		// It is re-enabled before the checks so that moving the eye color away from 0 shows the
		// glow again.
		particleRenderer.enabled = true;
		GetComponent<Renderer>().enabled = true;
		GetComponent<Renderer>().material.color = Color.white;
		var pupilStyle = GordoPreferences.pupilStyle;
		if (pupilStyle == 0)
		{
			GetComponent<Renderer>().enabled = false;
		}
		else if (pupilStyle == 1)
		{
			GetComponent<Renderer>().material.color = Color.black;
		}
		var eyeColor = GordoPreferences.eyeColor;
		if (eyeColor == 0)
		{
			particleRenderer.enabled = false;
		}
		else if (eyeColor == 1)
		{
			particleRenderer.material = redParticleMaterial;
		}
		else if (eyeColor == 2)
		{
			particleRenderer.material = greenParticleMaterial;
		}
		else if (eyeColor == 3)
		{
			particleRenderer.material = blueParticleMaterial;
		}
		else if (eyeColor == 4)
		{
			particleRenderer.material = magentaParticleMaterial;
		}
		else if (eyeColor == 5)
		{
			particleRenderer.material = yellowParticleMaterial;
		}
		else if (eyeColor == 6)
		{
			particleRenderer.material = cyanParticleMaterial;
		}
		else if (eyeColor == 7)
		{
			particleRenderer.material = whiteParticleMaterial;
		}
	}
}
