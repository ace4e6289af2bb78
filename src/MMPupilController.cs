/*
 * Every frame, this re-applies the global pupil style and eye colour preferences to this object's
 * renderer and its ParticleRenderer, so a preference change shows on the next Update without any
 * notification.
 */
using UnityEngine;

[System.Serializable]
public class MMPupilController : MonoBehaviour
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
		// A ParticleRenderer must be on the same GameObject, because it is fetched fresh each
		// frame and used unconditionally below.
		ParticleRenderer particleEffect = (ParticleRenderer)gameObject.GetComponent(typeof(ParticleRenderer));
		// Both renderers are re-enabled and the colour reset to white first, so each case only has
		// to switch something off or change it; a value outside the cases keeps this visible white
		// default, with the glow still on its last material.
		particleEffect.enabled = true;

		GetComponent<Renderer>().enabled = true;
		GetComponent<Renderer>().material.color = Color.white;

		switch (MMPreferences.pupilStyle)
		{
			case 0:
				GetComponent<Renderer>().enabled = false;
				break;

			case 1:
				GetComponent<Renderer>().material.color = Color.black;
				break;

			case 2:
				// pupils shown
				break;
		}

		switch (MMPreferences.eyeColor)
		{
			// Zero turns the glow off; values 1 to 7 each select one of the seven assigned
			// materials.
			case 0:
				particleEffect.enabled = false;
				break;

			case 1:
				particleEffect.material = redParticleMaterial;
				break;

			case 2:
				particleEffect.material = greenParticleMaterial;
				break;

			case 3:
				particleEffect.material = blueParticleMaterial;
				break;

			case 4:
				particleEffect.material = magentaParticleMaterial;
				break;

			case 5:
				particleEffect.material = yellowParticleMaterial;
				break;

			case 6:
				particleEffect.material = cyanParticleMaterial;
				break;

			case 7:
				particleEffect.material = whiteParticleMaterial;
				break;
		}
	}
}
