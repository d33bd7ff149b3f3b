/*
 * Draws the coins collected in the level as a "+N" label, adding " X 2" when the
 * DoubleCrystalsPrefs player preference is 1. Each OnGUI pass first sets the GUI.color alpha from
 * the static GUIAlpha step. Then, while the static ShowGUI flag is set, it places the label at 67%
 * of screen height, at a horizontal fraction chosen by the ActionInGameInfoSetup.SysScreenRatio
 * band. Start resets both statics to hidden and fully opaque.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityEngine.SceneManagement;

[Serializable]
public partial class InGameFinishedDisplayNewCoins : MonoBehaviour
{
/// <summary>
/// Static and shared by all instances; Start clears it, so the label stays hidden until it is set.
/// </summary>
public static bool ShowGUI;
/// <summary>
/// Alpha in tenths: OnGUI maps 0..10 to 0.0..1.0, and any other value leaves GUI.color unchanged.
/// </summary>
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
/// Horizontal position as a fraction of Screen.width, one per ratio band: Input100 for 1.0–1.499,
/// Input150 for 1.5–1.599, and so on up to Input180 for 1.8–2.999.
/// </summary>
public float Input100;
public float Input150;
public float Input160;
public float Input165;
public float Input170;
public float Input175;
public float Input180;

public virtual void Start()
{
    ShowGUI = false;
    // 10 means fully opaque in OnGUI's alpha mapping.
    GUIAlpha = 10;
}

public virtual void Update()
{
}

/// <summary>
/// Runs for each GUI event, so the preference is read from PlayerPrefs on every pass, not once.
/// </summary>
public virtual void OnGUI()
{
    // Only the alpha changes; the red, green and blue of GUI.color are kept. For example, GUIAlpha
    // 7 draws the label at 0.7 opacity.
    if(GUIAlpha == 10)
    {
    var color = GUI.color;
	color.a = 1.0f;
	GUI.color = color;
    }
    if(GUIAlpha == 9)
    {
    var color1 = GUI.color;
	color1.a = 0.9f;
	GUI.color = color1;
    }
    if(GUIAlpha == 8)
    {
    var color2 = GUI.color;
	color2.a = 0.8f;
	GUI.color = color2;
    }
    if(GUIAlpha == 7)
    {
    var color3 = GUI.color;
	color3.a = 0.7f;
	GUI.color = color3;
    }
    if(GUIAlpha == 6)
    {
    var color4 = GUI.color;
	color4.a = 0.6f;
	GUI.color = color4;
    }
    if(GUIAlpha == 5)
    {
    var color5 = GUI.color;
	color5.a = 0.5f;
	GUI.color = color5;
    }
    if(GUIAlpha == 4)
    {
    var color6 = GUI.color;
	color6.a = 0.4f;
	GUI.color = color6;
    }
    if(GUIAlpha == 3)
    {
    var color7 = GUI.color;
	color7.a = 0.3f;
	GUI.color = color7;
    }
    if(GUIAlpha == 2)
    {
    var color8 = GUI.color;
	color8.a = 0.2f;
	GUI.color = color8;
    }
    if(GUIAlpha == 1)
    {
    var color9 = GUI.color;
	color9.a = 0.1f;
	GUI.color = color9;
    }
    if(GUIAlpha == 0)
    {
    var color10 = GUI.color;
	color10.a = 0;
	GUI.color = color10;
    }
    if(ShowGUI)
    {
    int GetDoubleCrystalsPrefs = default(int);
    // PlayerPrefs.GetInt returns 0 when the key is absent, so a missing preference shows the plain
    // count; values other than 0 and 1 draw nothing.
    GetDoubleCrystalsPrefs = PlayerPrefs.GetInt("DoubleCrystalsPrefs");
    if(GetDoubleCrystalsPrefs == 0)
    {
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.0f && (ActionInGameInfoSetup.SysScreenRatio < 1.499f))
    {
    // With Screen.width 1024, Screen.height 768 and Input100 0.4, the label starts at x 409.6, y
    // 514.56.
    GUI.Label(new Rect(Screen.width * Input100, Screen.height * 0.67f, 500f, 500f), "+" + ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString());
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.5f && (ActionInGameInfoSetup.SysScreenRatio < 1.599f))
    {
    GUI.Label(new Rect(Screen.width * Input150, Screen.height * 0.67f, 500f, 500f), "+" + ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString());
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.6f && (ActionInGameInfoSetup.SysScreenRatio < 1.649f))
    {
    GUI.Label(new Rect(Screen.width * Input160, Screen.height * 0.67f, 500f, 500f), "+" + ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString());
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.649f && (ActionInGameInfoSetup.SysScreenRatio < 1.699f))
    {
    GUI.Label(new Rect(Screen.width * Input165, Screen.height * 0.67f, 500f, 500f), "+" + ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString());
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.7f && (ActionInGameInfoSetup.SysScreenRatio < 1.749f))
    {
    GUI.Label(new Rect(Screen.width * Input170, Screen.height * 0.67f, 500f, 500f), "+" + ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString());
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.749f && (ActionInGameInfoSetup.SysScreenRatio < 1.799f))
    {
    GUI.Label(new Rect(Screen.width * Input175, Screen.height * 0.67f, 500f, 500f), "+" + ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString());
    }
    // Ratios below 1.0, or 2.999 and above, match no band and draw no label.
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.8f && (ActionInGameInfoSetup.SysScreenRatio < 2.999f))
    {
    GUI.Label(new Rect(Screen.width * Input180, Screen.height * 0.67f, 500f, 500f), "+" + ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString());
    }
    }
    // The number shown is not multiplied; 12 coins read "+12 X 2".
    if(GetDoubleCrystalsPrefs == 1)
    {
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.0f && (ActionInGameInfoSetup.SysScreenRatio < 1.499f))
    {
    GUI.Label(new Rect(Screen.width * Input100, Screen.height * 0.67f, 500f, 500f), "+" + ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString() + " X 2");
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.5f && (ActionInGameInfoSetup.SysScreenRatio < 1.599f))
    {
    GUI.Label(new Rect(Screen.width * Input150, Screen.height * 0.67f, 500f, 500f), "+" + ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString() + " X 2");
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.6f && (ActionInGameInfoSetup.SysScreenRatio < 1.649f))
    {
    GUI.Label(new Rect(Screen.width * Input160, Screen.height * 0.67f, 500f, 500f), "+" + ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString() + " X 2");
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.649f && (ActionInGameInfoSetup.SysScreenRatio < 1.699f))
    {
    GUI.Label(new Rect(Screen.width * Input165, Screen.height * 0.67f, 500f, 500f), "+" + ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString() + " X 2");
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.7f && (ActionInGameInfoSetup.SysScreenRatio < 1.749f))
    {
    GUI.Label(new Rect(Screen.width * Input170, Screen.height * 0.67f, 500f, 500f), "+" + ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString() + " X 2");
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.749f && (ActionInGameInfoSetup.SysScreenRatio < 1.799f))
    {
    GUI.Label(new Rect(Screen.width * Input175, Screen.height * 0.67f, 500f, 500f), "+" + ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString() + " X 2");
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.8f && (ActionInGameInfoSetup.SysScreenRatio < 2.999f))
    {
    GUI.Label(new Rect(Screen.width * Input180, Screen.height * 0.67f, 500f, 500f), "+" + ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString() + " X 2");
    }
    }
    }
}

public virtual void GUIFadeIn()
{
}

}
