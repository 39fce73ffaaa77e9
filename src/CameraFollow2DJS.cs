/*
 * Each frame moves this object to the target's x and y while keeping its own z depth.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CameraFollow2DJS : MonoBehaviour
{
	public Transform target;
	private Transform cam;
	
	void Start ()
	{
		cam = transform;
	}
	
	void Update ()
	{
		cam.position = new Vector3(target.position.x, target.position.y, cam.position.z);
	}
}
