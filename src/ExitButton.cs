/*
 * Quits the application when any current touch lands inside the exit button's on-screen texture.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ExitButton : MonoBehaviour
{	
	public GUITexture btnexit;
	
	public ExitButton(){
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		foreach(Touch touch in Input.touches){
			if(btnexit.HitTest(touch.position)){
				Application.Quit();
			}
		}
	}
}
