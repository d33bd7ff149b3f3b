/*
 * Shows a level texture on this object's renderer, chosen from a level saved in PlayerPrefs under
 * a key picked by the saved PlayerStyle. FixedUpdate starts LoadingPrefsFCN whenever LoadingTGL is
 * clear, and the coroutine keeps the flag set through its wait, so at most one refresh is pending.
 * Each step then re-reads the level for the current style and assigns the matching Level_0 to
 * Level_5 texture.
 */
using System;
using UnityEngine;

[Serializable]
public class PowerUp_LevelBarD : MonoBehaviour
{
	public PowerUp_LevelBarD()
	{
		
	}
	
	public virtual void  Start ()
	{
		LoadingTGL = false;
		return;
	}
	
	/// <summary>
	/// A deactivated GameObject stops this behaviour's coroutines and can leave LoadingTGL true;
	/// resetting it on enable lets the refresh start again.
	/// </summary>
	public virtual void  OnEnable ()
	{
		LoadingTGL = false;
		return;
	}
	
	/// <summary>
	/// Sets the flag before yielding, so it is true when control returns to FixedUpdate, and clears
	/// it after the nested wait completes.
	/// </summary>
	public virtual System.Collections.IEnumerator  LoadingPrefsFCN ()
	{
		LoadingTGL = true;
		PlayerStyle = PlayerPrefs.GetInt("PlayerStyle");
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
		LoadingTGL = false;
		yield break;
	}
	
	public virtual void  FixedUpdate ()
	{
		if (!LoadingTGL)
		{
			StartCoroutine(LoadingPrefsFCN());
		}
		// Styles 1 to 5 map to key letters A to E, so style 4 reads PlayerStyleD_PowerFastLevel;
		// any other style, such as 0, leaves LevelBar and the texture as they were.
		if (PlayerStyle == 1)
		{
			// GetInt returns 0 when the key is missing, which shows Level_0.
			LevelBar = PlayerPrefs.GetInt("PlayerStyleA_PowerFastLevel");
			// Levels outside 0 to 5 hit no branch, so the previous texture stays.
			if (LevelBar == 0)
			{
				renderer.material.mainTexture = Level_0;
			}
			if (LevelBar == 1)
			{
				renderer.material.mainTexture = Level_1;
			}
			if (LevelBar == 2)
			{
				renderer.material.mainTexture = Level_2;
			}
			if (LevelBar == 3)
			{
				renderer.material.mainTexture = Level_3;
			}
			if (LevelBar == 4)
			{
				renderer.material.mainTexture = Level_4;
			}
			if (LevelBar == 5)
			{
				renderer.material.mainTexture = Level_5;
			}
		}
		if (PlayerStyle == 2)
		{
			LevelBar = PlayerPrefs.GetInt("PlayerStyleB_PowerFastLevel");
			if (LevelBar == 0)
			{
				renderer.material.mainTexture = Level_0;
			}
			if (LevelBar == 1)
			{
				renderer.material.mainTexture = Level_1;
			}
			if (LevelBar == 2)
			{
				renderer.material.mainTexture = Level_2;
			}
			if (LevelBar == 3)
			{
				renderer.material.mainTexture = Level_3;
			}
			if (LevelBar == 4)
			{
				renderer.material.mainTexture = Level_4;
			}
			if (LevelBar == 5)
			{
				renderer.material.mainTexture = Level_5;
			}
		}
		if (PlayerStyle == 3)
		{
			LevelBar = PlayerPrefs.GetInt("PlayerStyleC_PowerFastLevel");
			if (LevelBar == 0)
			{
				renderer.material.mainTexture = Level_0;
			}
			if (LevelBar == 1)
			{
				renderer.material.mainTexture = Level_1;
			}
			if (LevelBar == 2)
			{
				renderer.material.mainTexture = Level_2;
			}
			if (LevelBar == 3)
			{
				renderer.material.mainTexture = Level_3;
			}
			if (LevelBar == 4)
			{
				renderer.material.mainTexture = Level_4;
			}
			if (LevelBar == 5)
			{
				renderer.material.mainTexture = Level_5;
			}
		}
		if (PlayerStyle == 4)
		{
			LevelBar = PlayerPrefs.GetInt("PlayerStyleD_PowerFastLevel");
			if (LevelBar == 0)
			{
				renderer.material.mainTexture = Level_0;
			}
			if (LevelBar == 1)
			{
				renderer.material.mainTexture = Level_1;
			}
			if (LevelBar == 2)
			{
				renderer.material.mainTexture = Level_2;
			}
			if (LevelBar == 3)
			{
				renderer.material.mainTexture = Level_3;
			}
			if (LevelBar == 4)
			{
				renderer.material.mainTexture = Level_4;
			}
			if (LevelBar == 5)
			{
				renderer.material.mainTexture = Level_5;
			}
		}
		if (PlayerStyle == 5)
		{
			LevelBar = PlayerPrefs.GetInt("PlayerStyleE_PowerFastLevel");
			if (LevelBar == 0)
			{
				renderer.material.mainTexture = Level_0;
			}
			if (LevelBar == 1)
			{
				renderer.material.mainTexture = Level_1;
			}
			if (LevelBar == 2)
			{
				renderer.material.mainTexture = Level_2;
			}
			if (LevelBar == 3)
			{
				renderer.material.mainTexture = Level_3;
			}
			if (LevelBar == 4)
			{
				renderer.material.mainTexture = Level_4;
			}
			if (LevelBar == 5)
			{
				renderer.material.mainTexture = Level_5;
			}
		}
		return;
	}
	
	/// <summary>
	/// Clones InstantiateGlow at this transform, parents it here and lifts it 0.5 in world Y: an
	/// object at y = 1 ends with its glow at y = 1.5.
	/// </summary>
	public virtual void  GoInstantiate ()
	{
		var glow = (GameObject) GameObject.Instantiate(InstantiateGlow, transform.position, transform.rotation);
		glow.name = "FX_ShiningCrystal";
		glow.transform.parent = gameObject.transform;
		var raisedY = glow.transform.position.y + 0.5f;
		var glowPosition = glow.transform.position;
		glowPosition.y = raisedY;
		glow.transform.position = glowPosition;
		return;
	}
	
	public virtual void  Main ()
	{
		return;
	}
	
	public Texture2D Level_0;
	
	public Texture2D Level_1;
	
	public Texture2D Level_2;
	
	public Texture2D Level_3;
	
	public Texture2D Level_4;
	
	public Texture2D Level_5;
	
	/// <summary>
	/// Replaced by each refresh, so an Inspector value lasts at most one step.
	/// </summary>
	public int PlayerStyle;
	
	public int LevelBar;
	
	public GameObject InstantiateGlow;
	
	public bool LoadingTGL;
}
