/*
 * Shows the player's blue potion stock as a number near the bottom of the screen. FixedUpdate
 * re-reads the count from PlayerPrefs every physics step and clears the static MsgOn flag once
 * SceneLoad.Loading is set, while Start sets it again. OnGUI, while MsgOn holds, picks a font by
 * screen height and a horizontal position by PlayerPrefsLevel.SysScreenRatio, then draws the
 * count.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;

[Serializable]
public class ActionPotionBlueDisplay : MonoBehaviour
{
	public int PlayerPotionSpeedStock;

	/// <summary>
	/// Static, so one flag serves every instance of this class: any instance's Start shows the
	/// count and a scene load hides it for all of them.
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
	/// Fractions of Screen.width for the label's left edge, one per ratio band in OnGUI; e.g. 0.5
	/// on a 1920-wide screen puts the label at x = 960.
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
		// A missing key reads as 0, so the label then shows 0.
		PlayerPotionSpeedStock = PlayerPrefs.GetInt("PlayerBluePotionStock");
		if (SceneLoad.Loading)
		{
			MsgOn = false;
		}
	}

	public virtual void OnGUI()
	{
		if (MsgOn)
		{
			// Bands are tested in rising order; e.g. a 1080-pixel-high screen falls in 1080..1198
			// and gets FontSize66. With no matching band, the font set earlier stays.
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
			// Worked case: 1920x1080 with SysScreenRatio 1.77 falls in 1.749..1.799, so the
			// label's top-left corner is at x = 1920 * InputCenter175 and y = 1080 * 0.88 = 950.4.
			// A ratio in no band draws nothing.
			if (((PlayerPrefsLevel.SysScreenRatio >= 1f) && (PlayerPrefsLevel.SysScreenRatio < 1.499f)))
			{
				GUI.Label(new Rect((Screen.width * InputCenter100), (Screen.height * 0.88f), 1000, 500), PlayerPotionSpeedStock.ToString());
			}
			if (((PlayerPrefsLevel.SysScreenRatio >= 1.5f) && (PlayerPrefsLevel.SysScreenRatio < 1.599f)))
			{
				GUI.Label(new Rect((Screen.width * InputCenter150), (Screen.height * 0.88f), 1000, 500), PlayerPotionSpeedStock.ToString());
			}
			if (((PlayerPrefsLevel.SysScreenRatio >= 1.6f) && (PlayerPrefsLevel.SysScreenRatio < 1.649f)))
			{
				GUI.Label(new Rect((Screen.width * InputCenter160), (Screen.height * 0.88f), 1000, 500), PlayerPotionSpeedStock.ToString());
			}
			if (((PlayerPrefsLevel.SysScreenRatio >= 1.649f) && (PlayerPrefsLevel.SysScreenRatio < 1.699f)))
			{
				GUI.Label(new Rect((Screen.width * InputCenter165), (Screen.height * 0.88f), 1000, 500), PlayerPotionSpeedStock.ToString());
			}
			if (((PlayerPrefsLevel.SysScreenRatio >= 1.7f) && (PlayerPrefsLevel.SysScreenRatio < 1.749f)))
			{
				GUI.Label(new Rect((Screen.width * InputCenter170), (Screen.height * 0.88f), 1000, 500), PlayerPotionSpeedStock.ToString());
			}
			if (((PlayerPrefsLevel.SysScreenRatio >= 1.749f) && (PlayerPrefsLevel.SysScreenRatio < 1.799f)))
			{
				GUI.Label(new Rect((Screen.width * InputCenter175), (Screen.height * 0.88f), 1000, 500), PlayerPotionSpeedStock.ToString());
			}
			if (((PlayerPrefsLevel.SysScreenRatio >= 1.8f) && (PlayerPrefsLevel.SysScreenRatio < 2.999f)))
			{
				GUI.Label(new Rect((Screen.width * InputCenter180), (Screen.height * 0.88f), 1000, 500), PlayerPotionSpeedStock.ToString());
			}
		}
	}

	public virtual void Main()
	{
	}

}
