/*
 * Swaps the mask material whenever the mask style preference changes, loading one of eight named
 * materials from the Resources "materials" folder.
 */
using System;
using UnityEngine;

[Serializable]
public class MMAltMirrorStyleController : MonoBehaviour
{
	private int lastStyle;

	/// <summary>
	/// A value of -1 matches no style, so the first Update always applies a material.
	/// </summary>
	public MMAltMirrorStyleController() => lastStyle = -1;

	public virtual void Update()
	{
		int nextStyle = MMPreferences.maskStyle;
		if (nextStyle == lastStyle) return;
		lastStyle = nextStyle;
		string matName = null;
		switch (nextStyle)
		{
			case 0:
				matName = "ClassicColor";
				break;
			case 1:
				matName = "WhitePlastic";
				break;
			case 2:
				matName = "LeatherFace";
				break;
			case 3:
				matName = "MatteGray";
				break;
			case 4:
				matName = "Bronze";
				break;
			case 5:
				matName = "Silver";
				break;
			case 6:
				matName = "Gold";
				break;
			case 7:
				matName = "Chrome";
				break;
		}
		Renderer maskRenderer = gameObject.GetComponent<Renderer>();
		maskRenderer.material = Resources.Load("materials/" + matName) as Material;
	}
}
