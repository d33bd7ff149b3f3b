/*
 * Draws ActionInGameInfoSetup.PlayerCoins as a text label in OnGUI while the static ShowGUI flag
 * is true, sized by screen height and faded by the static GUIAlpha. OnGUI first picks
 * GUI.skin.font from Screen.height, then sets the alpha of GUI.color to GUIAlpha tenths. It
 * finally places the label at a horizontal fraction chosen from SysScreenRatio through the
 * Input100 to Input180 fields. Start hides the label and resets the fade to fully opaque.
 */
using UnityEngine;

[System.Serializable]
public class InGameFinishedDisplayPlayerCoins : MonoBehaviour
{
	[System.NonSerialized]
	public static bool ShowGUI;
	/// <summary>
	/// Static fade level from 0 to 10, read in OnGUI as alpha = GUIAlpha / 10. Values outside that
	/// range leave GUI.color untouched.
	/// </summary>
	[System.NonSerialized]
	public static int GUIAlpha;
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
	/// Fractions of Screen.width used as the label's left edge, one per aspect-ratio band: Input100
	/// for ratios 1.0 to 1.499, Input150 for 1.5 to 1.599, and so on up to Input180 for 1.8 to
	/// 2.999.
	/// </summary>
	public float Input100;
	public float Input150;
	public float Input160;
	public float Input165;
	public float Input170;
	public float Input175;
	public float Input180;
	public virtual void  Start ()
	{
		// Both fields are static, so this reset hides the label and restores full opacity for
		// every instance.
		ShowGUI = false;
		GUIAlpha = 10;
	}
	public virtual void  Update ()
	{
	}
	public virtual void  OnGUI ()
	{
		// Uses the same height bands as the best time display up to 1199, except that heights of
		// 1200 to 1298 use FontSize74 and heights of 1300 or more use FontSize92.
		if (Screen.height >= 1 && Screen.height < 399) {
			GUI.skin.font = FontSize20;
		}
		if (Screen.height >= 400 && Screen.height < 431) {
			GUI.skin.font = FontSize22;
		}
		if (Screen.height >= 432 && Screen.height < 479) {
			GUI.skin.font = FontSize25;
		}
		if (Screen.height >= 480 && Screen.height < 539) {
			GUI.skin.font = FontSize28;
		}
		if (Screen.height >= 540 && Screen.height < 599) {
			GUI.skin.font = FontSize32;
		}
		if (Screen.height >= 600 && Screen.height < 639) {
			GUI.skin.font = FontSize36;
		}
		if (Screen.height >= 640 && Screen.height < 719) {
			GUI.skin.font = FontSize39;
		}
		if (Screen.height >= 720 && Screen.height < 799) {
			GUI.skin.font = FontSize44;
		}
		if (Screen.height >= 800 && Screen.height < 959) {
			GUI.skin.font = FontSize48;
		}
		if (Screen.height >= 960 && Screen.height < 1079) {
			GUI.skin.font = FontSize58;
		}
		if (Screen.height >= 1080 && Screen.height < 1199) {
			GUI.skin.font = FontSize66;
		}
		if (Screen.height >= 1200 && Screen.height < 1299) {
			GUI.skin.font = FontSize74;
		}
		if (Screen.height >= 1300) {
			GUI.skin.font = FontSize92;
		}
		// Only the alpha channel of GUI.color is replaced, keeping its tint, and the new alpha
		// applies to the label drawn below; for example, GUIAlpha 7 sets alpha to 0.7.
		if (GUIAlpha == 10) {
			float ftt = 1;
			var ttc = GUI.color;
			ttc.a = ftt;
			GUI.color = ttc;
		}
		if (GUIAlpha == 9) {
			float ftt = 0.9F;
			var ttc = GUI.color;
			ttc.a = ftt;
			GUI.color = ttc;
		}
		if (GUIAlpha == 8) {
			float ftt = 0.8F;
			var ttc = GUI.color;
			ttc.a = ftt;
			GUI.color = ttc;
		}
		if (GUIAlpha == 7) {
			float ftt = 0.7F;
			var ttc = GUI.color;
			ttc.a = ftt;
			GUI.color = ttc;
		}
		if (GUIAlpha == 6) {
			float ftt = 0.6F;
			var ttc = GUI.color;
			ttc.a = ftt;
			GUI.color = ttc;
		}
		if (GUIAlpha == 5) {
			float ftt = 0.5F;
			var ttc = GUI.color;
			ttc.a = ftt;
			GUI.color = ttc;
		}
		if (GUIAlpha == 4) {
			float ftt = 0.4F;
			var ttc = GUI.color;
			ttc.a = ftt;
			GUI.color = ttc;
		}
		if (GUIAlpha == 3) {
			float ftt = 0.3F;
			var ttc = GUI.color;
			ttc.a = ftt;
			GUI.color = ttc;
		}
		if (GUIAlpha == 2) {
			float ftt = 0.2F;
			var ttc = GUI.color;
			ttc.a = ftt;
			GUI.color = ttc;
		}
		if (GUIAlpha == 1) {
			float ftt = 0.1F;
			var ttc = GUI.color;
			ttc.a = ftt;
			GUI.color = ttc;
		}
		if (GUIAlpha == 0) {
			float ftt = 0;
			var ttc = GUI.color;
			ttc.a = ftt;
			GUI.color = ttc;
		}
		// The label's top edge is fixed at 0.67 of the screen height. For example, with a
		// SysScreenRatio of 2.0, Screen.width 2160, Screen.height 1080 and Input180 of 0.45, the
		// label starts at x = 972 and y = 723.6.
		if (ShowGUI) {
			if (ActionInGameInfoSetup.SysScreenRatio >= 1 && ActionInGameInfoSetup.SysScreenRatio < 1.499f) {
				GUI.Label(new Rect((Screen.width*Input100), (Screen.height*0.67f), 500, 500), ActionInGameInfoSetup.PlayerCoins.ToString());
			}
			if (ActionInGameInfoSetup.SysScreenRatio >= 1.500f && ActionInGameInfoSetup.SysScreenRatio < 1.599f) {
				GUI.Label(new Rect((Screen.width*Input150), (Screen.height*0.67f), 500, 500), ActionInGameInfoSetup.PlayerCoins.ToString());
			}
			if (ActionInGameInfoSetup.SysScreenRatio >= 1.600f && ActionInGameInfoSetup.SysScreenRatio < 1.649f) {
				GUI.Label(new Rect((Screen.width*Input160), (Screen.height*0.67f), 500, 500), ActionInGameInfoSetup.PlayerCoins.ToString());
			}
			if (ActionInGameInfoSetup.SysScreenRatio >= 1.649f && ActionInGameInfoSetup.SysScreenRatio < 1.699f) {
				GUI.Label(new Rect((Screen.width*Input165), (Screen.height*0.67f), 500, 500), ActionInGameInfoSetup.PlayerCoins.ToString());
			}
			if (ActionInGameInfoSetup.SysScreenRatio >= 1.700f && ActionInGameInfoSetup.SysScreenRatio < 1.749f) {
				GUI.Label(new Rect((Screen.width*Input170), (Screen.height*0.67f), 500, 500), ActionInGameInfoSetup.PlayerCoins.ToString());
			}
			if (ActionInGameInfoSetup.SysScreenRatio >= 1.749f && ActionInGameInfoSetup.SysScreenRatio < 1.799f) {
				GUI.Label(new Rect((Screen.width*Input175), (Screen.height*0.67f), 500, 500), ActionInGameInfoSetup.PlayerCoins.ToString());
			}
			if (ActionInGameInfoSetup.SysScreenRatio >= 1.800f && ActionInGameInfoSetup.SysScreenRatio < 2.999f) {
				GUI.Label(new Rect((Screen.width*Input180), (Screen.height*0.67f), 500, 500), ActionInGameInfoSetup.PlayerCoins.ToString());
			}
		}
	}
	public virtual void  GUIFadeIn ()
	{
	}
	public virtual void  Main ()
	{
	}
}
