/*
 * While FrostyPreferences.floating holds, bobs its object verticalFloatScale units in local y and
 * rolls it up to 7 degrees; otherwise resets both.
 */
using UnityEngine;

[System.Serializable]
public class FrostyFloatingController : MonoBehaviour
{
	public float verticalFloatScale = 10.0f;
	
	public void Update()
	{
		var t = transform;
		
		if (FrostyPreferences.floating)
		{
			t.localPosition = new Vector3(0.0f, Mathf.Sin(Time.time) * verticalFloatScale, 0.0f);
			t.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Cos(Time.time) * 7.0f);
		}
		else
		{
			t.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			t.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
		}
	}
}
