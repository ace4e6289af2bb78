/*
 * Pairs the label shown on a toggle with its scene object.
 */
using System;
using UnityEngine;

[Serializable]
public class Accessory
{
	public string title;
	
	public GameObject @object;
}
