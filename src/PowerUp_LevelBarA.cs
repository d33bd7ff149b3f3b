/*
 * Level bar for the slow power: each physics step it shows one of six textures for the current
 * style's PowerSlowLevel value in PlayerPrefs. The selected style is reloaded by a coroutine
 * guarded by LoadingTGL, at most about once every 0.3 seconds. GoInstantiate spawns a glow effect
 * just above the bar when called from outside.
 */
using System;
using Boo.Lang;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//World: Player Stat UIs
//This Script handles PowerUp Textures by PlayerPrefs
[System.Serializable]
public class PowerUp_LevelBarA : MonoBehaviour {
	public Texture2D Level_0;
	public Texture2D Level_1;
	public Texture2D Level_2;
	public Texture2D Level_3;
	public Texture2D Level_4;
	public Texture2D Level_5;
	public int PlayerStyle;
	public int LevelBar;
    public GameObject InstantiateGlow;
	/// <summary>
	/// True while LoadingPrefsFCN is waiting; it stops FixedUpdate from starting a new reload
	/// coroutine every physics step.
	/// </summary>
	public	bool LoadingTGL;
	
	public virtual	void Start(){
		LoadingTGL	=	false;
	}

	/// <summary>
	/// Clears the flag on re-enable, since deactivating a GameObject stops its coroutines and could
	/// leave the flag stuck true, which would block every later reload.
	/// </summary>
	void OnEnable(){
		LoadingTGL	=	false;
	}
	
	public virtual IEnumerator LoadingPrefsFCN(){
		LoadingTGL	=	true;
		PlayerStyle	=	PlayerPrefs.GetInt("PlayerStyle");
		// PlayerStyle is read before the wait, so a style change is seen within one interval,
		// while the level below is still read every step.
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
		LoadingTGL	=	false;
	}

	public virtual	void FixedUpdate(){
		if(!LoadingTGL){
			StartCoroutine(LoadingPrefsFCN());
		}

		// A level outside 0 to 5 or a style outside 1 to 5 leaves the current texture unchanged.
		if(PlayerStyle==1){
			LevelBar	=	PlayerPrefs.GetInt("PlayerStyleA_PowerSlowLevel");
			if(LevelBar==0){
				renderer.material.mainTexture = Level_0;
			}
			if(LevelBar==1){
				renderer.material.mainTexture = Level_1;
			}
			if(LevelBar==2){
				renderer.material.mainTexture = Level_2;
			}
			if(LevelBar==3){
				renderer.material.mainTexture = Level_3;
			}
			if(LevelBar==4){
				renderer.material.mainTexture = Level_4;
			}
			if(LevelBar==5){
				renderer.material.mainTexture = Level_5;
			}
		}
		if(PlayerStyle==2){
			LevelBar	=	PlayerPrefs.GetInt("PlayerStyleB_PowerSlowLevel");
			if(LevelBar==0){
				renderer.material.mainTexture = Level_0;
			}
			if(LevelBar==1){
				renderer.material.mainTexture = Level_1;
			}
			if(LevelBar==2){
				renderer.material.mainTexture = Level_2;
			}
			if(LevelBar==3){
				renderer.material.mainTexture = Level_3;
			}
			if(LevelBar==4){
				renderer.material.mainTexture = Level_4;
			}
			if(LevelBar==5){
				renderer.material.mainTexture = Level_5;
			}
		}
		if(PlayerStyle==3){
			LevelBar	=	PlayerPrefs.GetInt("PlayerStyleC_PowerSlowLevel");
			if(LevelBar==0){
				renderer.material.mainTexture = Level_0;
			}
			if(LevelBar==1){
				renderer.material.mainTexture = Level_1;
			}
			if(LevelBar==2){
				renderer.material.mainTexture = Level_2;
			}
			if(LevelBar==3){
				renderer.material.mainTexture = Level_3;
			}
			if(LevelBar==4){
				renderer.material.mainTexture = Level_4;
			}
			if(LevelBar==5){
				renderer.material.mainTexture = Level_5;
			}
		}
		if(PlayerStyle==4){
			LevelBar	=	PlayerPrefs.GetInt("PlayerStyleD_PowerSlowLevel");
			if(LevelBar==0){
				renderer.material.mainTexture = Level_0;
			}
			if(LevelBar==1){
				renderer.material.mainTexture = Level_1;
			}
			if(LevelBar==2){
				renderer.material.mainTexture = Level_2;
			}
			if(LevelBar==3){
				renderer.material.mainTexture = Level_3;
			}
			if(LevelBar==4){
				renderer.material.mainTexture = Level_4;
			}
			if(LevelBar==5){
				renderer.material.mainTexture = Level_5;
			}
		}
		if(PlayerStyle==5){
			LevelBar	=	PlayerPrefs.GetInt("PlayerStyleE_PowerSlowLevel");
			if(LevelBar==0){
				renderer.material.mainTexture = Level_0;
			}
			if(LevelBar==1){
				renderer.material.mainTexture = Level_1;
			}
			if(LevelBar==2){
				renderer.material.mainTexture = Level_2;
			}
			if(LevelBar==3){
				renderer.material.mainTexture = Level_3;
			}
			if(LevelBar==4){
				renderer.material.mainTexture = Level_4;
			}
			if(LevelBar==5){
				renderer.material.mainTexture = Level_5;
			}
		}
	}
	
    public virtual	void GoInstantiate(){
        GameObject OfferBoardStatus1;
       	// The clone starts at the bar's position and rotation and is parented to the bar, so it
       	// moves and is destroyed with it.
       	OfferBoardStatus1	=	(GameObject)Instantiate(InstantiateGlow,transform.position,transform.rotation);
       	OfferBoardStatus1.name	=	"FX_ShiningCrystal";
       	OfferBoardStatus1.transform.parent	=	gameObject.transform;
       	// Vector3 is a struct, so the position is copied, its y is raised by 0.5 world units, and
       	// the copy is written back; assigning transform.position.y directly does not compile.
       	float NewYPosition	=	OfferBoardStatus1.transform.position.y+0.5f;
       	Vector3 NewPosition;
       	NewPosition			=	OfferBoardStatus1.transform.position;
       	NewPosition.y			=	NewYPosition;
       	OfferBoardStatus1.transform.position	=	NewPosition;
    }
}
