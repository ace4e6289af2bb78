/*
 * Each frame, resets the pupil's mesh renderer to visible and white and turns its particle
 * renderer on, then lets FrostyPreferences override both. pupilStyle controls the mesh and
 * eyeColor controls the glowing particles. Because the defaults are restored first, any setting
 * change shows up on the next frame.
 */
using UnityEngine;

public class FrostyPupilController : MonoBehaviour {

	public void Update () {
		var particles = gameObject.GetComponent<ParticleRenderer>();
		particles.enabled = true;
		GetComponent<Renderer>().enabled = true;
		GetComponent<Renderer>().material.color = Color.white;
		
		// Style 0 hides the solid pupil, 1 tints it black and 2 keeps it white; any other value
		// also keeps the visible white default.
		switch (FrostyPreferences.pupilStyle) {
			case 0:	GetComponent<Renderer>().enabled = false; break;
			case 1:	GetComponent<Renderer>().material.color = Color.black; break;
			case 2: break;
		}
		
		// Colour 0 turns the glow off and 1 to 7 pick a particle material; other values leave the
		// material that was last assigned.
		switch (FrostyPreferences.eyeColor) {
			case 0: particles.enabled = false; break;
			case 1: particles.material = redParticleMaterial; break;
			case 2: particles.material = greenParticleMaterial; break;
			case 3: particles.material = blueParticleMaterial; break;
			case 4: particles.material = magentaParticleMaterial; break;
			case 5: particles.material = yellowParticleMaterial; break;
			case 6: particles.material = cyanParticleMaterial; break;
			case 7: particles.material = whiteParticleMaterial; break;
		}
	}
	
	// public vars for the materials used for the eyes.  For eyes that glow 
	// they're actually particles...
	public Material redParticleMaterial;
	public Material greenParticleMaterial;
	public Material blueParticleMaterial;
	public Material magentaParticleMaterial;
	public Material yellowParticleMaterial;
	public Material cyanParticleMaterial;
	public Material whiteParticleMaterial;
}
