/*
 * Swaps the second material slot of the target's SkinnedMeshRenderer for a material loaded from
 * Resources "materials/", chosen by the maskStyle preference. The swap runs only when the style
 * differs from the last one applied, so the load happens once per change and not once per frame.
 */
using UnityEngine;

[System.Serializable]
public class GordoMirrorStyleController : MonoBehaviour {
	/// <summary>
	/// Starts at -1 so the first Update always applies a material.
	/// </summary>
	int lastStyle = -1;
    public GameObject target;
   	public void  Update (){
		int style = GordoPreferences.maskStyle;
		if(style == lastStyle) return;
		lastStyle = style;
		
		string materialName = "";
		switch(style){
		case 0: materialName = "ClassicColor"; break;
		case 1: materialName = "WhitePlastic"; break;
		case 2: materialName = "LeatherFace"; break;
		case 3: materialName = "MatteGray"; break;
		case 4: materialName = "Bronze"; break;
		case 5: materialName = "Silver"; break;
		case 6: materialName = "Gold"; break;
		case 7: materialName = "Chrome"; break;
		}
		Object materialToLoad = Resources.Load("materials/" + materialName);
		SkinnedMeshRenderer renderer = target.transform.GetComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;
		
		// The array is edited and then assigned back, because Unity's materials getter returns a
		// copy. The renderer needs at least two slots.
		Material[] materials = renderer.materials;
		materials[1] = materialToLoad as Material;
		renderer.materials = materials;
	}
}
