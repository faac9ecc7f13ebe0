/*
 * Every frame, tints all objects tagged Fountain Water by setting their material's _horizonColor
 * to the sun light's colour multiplied by sunlightTintColor.
 */
using System;using Boo.Lang;using UnityEngine;

[Serializable]
public class FountainTintSync : MonoBehaviour
{
	
	public GameObject sun;
	
	public Color sunlightTintColor;
	
	public FountainTintSync()
	{
		sunlightTintColor = Color.cyan;
	}
	
	public virtual void Update()
	{
		GameObject[] waterObjects = GameObject.FindGameObjectsWithTag("Fountain Water");
		for (int i = 0; i < waterObjects.Length; i++)
		{
			Color color = sun.light.color * sunlightTintColor;
			// Each channel is held between 0.1 and 1: a white sun times the default cyan gives
			// (0,1,1), which is stored as (0.1,1,1).
			color.r = Mathf.Clamp(color.r, 0.1f, 1);
			color.g = Mathf.Clamp(color.g, 0.1f, 1);
			color.b = Mathf.Clamp(color.b, 0.1f, 1);
			waterObjects[i].renderer.material.SetColor("_horizonColor", color);
		}
	}
	
	public virtual void Main()
	{
	}
}
