/*
 * Start recolours named scene objects to show progress read from the static BodyTriggerJS.level.
 * Update loads the next scene when btnplay is touched. Both methods work with the level taken
 * modulo 8.
 */
using System;
using UnityEngine;


[System.Serializable]
public class Play : MonoBehaviour
{
	public GUITexture btnplay;
	public Texture btnwhite;
	public Texture btnred;
	
	public Play(){
	}
	
	public virtual void Start()
	{
	// The blocks below add up: level n recolours stages 1 through n. Each stage k sets Filk and
	// Base(k+1)ext white and Base(k+1)int red. For example, level 11 gives 11%8=3, which recolours
	// Fil1 to Fil3 and Base2 to Base4. Levels 0 and 7 change nothing.
	int level = BodyTriggerJS.level%8;
	if (level==6)
	{
	GameObject var_fil6 = GameObject.Find("Fil6");
	GameObject var_base7ext = GameObject.Find("Base7ext");
	GameObject var_base7int = GameObject.Find("Base7int");
	
	var_fil6.renderer.material.mainTexture=btnwhite;
	var_base7ext.renderer.material.mainTexture=btnwhite;
	var_base7int.renderer.material.mainTexture=btnred;
	}
	if (level==5 || level==6)
	{
	GameObject var_fil5 = GameObject.Find("Fil5");
	GameObject var_base6ext = GameObject.Find("Base6ext");
	GameObject var_base6int = GameObject.Find("Base6int");
	
	var_fil5.renderer.material.mainTexture=btnwhite;
	var_base6ext.renderer.material.mainTexture=btnwhite;
	var_base6int.renderer.material.mainTexture=btnred;
	}
	if (level==4 || level==5 || level==6)
	{
	GameObject var_fil4 = GameObject.Find("Fil4");
	GameObject var_base5ext = GameObject.Find("Base5ext");
	GameObject var_base5int = GameObject.Find("Base5int");
	var_fil4.renderer.material.mainTexture=btnwhite;
	var_base5ext.renderer.material.mainTexture=btnwhite;
	var_base5int.renderer.material.mainTexture=btnred;
	}
	if (level==3 || level==4 || level==5 || level==6)
	{
	GameObject var_fil3 = GameObject.Find("Fil3");
	GameObject var_base4ext = GameObject.Find("Base4ext");
	GameObject var_base4int = GameObject.Find("Base4int");
	var_fil3.renderer.material.mainTexture=btnwhite;
	var_base4ext.renderer.material.mainTexture=btnwhite;
	var_base4int.renderer.material.mainTexture=btnred;
	}
	if (level==2 || level==3 || level==4 ||level==5 || level==6)
	{
	GameObject var_fil2 = GameObject.Find("Fil2");
	GameObject var_base3ext = GameObject.Find("Base3ext");
	GameObject var_base3int = GameObject.Find("Base3int");
	var_fil2.renderer.material.mainTexture=btnwhite;
	var_base3ext.renderer.material.mainTexture=btnwhite;
	var_base3int.renderer.material.mainTexture=btnred;
	}
	if (level==1 || level==2 || level==3 || level==4 || level==5 || level==6)
	{
	GameObject var_fil1 = GameObject.Find("Fil1");
	GameObject var_base2ext = GameObject.Find("Base2ext");
	GameObject var_base2int = GameObject.Find("Base2int");
	var_fil1.renderer.material.mainTexture=btnwhite;
	var_base2ext.renderer.material.mainTexture=btnwhite;
	var_base2int.renderer.material.mainTexture=btnred;
	}
	}
	
	public virtual void Update()
	{
		foreach(Touch touch in Input.touches){
			if(btnplay.HitTest(touch.position)){					
				// Level 0, and any level whose next value wraps to a multiple of 8, restarts at
				// scene 1, so scene 0 is never loaded from here.
				if (BodyTriggerJS.level==0 || (BodyTriggerJS.level + 1)%8==0){
					Application.LoadLevel(1);
				}
				else{
					// Otherwise the next scene is level+1 wrapped by 8. For example, level 3 loads
					// scene 4 and level 9 loads scene 2.
					int level = (BodyTriggerJS.level + 1)%8;
					Application.LoadLevel(level);
					}
			}
		}
	}
}
