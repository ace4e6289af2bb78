/*
 * Puts a Resources material, chosen by MMPreferences.maskStyle, into the second material slot of
 * the target's SkinnedMeshRenderer, doing the work only when the style changes.
 */
using System;
using UnityEngine;

[Serializable]
public class MMMirrorStyleController : MonoBehaviour {
	
	/// <summary>
	/// Starts at -1 so that the first Update always applies the current style.
	/// </summary>
	private int lastStyle = -1;
	public GameObject target;
	
	public virtual void Update () {
		if (MMPreferences.maskStyle == lastStyle) return;
		lastStyle = MMPreferences.maskStyle;
		
		string myMat = null;
		switch ( MMPreferences.maskStyle ) {
			case 0:
				myMat = "ClassicColor";
				break;
			case 1:
				myMat = "WhitePlastic";
				break;
			case 2:
				myMat = "LeatherFace";
				break;
			case 3:
				myMat = "MatteGray";
				break;
			case 4:
				myMat = "Bronze";
				break;
			case 5:
				myMat = "Silver";
				break;
			case 6:
				myMat = "Gold";
				break;
			case 7:
				myMat = "Chrome";
				break;
		}
		
		UnityEngine.Object matForStyle = Resources.Load("materials/" + myMat);
		
		SkinnedMeshRenderer skinnedMeshRenderer = (SkinnedMeshRenderer) target.transform.GetComponent(typeof (SkinnedMeshRenderer));
		// Renderer.materials returns a copy, so slot 1 is changed on the array and the array is
		// assigned back; the renderer needs at least two materials.
		Material[] mats = skinnedMeshRenderer.materials;
		mats[1] = (Material)matForStyle;
		skinnedMeshRenderer.materials = mats;
	}
}
