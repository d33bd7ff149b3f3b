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
public class PowerUp_LevelBarE : MonoBehaviour
{
	public PowerUp_LevelBarE()
	{
		
	}
	
	public virtual void  Start ()
	{
		LoadingTGL = false;
		return;
	}
	
	/// <summary>
	/// Coroutines end when the GameObject is deactivated, possibly with LoadingTGL still true;
	/// clearing it here lets FixedUpdate start a new refresh.
	/// </summary>
	public virtual void  OnEnable ()
	{
		LoadingTGL = false;
		return;
	}
	
	/// <summary>
	/// The flag goes true before the first yield, so FixedUpdate cannot start a second copy, and
	/// goes false only after the nested wait ends.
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
		// The coroutine runs up to its first yield right away, so PlayerStyle is current for the
		// checks below, even on the first step.
		if (!LoadingTGL)
		{
			StartCoroutine(LoadingPrefsFCN());
		}
		// Style 1 to 5 picks key letter A to E, so style 5 reads PlayerStyleE_PowerFastTimerLevel;
		// other styles change nothing.
		if (PlayerStyle == 1)
		{
			// A missing key reads as 0 and shows Level_0; a value outside 0 to 5 keeps the texture
			// already shown.
			LevelBar = PlayerPrefs.GetInt("PlayerStyleA_PowerFastTimerLevel");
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
			LevelBar = PlayerPrefs.GetInt("PlayerStyleB_PowerFastTimerLevel");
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
			LevelBar = PlayerPrefs.GetInt("PlayerStyleC_PowerFastTimerLevel");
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
			LevelBar = PlayerPrefs.GetInt("PlayerStyleD_PowerFastTimerLevel");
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
			LevelBar = PlayerPrefs.GetInt("PlayerStyleE_PowerFastTimerLevel");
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
	/// Clones InstantiateGlow at this position and rotation, parents it here, then edits a copied
	/// Vector3 and writes it back to raise it 0.5 in world Y.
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
	/// Marks a pending refresh, so FixedUpdate does not start another one.
	/// </summary>
	public bool LoadingTGL;
}
