/*
 * Shows a level texture on this object's renderer, chosen from a level saved in PlayerPrefs under
 * a key picked by the saved PlayerStyle. FixedUpdate starts LoadingPrefsFCN whenever LoadingTGL is
 * clear, and the coroutine keeps the flag set through its wait, so at most one refresh is pending.
 * Every step then re-reads the level for the current style and assigns the matching Level_0 to
 * Level_5 texture.
 */
using System;
using UnityEngine;

[Serializable]
public class PowerUp_LevelBarC : MonoBehaviour
{
	public PowerUp_LevelBarC()
	{
		
	}
	
	public virtual void  Start ()
	{
		LoadingTGL = false;
		return;
	}
	
	/// <summary>
	/// Clears the guard when the behaviour is disabled, so a refresh coroutine that a deactivation
	/// stopped midway does not leave LoadingTGL true.
	/// </summary>
	private void OnDisable ()
	{
		LoadingTGL = false;
	}
	
	/// <summary>
	/// LoadingTGL is set before the first yield, so FixedUpdate sees it true as soon as
	/// StartCoroutine returns; it is cleared once the nested wait finishes.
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
		// Since the coroutine runs up to its first yield at once, PlayerStyle is already loaded
		// for the checks below, even on the first step.
		if (!LoadingTGL)
		{
			StartCoroutine(LoadingPrefsFCN());
		}
		// Style 1 to 5 selects key letter A to E, so style 2 reads
		// PlayerStyleB_PowerSlowRecoverLevel; other styles change nothing.
		if (PlayerStyle == 1)
		{
			LevelBar = PlayerPrefs.GetInt("PlayerStyleA_PowerSlowRecoverLevel");
			// A level outside 0 to 5 matches no branch and keeps the current texture; a missing
			// key reads as 0.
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
			LevelBar = PlayerPrefs.GetInt("PlayerStyleB_PowerSlowRecoverLevel");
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
			LevelBar = PlayerPrefs.GetInt("PlayerStyleC_PowerSlowRecoverLevel");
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
			LevelBar = PlayerPrefs.GetInt("PlayerStyleD_PowerSlowRecoverLevel");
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
			LevelBar = PlayerPrefs.GetInt("PlayerStyleE_PowerSlowRecoverLevel");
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
	/// Clones InstantiateGlow at this position and rotation, parents it here, and raises it 0.5 in
	/// world Y by writing back a copied Vector3.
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
	
	public int PlayerStyle;
	
	public int LevelBar;
	
	public GameObject InstantiateGlow;
	
	/// <summary>
	/// Set while a refresh is pending, so FixedUpdate does not start a second one.
	/// </summary>
	public bool LoadingTGL;
}
