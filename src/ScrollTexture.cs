/*
 * Each frame sets the material's texture offset from elapsed time, scrolling it at a constant
 * speed on each axis.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ScrollTexture : MonoBehaviour
{
	
	public float scrollSpeed = 0.5F;
	public float scrollSpeed2;
	
	void Update ()
	{
		// For example, at 4 seconds with speed 0.5 the x offset is 2.0.
		float offset = Time.time * scrollSpeed;
		float offset2 = Time.time * scrollSpeed2;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(offset, offset2);
	}
}
