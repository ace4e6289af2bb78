/*
 * Shows one accessory at a time. The panel draws a toggle for each Accessory and stores the chosen
 * index in setting. UpdateAccessories then activates the object at that index and deactivates the
 * rest. Load and Save keep setting in PlayerPrefs under accessoryGroupName, and Update reapplies
 * it every frame, so a click shows at once.
 */
using UnityEngine;

[System.Serializable]
public class AccessoryToggler : PreferencePanel
{
	public string accessoryGroupName = "accessoryGroup";
	
	public int setting = 0;
	
	public Accessory[] accessories = null;
	
	public void Update()
	{
		UpdateAccessories();
	}
	
	public override void DoWindow()
	{
		GUILayout.Space(44.0f);
		
		GUILayout.BeginVertical();
		
		GUILayout.BeginHorizontal();
		
		GUILayout.Label("Choose accessories:", "BoldText");
		
		GUILayout.FlexibleSpace();
		
		if (GUILayout.Button(" - OK - ", "ShortButton")) didDismiss = true;
		
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		
		GUILayout.Space(20.0f);
		
		for (var i = 0; i < accessories.Length; i++)
		{
			// Clicking an unchecked toggle moves setting to it, so the row acts as radio buttons.
			if (GUILayout.Toggle(setting == i, accessories[i].title))
			{
				setting = i;
			}
		}
		
		GUILayout.EndHorizontal();
		
		GUILayout.EndVertical();
	}
	
	public override void Save()
	{
		PlayerPrefs.SetInt(accessoryGroupName, setting);
		
		UpdateAccessories();
	}
	
	public override void Load()
	{
		setting = PlayerPrefs.GetInt(accessoryGroupName);
		
		UpdateAccessories();
	}
	
	public virtual void UpdateAccessories()
	{
		for (var i = 0; i < accessories.Length; i++)
		{
			accessories[i].@object.active = (i == setting);
		}
	}
}
