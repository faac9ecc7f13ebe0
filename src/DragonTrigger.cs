/*
 * Plays the dragon's animation and a one-shot sound the first time an object tagged Player enters
 * this trigger, then destroys the dragon after animationLength seconds.
 */
using System;using Boo.Lang;using Boo.Lang.Runtime;using UnityEngine;using UnityScript.Lang;

[Serializable]
public class DragonTrigger : MonoBehaviour
{
	
	public GameObject dragonObject;
	
	public AudioClip dragonSound;
	
	public float animationLength;
	
	private bool hasTriggered;
	
	public DragonTrigger()
	{
	}
	
	public virtual void OnTriggerEnter(object theCollider)
	{
		// The collider's gameObject and tag are read through late-bound property lookups.
		// hasTriggered makes every entry after the first do nothing.
		if ((RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(theCollider, "gameObject"), "tag"), "Player") && !hasTriggered))
		{
			dragonObject.animation.Play();
			dragonObject.audio.PlayOneShot(dragonSound);
			hasTriggered = true;
			UnityEngine.Object.Destroy(dragonObject, animationLength);
		}
	}
	
	public virtual void Main()
	{
	}
}
