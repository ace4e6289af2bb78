/*
 * Opens the jaw by rotating it about x while LeftShift or the left mouse button is held, and
 * closes it on release.
 */
using UnityEngine;

[System.Serializable]
public class FrostyJawController : MonoBehaviour
{
	private float amountOpen = 0.0f;
	
	public float speed = 10.0f;
	
	public float rotationForMouthOpen;
	
	public float rotationForMouthClosed = 9.0f;
	
	public FrostySuperMeshMorpher meshMorpher;
	
	public void Update()
	{
		if (Input.GetKey(KeyCode.LeftShift) || Input.GetMouseButton (0))
		{
			// amountOpen stays between 0 and 1; at speed 10, a full open or close takes a tenth of
			// a second.
			amountOpen = Mathf.Min (1.0f, amountOpen + Time.deltaTime * speed);
		}
		else
		{
			amountOpen = Mathf.Max (0.0f, amountOpen - Time.deltaTime * speed);
		}
		
		var amountOpenCurve = Mathf.Sin(amountOpen * Mathf.PI / 2);
		
		var rot = amountOpenCurve * rotationForMouthOpen + (1 - amountOpenCurve) * rotationForMouthClosed;
		
		transform.localEulerAngles = new Vector3(rot, 0.0f, 0.0f);
	}
}
