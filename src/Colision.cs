/*
 * Reacts to collisions by exact object name. Flama sets the static crash flag and plays three
 * sounds. Diamante and Diamantesalto are hidden on contact and change static state held by
 * Motorcycle_ControllerJS.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Colision : MonoBehaviour
{
	public AudioClip bonesCrackSound;
	public AudioClip hitSound;
	public AudioClip oohCrowdSound;
	private AudioSource bonesCrackSC;
	private AudioSource hitSC;
	private AudioSource oohCrowdSC;
	
	void OnCollisionEnter(Collision col)
	{
		// The sources are created on the first collision only, and each gets the clips assigned below.
		if(bonesCrackSC==null)
		{
		bonesCrackSC = gameObject.AddComponent<AudioSource>();
    		hitSC = gameObject.AddComponent<AudioSource>();
    		oohCrowdSC = gameObject.AddComponent<AudioSource>();
    
    		bonesCrackSC.playOnAwake = false;
    		hitSC.playOnAwake = false;
    		oohCrowdSC.playOnAwake = false;
    
    		// Linear rolloff makes each sound's volume fall in a straight line with distance from
    		// the listener.
    		bonesCrackSC.rolloffMode = AudioRolloffMode.Linear;
    		hitSC.rolloffMode = AudioRolloffMode.Linear;
    		oohCrowdSC.rolloffMode = AudioRolloffMode.Linear;
    		
    		bonesCrackSC.clip=bonesCrackSound;
    		hitSC.clip=hitSound;
    		oohCrowdSC.clip=oohCrowdSound;
		}
    		
    		// Names are compared exactly, so a renamed or cloned object does not trigger these
    		// branches.
    		if(col.gameObject.name=="Flama")
    		{
    		Debug.Log(col.gameObject.name + " collided with me!");
    		Motorcycle_ControllerJS.crash=true;
			bonesCrackSC.Play();
			hitSC.Play();
			oohCrowdSC.Play();
    		}
    		
    		if(col.gameObject.name=="Diamante")
    		{
    		col.gameObject.active=false;
    		// GameObject.Find only searches active objects, so these lookups must happen before
    		// the madera objects are deactivated below.
    		GameObject var_madera1 = GameObject.Find("madera1");
    		GameObject var_madera2 = GameObject.Find("madera2");
    		GameObject var_madera3 = GameObject.Find("madera3");
    		Motorcycle_ControllerJS.maderarampa.active=true;
    		var_madera1.active=false;
    		var_madera2.active=false;
    		var_madera3.active=false;
    		}
    		if(col.gameObject.name=="Diamantesalto")
    		{
			col.gameObject.active=false;
			// Hides the touched object and raises the static jumpdiamant flag.
			Motorcycle_ControllerJS.jumpdiamant=true;
    		}
	}
}
