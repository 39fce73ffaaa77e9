/*
 * At startup, turns off physics collisions between helicoptero's collider and each of the
 * helicegrande and helicepequeno colliders.
 */
using System;
using UnityEngine;


[System.Serializable]
public class Helice : MonoBehaviour
{
	public Transform helicegrande;
	public Transform helicepequeno;
	public Transform helicoptero;
	public int angulo;
	
	public Helice(){
	}
	
	public virtual void Start()
	{
		Physics.IgnoreCollision(helicoptero.collider, helicegrande.collider);
		Physics.IgnoreCollision(helicoptero.collider, helicepequeno.collider);
	}
}
