/*
 * Each frame, shows at most one accessory from the accessories preference: 1 horns, 2 crown, 3
 * pirate gear, and none for any other value.
 */
using System;
using UnityEngine;

[Serializable]
public class MMAccessoriesController : MonoBehaviour
{
	private Transform crown;

	private Transform pirate;

	private Transform horns;

	public virtual void Awake()
	{
		// These children must exist, because Update uses all three every frame.
		crown = transform.Find("pivot/yorick/Accessories/crown");
		pirate = transform.Find("pivot/yorick/Accessories/pirate_gear");
		horns = transform.Find("pivot/yorick/Accessories/horns");
	}

	public virtual void Update()
	{
		horns.gameObject.active = MMPreferences.accessories == 1;
		crown.gameObject.active = MMPreferences.accessories == 2;
		pirate.gameObject.active = MMPreferences.accessories == 3;
	}
}
