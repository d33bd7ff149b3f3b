/*
 * Shows a level texture on this object's renderer, chosen from a level saved in PlayerPrefs under
 * a key picked by the saved PlayerStyle. FixedUpdate starts LoadingPrefsFCN whenever LoadingTGL is
 * clear, and the coroutine holds the flag through its wait, so at most one refresh is pending.
 * Each step then re-reads the level for the current style and assigns the matching Level_0 to
 * Level_5 texture.
 */
using System;
using UnityEngine;

[Serializable]
public class PowerUp_LevelBarB : MonoBehaviour
{
	public PowerUp_LevelBarB()
	{
		
	}
	
	public virtual void  Start ()
	{
		LoadingTGL = false;
		return;
	}
	
	/// <summary>
	/// Coroutines stop when the GameObject is deactivated, which can leave LoadingTGL true;
	/// clearing it here lets FixedUpdate start a refresh again.
	/// </summary>
	public virtual void  OnEnable ()
	{
		LoadingTGL = false;
		return;
	}
	
	/// <summary>
	/// The flag is set before the first yield, so it is already true when StartCoroutine returns to
	/// FixedUpdate; it clears only after the nested wait ends.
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
		// Styles 1 to 5 pick key letters A to E, so style 3 reads
		// PlayerStyleC_PowerSlowTimerLevel; any other style, including 0, leaves LevelBar and the
		// texture unchanged.
		if (PlayerStyle == 1)
		{
			// GetInt gives 0 for a missing key, so an unsaved level shows Level_0.
			LevelBar = PlayerPrefs.GetInt("PlayerStyleA_PowerSlowTimerLevel");
			// Only levels 0 to 5 have a texture; a value such as 6 or -1 keeps whatever texture is
			// already shown.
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
			LevelBar = PlayerPrefs.GetInt("PlayerStyleB_PowerSlowTimerLevel");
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
			LevelBar = PlayerPrefs.GetInt("PlayerStyleC_PowerSlowTimerLevel");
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
			LevelBar = PlayerPrefs.GetInt("PlayerStyleD_PowerSlowTimerLevel");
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
			LevelBar = PlayerPrefs.GetInt("PlayerStyleE_PowerSlowTimerLevel");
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
	/// Clones InstantiateGlow at this transform and parents it here, then lifts it 0.5 in world Y:
	/// an object at y = 2 gets its glow at y = 2.5.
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
	/// Overwritten by each refresh, so an Inspector value does not survive the first step.
	/// </summary>
	public int PlayerStyle;
	
	public int LevelBar;
	
	public GameObject InstantiateGlow;
	
	public bool LoadingTGL;
}
