/*
 * Opens the jaw while Left Shift or the primary mouse button is held and closes it otherwise,
 * passing the eased amount to the mesh morpher every frame.
 */
using UnityEngine;

[System.Serializable]
public class GordoJawController : MonoBehaviour {
	float amountOpen = 0f;
	float speed = 10f;
    public GordoSuperMeshMorpher meshMorpher;
   	public void  Update (){
		if(Input.GetKey(KeyCode.LeftShift) || Input.GetMouseButton(0)) {
			// At a speed of 10 per second, a full open or close takes about 0.1 s.
			amountOpen = Mathf.Min(1f, amountOpen + Time.deltaTime * speed );
		} else {
			amountOpen = Mathf.Max(0f, amountOpen - Time.deltaTime * speed );
		}
		
		// The sine easing makes the jaw open quickly at first, so 0.5 becomes about 0.707.
		float morphAmount = Mathf.Sin(amountOpen * Mathf.PI/2);
		
		meshMorpher.SetMorph(morphAmount);
	}
}
