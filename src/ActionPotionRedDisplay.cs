/*
 * Shows the player's red potion stock as a number near the bottom of the screen. FixedUpdate
 * reloads the count from PlayerPrefs each physics step and turns the static MsgOn flag off once
 * SceneLoad.Loading is set; Start turns it on. While MsgOn holds, OnGUI chooses a font from the
 * screen height and an x position from PlayerPrefsLevel.SysScreenRatio, then draws the count as a
 * label.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;

[Serializable]
public class ActionPotionRedDisplay : MonoBehaviour
{
	public int PlayerPotionSlowStock;

	/// <summary>
	/// Shared by all instances of this class, so one instance's Start or a scene load switches the
	/// label for every one of them.
	/// </summary>
	[NonSerialized]
	public static bool MsgOn;

	public Font FontSize20;

	public Font FontSize22;

	public Font FontSize25;

	public Font FontSize28;

	public Font FontSize32;

	public Font FontSize36;

	public Font FontSize39;

	public Font FontSize44;

	public Font FontSize48;

	public Font FontSize58;

	public Font FontSize66;

	public Font FontSize74;

	public Font FontSize92;

	/// <summary>
	/// Fractions of Screen.width giving the label's left edge per ratio band; e.g. 0.45 on a
	/// 1280-wide screen gives x = 576.
	/// </summary>
	public float InputCenter100;

	public float InputCenter150;

	public float InputCenter155;

	public float InputCenter160;

	public float InputCenter165;

	public float InputCenter170;

	public float InputCenter175;

	public float InputCenter180;

	public virtual void Start()
	{
		MsgOn = true;
	}

	public virtual void FixedUpdate()
	{
		// Read every physics step, so a stock change saved elsewhere shows up without a callback;
		// a missing key reads as 0.
		PlayerPotionSlowStock = PlayerPrefs.GetInt("PlayerRedPotionStock");
		if (SceneLoad.Loading)
		{
			MsgOn = false;
		}
	}

	public virtual void OnGUI()
	{
		if (MsgOn)
		{
			// Bands rise in order; e.g. a 720-pixel-high screen falls in 720..798 and uses
			// FontSize44. Heights in no band keep the previous font.
			if ((Screen.height >= 1) && (Screen.height < 399))
			{
				GUI.skin.font = FontSize20;
			}
			if ((Screen.height >= 400) && (Screen.height < 431))
			{
				GUI.skin.font = FontSize22;
			}
			if ((Screen.height >= 432) && (Screen.height < 479))
			{
				GUI.skin.font = FontSize25;
			}
			if ((Screen.height >= 480) && (Screen.height < 539))
			{
				GUI.skin.font = FontSize28;
			}
			if ((Screen.height >= 540) && (Screen.height < 599))
			{
				GUI.skin.font = FontSize32;
			}
			if ((Screen.height >= 600) && (Screen.height < 639))
			{
				GUI.skin.font = FontSize36;
			}
			if ((Screen.height >= 640) && (Screen.height < 719))
			{
				GUI.skin.font = FontSize39;
			}
			if ((Screen.height >= 720) && (Screen.height < 799))
			{
				GUI.skin.font = FontSize44;
			}
			if ((Screen.height >= 800) && (Screen.height < 959))
			{
				GUI.skin.font = FontSize48;
			}
			if ((Screen.height >= 960) && (Screen.height < 1079))
			{
				GUI.skin.font = FontSize58;
			}
			if ((Screen.height >= 1080) && (Screen.height < 1199))
			{
				GUI.skin.font = FontSize66;
			}
			if ((Screen.height >= 1200) && (Screen.height < 1535))
			{
				GUI.skin.font = FontSize74;
			}
			if ((Screen.height >= 1536))
			{
				GUI.skin.font = FontSize92;
			}
			// y is always 88% of the height, while the ratio band selects the x fraction; e.g.
			// 1280x800 with SysScreenRatio 1.6 uses InputCenter160 and y = 800 * 0.88 = 704.
			// Ratios outside all bands draw no label.
			if (((PlayerPrefsLevel.SysScreenRatio >= 1f) && (PlayerPrefsLevel.SysScreenRatio < 1.499f)))
			{
				GUI.Label(new Rect((Screen.width * InputCenter100), (Screen.height * 0.88f), 1000, 500), PlayerPotionSlowStock.ToString());
			}
			if (((PlayerPrefsLevel.SysScreenRatio >= 1.5f) && (PlayerPrefsLevel.SysScreenRatio < 1.599f)))
			{
				GUI.Label(new Rect((Screen.width * InputCenter150), (Screen.height * 0.88f), 1000, 500), PlayerPotionSlowStock.ToString());
			}
			if (((PlayerPrefsLevel.SysScreenRatio >= 1.6f) && (PlayerPrefsLevel.SysScreenRatio < 1.649f)))
			{
				GUI.Label(new Rect((Screen.width * InputCenter160), (Screen.height * 0.88f), 1000, 500), PlayerPotionSlowStock.ToString());
			}
			if (((PlayerPrefsLevel.SysScreenRatio >= 1.649f) && (PlayerPrefsLevel.SysScreenRatio < 1.699f)))
			{
				GUI.Label(new Rect((Screen.width * InputCenter165), (Screen.height * 0.88f), 1000, 500), PlayerPotionSlowStock.ToString());
			}
			if (((PlayerPrefsLevel.SysScreenRatio >= 1.7f) && (PlayerPrefsLevel.SysScreenRatio < 1.749f)))
			{
				GUI.Label(new Rect((Screen.width * InputCenter170), (Screen.height * 0.88f), 1000, 500), PlayerPotionSlowStock.ToString());
			}
			if (((PlayerPrefsLevel.SysScreenRatio >= 1.749f) && (PlayerPrefsLevel.SysScreenRatio < 1.799f)))
			{
				GUI.Label(new Rect((Screen.width * InputCenter175), (Screen.height * 0.88f), 1000, 500), PlayerPotionSlowStock.ToString());
			}
			if (((PlayerPrefsLevel.SysScreenRatio >= 1.8f) && (PlayerPrefsLevel.SysScreenRatio < 2.999f)))
			{
				GUI.Label(new Rect((Screen.width * InputCenter180), (Screen.height * 0.88f), 1000, 500), PlayerPotionSlowStock.ToString());
			}
		}
	}

	public virtual void Main()
	{
	}

}
