/*
 * Makes a light flicker by randomly changing its intensity during physics steps.
 */
using System;using Boo.Lang;using UnityEngine;

[Serializable]
public class TorchFlicker : MonoBehaviour
{
	
	public Light torchLight;
	
	public float maxIntensity;
	
	public float minIntensity;
	
	public TorchFlicker()
	{
		maxIntensity = 1f;
		minIntensity = 0.5f;
	}
	
	public virtual void FixedUpdate()
	{
		// Integer Range returns 0 or 1, so about half of the steps set a new intensity between
		// minIntensity and maxIntensity.
		if (UnityEngine.Random.Range(0, 2) == 1)
		{
			torchLight.intensity = UnityEngine.Random.Range(minIntensity, maxIntensity);
		}
	}
	
	public virtual void Main()
	{
	}
}
