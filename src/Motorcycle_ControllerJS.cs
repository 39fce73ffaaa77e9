using System;
using UnityEngine;

[System.Serializable]
public class Motorcycle_ControllerJS : MonoBehaviour
{
	// Set by Colision when the rider hits Flama or Diamantesalto.
	public static bool crash;
	public static bool jumpdiamant;
	public static GameObject maderarampa;
	
	public virtual void Start()
	{
		// Found while still active, then hidden until Colision switches it on.
		maderarampa = GameObject.Find("maderarampa");
		maderarampa.active = false;
	}
}
