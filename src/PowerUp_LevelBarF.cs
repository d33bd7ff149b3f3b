/*
 * Shows a level-bar texture for the player's current style by polling PlayerPrefs. A self-gating
 * coroutine refreshes PlayerStyle from the "PlayerStyle" key, then waits 0.3 s before it can run
 * again. Meanwhile FixedUpdate re-reads the chosen style's PowerFastRecoverLevel key on every
 * fixed step and sets the renderer's main texture to the matching Level_ texture. GoInstantiate
 * separately spawns a glow effect as a child of this object.
 */
using UnityEngine;
using System.Collections;

public class PowerUp_LevelBarF : MonoBehaviour {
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
	/// True while LoadingPrefsFCN is running; FixedUpdate starts a new refresh only when it is
	/// false.
	/// </summary>
	public bool LoadingTGL ;

	// Use this for initialization
	void Start () {
		LoadingTGL = false;
	}

	void OnDisable () {
		// If the coroutine is stopped mid-wait, as happens when the GameObject is deactivated, the
		// flag would stay true and FixedUpdate would never restart it; clearing it here lets
		// polling resume on re-enable.
		LoadingTGL = false;
	}

	public IEnumerator LoadingPrefsFCN () {
		LoadingTGL = true;
		PlayerStyle = PlayerPrefs.GetInt ("PlayerStyle");
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.3f));
		LoadingTGL = false;
	}

	void FixedUpdate () {
		if (LoadingTGL == false) {
			StartCoroutine (LoadingPrefsFCN ());
		}

		// Style A.
		if (PlayerStyle == 1) {
			// Styles 1 to 5 each read their own level key; any other PlayerStyle, including 0 when
			// the key was never saved, leaves the texture unchanged. Example: style 3 with a
			// stored level of 4 shows Level_4, while a level outside 0 to 5 keeps the previous
			// texture.
			LevelBar = PlayerPrefs.GetInt ("PlayerStyleA_PowerFastRecoverLevel");
			if(LevelBar == 0){renderer.material.mainTexture = Level_0;}
			if(LevelBar == 1){renderer.material.mainTexture = Level_1;}
			if(LevelBar == 2){renderer.material.mainTexture = Level_2;}
			if(LevelBar == 3){renderer.material.mainTexture = Level_3;}
			if(LevelBar == 4){renderer.material.mainTexture = Level_4;}
			if(LevelBar == 5){renderer.material.mainTexture = Level_5;}
		}
		
		// Style B.		
		if (PlayerStyle == 2) {
			LevelBar = PlayerPrefs.GetInt ("PlayerStyleB_PowerFastRecoverLevel");
			if(LevelBar == 0){renderer.material.mainTexture = Level_0;}
			if(LevelBar == 1){renderer.material.mainTexture = Level_1;}
			if(LevelBar == 2){renderer.material.mainTexture = Level_2;}
			if(LevelBar == 3){renderer.material.mainTexture = Level_3;}
			if(LevelBar == 4){renderer.material.mainTexture = Level_4;}
			if(LevelBar == 5){renderer.material.mainTexture = Level_5;}
		}
		
		// Style C.
		if (PlayerStyle == 3) {
			LevelBar = PlayerPrefs.GetInt ("PlayerStyleC_PowerFastRecoverLevel");
			if(LevelBar == 0){renderer.material.mainTexture = Level_0;}
			if(LevelBar == 1){renderer.material.mainTexture = Level_1;}
			if(LevelBar == 2){renderer.material.mainTexture = Level_2;}
			if(LevelBar == 3){renderer.material.mainTexture = Level_3;}
			if(LevelBar == 4){renderer.material.mainTexture = Level_4;}
			if(LevelBar == 5){renderer.material.mainTexture = Level_5;}
		}
		
		// Style D.		
		if (PlayerStyle == 4) {
			LevelBar = PlayerPrefs.GetInt ("PlayerStyleD_PowerFastRecoverLevel");
			if(LevelBar == 0){renderer.material.mainTexture = Level_0;}
			if(LevelBar == 1){renderer.material.mainTexture = Level_1;}
			if(LevelBar == 2){renderer.material.mainTexture = Level_2;}
			if(LevelBar == 3){renderer.material.mainTexture = Level_3;}
			if(LevelBar == 4){renderer.material.mainTexture = Level_4;}
			if(LevelBar == 5){renderer.material.mainTexture = Level_5;}
		}
		
		// Style E.
		if (PlayerStyle == 5) {
			LevelBar = PlayerPrefs.GetInt ("PlayerStyleE_PowerFastRecoverLevel");
			if(LevelBar == 0){renderer.material.mainTexture = Level_0;}
			if(LevelBar == 1){renderer.material.mainTexture = Level_1;}
			if(LevelBar == 2){renderer.material.mainTexture = Level_2;}
			if(LevelBar == 3){renderer.material.mainTexture = Level_3;}
			if(LevelBar == 4){renderer.material.mainTexture = Level_4;}
			if(LevelBar == 5){renderer.material.mainTexture = Level_5;}
		}
		
	}

	public void GoInstantiate () {
		GameObject BBB = (GameObject) Instantiate (InstantiateGlow, transform.position, transform.rotation);
		BBB.name = "FX_ShiningCrystal";
		BBB.transform.parent = gameObject.transform;
		Vector3 BBBPosition = BBB.transform.position;
		// Position is in world space, so the effect ends up 0.5 world units above this object
		// regardless of its scale.
		BBBPosition.y = BBBPosition.y + 0.5f;
		BBB.transform.position = BBBPosition;
	}


}
