/*
 * Turns the foliage object and its children on or off when GordoPreferences.showFoliage differs
 * from the last applied value.
 */
using UnityEngine;

public class GordoFoliageController : MonoBehaviour {
	public GameObject foliage;
	
	private bool shown = true;
	
	public void Update () {
		if (GordoPreferences.showFoliage == shown) return;
		shown = GordoPreferences.showFoliage;
		foliage.SetActiveRecursively (shown);
	}
}
